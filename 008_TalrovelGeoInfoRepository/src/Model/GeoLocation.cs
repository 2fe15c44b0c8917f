/*
 * Immutable pairing of a town name with its coordinates. PlzGeoInfo keeps a list of these and
 * averages their positions into a postcode centre.
 */
namespace Talrovel.GeoInfoRepository.Model
{
    /// <summary>
    /// Ort mit Namen und zugehöriger GeoPosition
    /// </summary>
    public class GeoLocation
    {
        /// <summary>
        /// Erstellt einen neuen Ort mit Namen und Mittelpunkt.
        /// </summary>
        /// <param name="ortsname">Ortsname.</param>
        /// <param name="latitude">Breitengrad.</param>
        /// <param name="longitude">Längengrad.</param>
        public GeoLocation(string ortsname, double latitude, double longitude)
        {
            Ortsname = ortsname;
            // The constructor builds a new GeoPosition from the raw numbers, so two GeoLocation
            // instances never share one position object.
            GeoPosition = new GeoPosition(latitude, longitude);
        }

        /// <summary>
        /// Mittelpunkt eines Ortes
        /// </summary>
        public GeoPosition GeoPosition { get; }

        /// <summary>
        /// Name des Ortes
        /// </summary>
        public string Ortsname { get; }
    }
}
