/*
 * Copies any IGeometrieAnschlussDaten implementation into the concrete GeometrieAnschlussDaten
 * class, field by field, so the copy can serve in the adapter cache key with value equality.
 */
using Talrovel.Core.Produktdaten.Services.Caching;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Produktdaten.Services.Extensions
{
    internal static class GeometrieAnschlussDatenExtensions
    {
        /// <summary>
        /// Passes all ten properties in constructor order; a property added to the interface but
        /// not copied here is lost, and copies that differ only in it compare equal.
        /// </summary>
        public static GeometrieAnschlussDaten CreateGeometrieAnschlussDaten(this IGeometrieAnschlussDaten geometrieAnschlussDaten)
        {
            return new GeometrieAnschlussDaten(
                geometrieAnschlussDaten.Anschlussbezeichnung,
                geometrieAnschlussDaten.AnschlussFormKennung,
                geometrieAnschlussDaten.AnschlussFunktion,
                geometrieAnschlussDaten.VerbindungsArt,
                geometrieAnschlussDaten.VerbindungsDurchmesserAngabe,
                geometrieAnschlussDaten.MaximalerVerbindungsdurchmesserInMillimeter,
                geometrieAnschlussDaten.MinimalerVerbindungsdurchmesserInMillimeter,
                geometrieAnschlussDaten.Einschubtiefe,
                geometrieAnschlussDaten.DnString,
                geometrieAnschlussDaten.IsArmaturenAnschluss);
        }
    }
}
