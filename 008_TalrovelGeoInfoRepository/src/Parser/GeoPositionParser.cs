/*
 * Turns text such as "47.37, 8.54" into a GeoPosition. It checks the shape, then the number
 * syntax, then the coordinate ranges, in that order. It stops at the first failure, returning null
 * with a German message in error.
 */
using System;
using System.Globalization;
using Talrovel.GeoInfoRepository.Model;

namespace Talrovel.GeoInfoRepository.Parser
{
    public static class GeoPositionParser
    {
        /// <summary>
        /// Versucht aus einer String mit der Form "[LAT], [LON]" zwei Double-Werte zu parsen.
        /// </summary>
        /// <param name="geoPosition"></param>
        public static GeoPosition TryParse(string geoPosition)
        {
            string error;
            // The message is discarded, so callers of this overload learn of success only through
            // a non-null result.
            return TryParse(geoPosition, out error);
        }

        /// <summary>
        /// Versucht aus einer String mit der Form "[LAT], [LON]" zwei Double-Werte zu parsen.
        /// </summary>
        /// <param name="geoPosition">Geoposition von der Plattform.</param>
        /// <param name="error">Error falls der Parserfehlschlägt</param>
        public static GeoPosition TryParse(string geoPosition, out string error)
        {
            error = null;

            // A null string throws here. Splitting on every comma makes decimal commas fail:
            // "47,37, 8,54" gives four parts.
            string[] values = geoPosition.Split(',');

            //Prüfung, ob Geoposition die richtige Anzahl an Parameter hat
            if (values.Length != 2)
            {
                error = "Breitengrad und Längengrad müssen durch ein ',' getrennt sein";
                return null;
            }

            //Prüfung, ob Breitengrad und Längengrad parsebar sind
            string latitudeString = values[0];
            string longitudeString = values[1];

            // A fresh NumberFormatInfo carries invariant defaults, so '.' is the decimal separator
            // whatever the current culture. NumberStyles.Number also allows surrounding spaces and
            // a sign, so " 8.54" parses.
            if (!double.TryParse(latitudeString, NumberStyles.Number, new NumberFormatInfo { CurrencyDecimalSeparator = "." }, out double latitude))
            {
                error = "Breitengrad konnte nicht ermittelt werden.";
                return null;
            }

            if (!double.TryParse(longitudeString, NumberStyles.Number, new NumberFormatInfo { CurrencyDecimalSeparator = "." }, out double longitude))
            {
                error = "Längengrad konnte nicht ermittelt werden.";
                return null;
            }

            //Prüfung, ob die Breitengrade/Längengrade im zulässigen Bereich sind
            if (latitude < -90 || latitude > 90)
            {
                // The bounds are inclusive, so 90 and -90 are accepted while 90.0001 is rejected;
                // the longitude check below works the same way.
                error = "Der Breitengrad muss zwischen -90 und 90 liegen";
                return null;
            }

            if (longitude < -180 || longitude > 180)
            {
                error = "Der Längengrad muss zwischen -180 und 180 liegen";
                return null;
            }

            return new GeoPosition(latitude, longitude);
        }
    }
}
