/*
 * Picks the operating-case data a medium flows in: three circulation media map to
 * BetriebsFall.PwcZirkulation, nine to BetriebsFall.PwhZirkulation, and any other medium to the
 * section's AuslegungsFall. GetTeilstreckenDatenDesBetriebsFalls creates case data on first
 * request, so calling this can add an entry to the section.
 */
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Teilstrecken
{
    public partial class Teilstrecke
    {
        /// <summary>
        /// Die Daten des Betriebsfalls, in dem das Medium durch die Teilstrecke fließt: ein
        /// Zirkulationsmedium fließt im Zirkulationsfall (mit eigener Fließrichtung), jedes andere
        /// im Auslegungsfall.
        /// </summary>
        public ITeilstreckenDatenDesBetriebsFalls GetTeilstreckenDatenDesBetriebsFallsForMedium(Medium medium)
        {
            switch (medium)
            {
                case Medium.KaltwasserZirkulation:
                case Medium.TrinkwasserzirkulationLangzeit:
                case Medium.TrinkwasserzirkulationKurzzeit:
                    return GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwcZirkulation);
                case Medium.TrinkwasserZirkulation:
                case Medium.TrinkwarmwasserZirkulation:
                case Medium.VerbrauchsWarmWasserZirkulation:
                case Medium.Wasser_Warm_Zirk:
                case Medium.PZirk:
                case Medium.PWH_C:
                case Medium.Zirkulation:
                case Medium.Zirkulationswasser:
                case Medium.Zirkulationsleitung:
                    return GetTeilstreckenDatenDesBetriebsFalls(BetriebsFall.PwhZirkulation);
                default:
                    // AuslegungsFall follows AuslegungsBetriebsFall, which is None in the base
                    // class unless a trade's section overrides it.
                    return AuslegungsFall;
            }
        }
    }
}
