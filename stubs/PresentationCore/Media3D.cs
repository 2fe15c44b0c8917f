// Stand-in for WPF's PresentationCore.dll under Mono (which has no WPF): the Point3D and Vector3D of
// System.Windows.Media.Media3D with the members the pipe network model (135) and the hydraulic core's branch
// angles (215) call, written from those calls.
using System;
using System.Globalization;

namespace System.Windows.Media.Media3D
{
    [Serializable]
    public struct Vector3D
    {
        public Vector3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        public static Vector3D operator -(Vector3D vector1, Vector3D vector2)
            => new Vector3D(vector1.X - vector2.X, vector1.Y - vector2.Y, vector1.Z - vector2.Z);

        /// <summary>
        /// The angle between the two vectors in degrees; NaN when one of them has no length.
        /// </summary>
        public static double AngleBetween(Vector3D vector1, Vector3D vector2)
        {
            var cos = (vector1.X * vector2.X + vector1.Y * vector2.Y + vector1.Z * vector2.Z) / (vector1.Length * vector2.Length);
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, cos))) * 180.0 / Math.PI;
        }
    }

    [Serializable]
    public struct Point3D : IFormattable
    {
        public Point3D(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public static Vector3D operator -(Point3D point1, Point3D point2)
        {
            return new Vector3D(point1.X - point2.X, point1.Y - point2.Y, point1.Z - point2.Z);
        }

        public static bool operator ==(Point3D point1, Point3D point2)
        {
            return point1.X == point2.X && point1.Y == point2.Y && point1.Z == point2.Z;
        }

        public static bool operator !=(Point3D point1, Point3D point2)
        {
            return !(point1 == point2);
        }

        public override bool Equals(object o)
        {
            return o is Point3D other && this == other;
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ Y.GetHashCode() ^ Z.GetHashCode();
        }

        /// <summary>Reads "x,y,z" (or "x;y;z", or blank-separated) in the invariant culture, the form ToString writes.</summary>
        public static Point3D Parse(string source)
        {
            var separators = source.Contains(";") ? new[] { ';', ' ' } : new[] { ',', ' ' };
            var parts = source.Split(separators, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length != 3)
            {
                throw new FormatException("Point3D needs three coordinates: " + source);
            }

            return new Point3D(
                double.Parse(parts[0], CultureInfo.InvariantCulture),
                double.Parse(parts[1], CultureInfo.InvariantCulture),
                double.Parse(parts[2], CultureInfo.InvariantCulture));
        }

        public override string ToString()
        {
            return ToString(null, null);
        }

        public string ToString(IFormatProvider provider)
        {
            return ToString(null, provider);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            // The list separator is ';' where the decimal separator is ',', as in WPF.
            var separator = NumberFormatInfo.GetInstance(provider).NumberDecimalSeparator == "," ? ";" : ",";
            return string.Join(separator, X.ToString(format, provider), Y.ToString(format, provider), Z.ToString(format, provider));
        }
    }
}
