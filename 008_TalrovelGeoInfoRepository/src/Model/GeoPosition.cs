/*
 * Immutable latitude/longitude pair, used as a dictionary key for rain data, with tolerant
 * equality and a period-separated text form.
 */
using System;
using System.Globalization;

namespace Talrovel.GeoInfoRepository.Model
{
    public class GeoPosition
    {
        public GeoPosition(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as GeoPosition);
        }

        public bool Equals(GeoPosition p)
        {
            // Each axis may differ by less than 0.00001 degrees and still count as equal.
            return p != null && Math.Abs(p.Latitude - Latitude) < 0.00001 && Math.Abs(p.Longitude - Longitude) < 0.00001;
        }

        public override int GetHashCode()
        {
            // Equality allows a tolerance, so every position shares one hash code and the
            // comparison is left to Equals.
            return 0;
        }

        public override string ToString()
        {
            var numberFormatInfo = new NumberFormatInfo { NumberDecimalSeparator = "." };
            // "##.#######" prints up to seven decimals and drops trailing zeros. A zero integer
            // part is left out, so 0.5 prints as ".5".
            return Latitude.ToString("##.#######", numberFormatInfo) + ", " + Longitude.ToString("##.#######", numberFormatInfo);
        }
    }
}
