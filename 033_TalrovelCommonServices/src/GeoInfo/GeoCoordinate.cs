using System.Globalization;

namespace Talrovel.Common.Services.GeoInfo
{
    public class GeoCoordinate
    {
        public GeoCoordinate(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }

        public override bool Equals(object obj)
        {
            return Equals(obj as GeoCoordinate);
        }

        public bool Equals(GeoCoordinate p)
        {
            // If parameter is null, return false.
            if (ReferenceEquals(p, null))
            {
                return false;
            }

            // Two positions count as equal when both axes differ by less than 0.00001 degrees.
            return (System.Math.Abs(p.Latitude - Latitude) < 0.00001) && (System.Math.Abs(p.Longitude - Longitude) < 0.00001);
        }

        public override int GetHashCode()
        {
            // Equality uses a tolerance, so any value-derived hash could split equal positions;
            // a constant hash keeps equal positions in the same bucket.
            return 0;
        }

        public override string ToString()
        {
            // A dot is forced as the separator so the text can be parsed back by
            // GeoCoordinateParser whatever the current culture.
            var format = new NumberFormatInfo { NumberDecimalSeparator = "." };
            return $"{Latitude.ToString("0.#######", format)}, {Longitude.ToString("0.#######", format)}";
        }
    }
}
