/*
 * Extends the general design result with the drinking-water outputs: pressure stages, flow paths,
 * ring mains, flushing systems and circulation systems, plus lookups from a consumer to its flow
 * paths and from a pipe section to its pressure stage.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse
{
    public interface ITrinkwasserAuslegungsErgebnis : IAuslegungsErgebnis
    {
        IEnumerable<IDruckstufe> Druckstufen { get; }
        IEnumerable<ITrinkwasserFließweg> Fließwege { get; }
        /// <summary>
        /// The per-consumer lookup returns only PWC/PWH withdrawal paths, while Fließwege holds
        /// every drinking-water path.
        /// </summary>
        IEnumerable<IPwcPwhEntnahmeFließweg> GetFließwege(IEinzelVerbraucher verbraucher);
        IDruckstufe GetDruckstufe(Teilstrecke teilstrecke);
        IEnumerable<Ringleitung> Ringleitungen { get; }
        IEnumerable<ISammelSpülAnlage> SpülAnlagen { get; }
        IEnumerable<IZirkulationsAnlage> ZirkulationsAnlagen { get; }
    }
}
