/*
 * Parses "latitude, longitude" text into a GeoCoordinate. Checks run in order: exactly one comma,
 * two numbers, then the ranges. On the first failure it returns null and gives a German error
 * message.
 */
using System.Globalization;

namespace Talrovel.Common.Services.GeoInfo
{
    public static class GeoCoordinateParser
    {
        // ReSharper disable once SuggestBaseTypeForParameter
        public static GeoCoordinate TryParse(string geoPosition)
        {
            // The error message is thrown away; callers only see null on failure.
            return TryParse(geoPosition, out var ignore);
        }

        // ReSharper disable once SuggestBaseTypeForParameter
        public static GeoCoordinate TryParse(string geoPosition, out string error)
        {
            error = null;
            // Null input throws here. A comma used as a decimal separator produces more than two
            // parts, so "52,5, 13,4" is rejected.
            var geoParts = geoPosition.Split(',');
            if (geoParts.Length != 2)
            {
                error = "Breitengrad und Längengrad müssen durch ein ',' getrennt sein";
                return null;
            }
            var latString = geoParts[0];
            var longString = geoParts[1];
            // Only CurrencyDecimalSeparator is set, but a new NumberFormatInfo already uses "." as
            // its number separator. NumberStyles.Number also allows the space after the comma:
            // "52.52, 13.405" gives 52.52 and 13.405.
            var format = new NumberFormatInfo { CurrencyDecimalSeparator = "." };
            if (!double.TryParse(latString, NumberStyles.Number, format, out var lat))
            {
                error = "Breitengrad konnte nicht ermittelt werden.";
                return null;
            }
            if (!double.TryParse(longString, NumberStyles.Number, format, out var lng))
            {
                error = "Längengrad konnte nicht ermittelt werden.";
                return null;
            }
            // Both range checks include the limits, so exactly 90 or -180 is accepted.
            if (lat < -90 || lat > 90)
            {
                error = "Der Breitengrad muss zwischen -90 und 90 liegen";
                return null;
            }
            if (lng < -180 || lng > 180)
            {
                error = "Der Längengrad muss zwischen -180 und 180 liegen";
                return null;
            }
            return new GeoCoordinate(lat, lng);
        }
    }
}
