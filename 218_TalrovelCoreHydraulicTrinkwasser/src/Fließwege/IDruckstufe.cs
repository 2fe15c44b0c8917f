/*
 * Models a pressure stage that groups the flow paths, ring lines, segments and circulation and
 * flush systems reached from one IStartBauteil. Stages link to each other through Vorgänger and
 * Nachfolger. Callers can reorder the stage's paths by pressure gradient, optionally with reserved
 * losses, or swap paths out in place.
 */
using System.Collections.Generic;

using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege
{
    public interface IDruckstufe
    {
        int Nummer { get; }

        string Id { get; }

        DruckstufenTyp DruckstufenTyp { get; }

        IEnumerable<ITrinkwasserFließweg> Fließwege { get; }

        IEnumerable<Ringleitung> Ringleitungen { get; }

        IEnumerable<TrinkwasserTeilstrecke> Teilstrecken { get; }

        IStartBauteil StartBauteil { get; }

        /// <summary>
        /// Both directions are sequences, so a stage can link to several stages before it and
        /// several after it.
        /// </summary>
        IEnumerable<IDruckstufe> Vorgänger { get; }
        IEnumerable<IDruckstufe> Nachfolger { get; }

        void SortiereFließwegeNachDruckGefälle();
        /// <summary>
        /// Reserved losses are keyed by IFluidFließweg, which ITrinkwasserFließweg extends, so the
        /// stage's own paths can serve as keys.
        /// </summary>
        void SortiereFließwegeNachDruckGefälle(IDictionary<IFluidFließweg, DruckVerlust> reservierteDruckverluste);
        IEnumerable<ITrinkwasserZirkulationsAnlage> ZirkulationsAnlagen { get; set; }


        /// <summary>
        /// Takes the paths to drop and their replacements as two separate sequences.
        /// </summary>
        void ErsetzeFließwege(IEnumerable<ITrinkwasserFließweg> alteFließwege,
                               IEnumerable<ITrinkwasserFließweg> neueFließwege);

        IEnumerable<ISammelSpülAnlage> SpülAnlagen { get; set; }
    }

    /// <summary>
    /// No values are given, so Hausanschluss is 0, Druckerhöhung 1 and Druckminderung 2; reordering
    /// the members changes these numbers.
    /// </summary>
    public enum DruckstufenTyp
    {
        Hausanschluss,
        Druckerhöhung,
        Druckminderung
    }
}
