/*
 * Locates components on a pipe section and checks whether a diameter increase between two sections
 * is allowed. The end-part lookups depend on the section's flow direction: on a supply-medium
 * section the last matching end part is taken, otherwise the first. The diameter check combines
 * the drawn section type of both sections with a private search for a shared multi-boiler tee.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
{
    public static class TeilstreckeExtensions
    {
        public static IThermischerVerbraucher? TryGetVerbraucher(this Teilstrecke teilstrecke)
        {
            // LINKS vor dem Verbraucher --> 1. Endbauteil / RECHTS hinter dem Verbraucher --> letztes Endbauteil
            return teilstrecke.Medium.IstVorlaufMedium() ? teilstrecke.GetEndbauteile<IThermischerVerbraucher>().LastOrDefault() : teilstrecke.GetEndbauteile<IThermischerVerbraucher>().FirstOrDefault();
        }
        
        /// <summary>
        /// Same direction rule as TryGetVerbraucher, but for any end part. Null when the section
        /// has none.
        /// </summary>
        public static IEndbauteil? TryGetEndbauteil(this Teilstrecke teilstrecke)
        {
            return teilstrecke.Medium.IstVorlaufMedium() ? teilstrecke.GetEndbauteile<IEndbauteil>().LastOrDefault() : teilstrecke.GetEndbauteile<IEndbauteil>().FirstOrDefault();
        }
        
        /// <summary>
        /// Looks at Einbauteile that belong to a thermal generator and returns the first main
        /// component that is an IThermischerErzeuger. Null if there is none.
        /// </summary>
        public static IThermischerErzeuger? TryGetThermischenErzeuger(this Teilstrecke teilstrecke)
        {
            return (from eb in teilstrecke.Einbauteile where eb.IstEinbauteilVonThermischerErzeuger() select eb.HauptBauteil).OfType<IThermischerErzeuger>().FirstOrDefault();
        }
        
        /// <summary>
        /// True only when both sections are drawn as heating sections and share a tee carrying
        /// multi-boiler data. A missing drawn type compares as not true, so it yields false.
        /// </summary>
        public static bool IstNennweitenVergrößerungErlaubt(this Teilstrecke vorhergehendeTeilstrecke, Teilstrecke aktuelleTeilstrecke)
        {
            return vorhergehendeTeilstrecke.Merkmale.TeilstreckenTypAusZeichnung?.IsHeizung() == true
                   && aktuelleTeilstrecke.Merkmale.TeilstreckenTypAusZeichnung?.IsHeizung() == true
                   && vorhergehendeTeilstrecke.TryGetMehrkesselTstück(aktuelleTeilstrecke) is not null;
        }

        private static HeizungsTstück? TryGetMehrkesselTstück(this Teilstrecke vorhergehend, Teilstrecke aktuell)
        {
            // Intersect uses the tees' equality, so only tee objects found on both sections count.
            // Only the first shared tee is examined further.
            var tStück = vorhergehend.Bauteile.OfType<HeizungsTstück>().Intersect(aktuell.Bauteile.OfType<HeizungsTstück>()).ToArray().FirstOrDefault();

            if (tStück is null)
            {
                return null;
            }

            // A shared tee counts only when it carries MehrkesselTstückDaten. Without them the
            // result is null, the same as when no tee is shared.
            if (tStück.MehrkesselTstückDaten is not null)
            {
                return tStück;
            }

            return null;
        }
    }
}
