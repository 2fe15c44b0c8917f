/*
 * Collects every town listed under one postcode and derives the postcode centre as the plain
 * average of their coordinates.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.GeoInfoRepository.Model
{
    /// <summary>
    /// Klasse, welche die PlzGeoInfo definiert (Durchschnittskoordinaten zu den sich darin befindenden Orten)
    /// </summary>
    public class PlzGeoInfo
    {
        /// <summary>
        /// Neue Postleitzahl-Geo-Info ohne Orte.
        /// </summary>
        public PlzGeoInfo()
        {
            // The list starts empty. The holder fills it through GeoLocations, which exposes the
            // list itself for adding.
            GeoLocations = new List<GeoLocation>();
        }

        /// <summary>
        /// Die sich innerhalb der PLZ befindenden Orte mit je einem Mittelpunkt pro Ort
        /// </summary>
        public List<GeoLocation> GeoLocations { get; }

        /// <summary>
        /// Durchschnittliche Geoposition aus den sich in der Postleitzahl befindenden Koordinaten.
        /// </summary>
        public GeoPosition MiddleGeoPosition
        {
            get
            {
                //Anzahl an Orten in der Postleitzahl.
                var amountPlaces = GeoLocations.Count;
                // Recomputed on every read: two towns at (50.0, 8.0) and (50.2, 8.4) give (50.1,
                // 8.2). An empty list divides 0 by 0 and yields NaN for both coordinates.
                var latitude = GeoLocations.Sum(g => g.GeoPosition.Latitude) / amountPlaces;
                var longitude = GeoLocations.Sum(g => g.GeoPosition.Longitude) / amountPlaces;
                return new GeoPosition(latitude, longitude);
            }
        }
    }
}
