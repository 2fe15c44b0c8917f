/*
 * Written from its callers (the temperature profile of the circulation and the kernel's registration): the
 * temperatures along the inner pipe of an inliner, starting from the given temperature.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Contracts
{
    using System.Collections.Generic;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;

    public interface IInlinerTemperaturverlaufBerechnungRegel
    {
        void BerechneTeilstreckenTemperaturen(IEnumerable<TrinkwasserTeilstrecke> inlinerTeilstrecken,
            Dictionary<TrinkwasserTeilstrecke, TrinkwasserTeilstrecke[]> ringleitungsTeilstrecken,
            Temperatur startTemperatur,
            TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen,
            BetriebsFall zirkulationsBetriebsFall);
    }
}
