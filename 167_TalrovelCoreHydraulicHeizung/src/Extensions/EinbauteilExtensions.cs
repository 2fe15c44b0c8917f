/*
 * Decides whether a built-in part belongs to a thermal generator or consumer by looking at its
 * main component. If the main component is not of the requested kind, the answer is false. If it
 * keeps an explicit list of its own built-in parts, membership in that list decides. Otherwise any
 * part hanging off such a component counts as belonging to it.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
{
    public static class EinbauteilExtensions
    {
        /// <summary>
        /// Prüft, ob das angegebene Einbauteil ein Einbauteil des angegebenen thermischen Erzeugers ist.
        /// </summary>
        public static bool IstEinbauteilVonThermischerErzeuger<TThermischerErzeuger>(this Einbauteil einbauteil)
            where TThermischerErzeuger : IThermischerErzeuger
        {
            var hauptBauteil = einbauteil.HauptBauteil;
            if (!(hauptBauteil is TThermischerErzeuger))
                return false;

            // A main component of the requested generator type may still own only some of its
            // parts, so a part attached to it but absent from ErzeugerEinbauteile returns false.
            if (hauptBauteil is IThermischerErzeugerEinbauteile thermischerErzeuger)
            {
                if (thermischerErzeuger.ErzeugerEinbauteile.Contains(einbauteil))
                    return true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same check as the generic variant, but any IThermischerErzeuger qualifies instead of one
        /// specific generator type.
        /// </summary>
        public static bool IstEinbauteilVonThermischerErzeuger(this Einbauteil einbauteil)
        {
            var hauptBauteil = einbauteil.HauptBauteil;
            if (!(hauptBauteil is IThermischerErzeuger))
                return false;

            if (hauptBauteil is IThermischerErzeugerEinbauteile thermischerErzeuger)
            {
                if (thermischerErzeuger.ErzeugerEinbauteile.Contains(einbauteil))
                    return true;
                return false;
            }

            return true;
        }

        public static bool IstEinbauteilVonThermischerVerbraucher(this Einbauteil einbauteil)
        {
            var hauptBauteil = einbauteil.HauptBauteil;
            if (!(hauptBauteil is IThermischerVerbraucher))
                return false;

            if (hauptBauteil is IThermischerVerbraucherEinbauteile thermischerVerbraucher)
            {
                if (thermischerVerbraucher.VerbraucherEinbauteile.Contains(einbauteil))
                    return true;
                return false;
            }

            return true;
        }
    }
}
