/*
 * Immutable 3D point of three double coordinates; == and != route through Equals, which compares
 * each coordinate within a tolerance, while + and - combine points coordinate by coordinate.
 */
using System;

namespace Talrovel.Common.Domaintypes.Geometrie
{
    [Serializable]
    public struct Point3d
    {
        #region static fields

        /// <summary>
        /// With double.Epsilon, two coordinates match only if their difference is zero or the
        /// smallest positive double, so 1.0 and 1.0000001 differ.
        /// </summary>
        private const double Tolerance = double.Epsilon;

        public static readonly Point3d Zero = new Point3d(0, 0, 0);

        #endregion

        #region fields

        public readonly double X;
        public readonly double Y;
        public readonly double Z;

        #endregion

        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            // A mismatch on any single axis makes the points unequal.
            return Math.Abs(((Point3d)obj).X - X) <= Tolerance &&
                Math.Abs(((Point3d)obj).Y - Y) <= Tolerance &&
                Math.Abs(((Point3d)obj).Z - Z) <= Tolerance;
        }

        public override string ToString()
        {
            // Each coordinate is rounded to two decimals, e.g. (1, 2.5, 0) gives 1.00,2.50,0.00
            // under a culture with a dot separator.
            return string.Format("{0:F2},{1:F2},{2:F2}", X, Y, Z);
        }

        public override int GetHashCode()
        {
            // A constant hash agrees with the tolerance-based Equals, but puts every point in the
            // same hash bucket.
            return 0;
        }

        #region operators

        public static bool operator ==(Point3d leftSide, Point3d rightSide)
        {
            return leftSide.Equals(rightSide);
        }

        public static bool operator !=(Point3d leftSide, Point3d rightSide)
        {
            return !(leftSide == rightSide);
        }

        public static Point3d operator +(Point3d leftSide, Point3d rightSide)
        {
            return new Point3d(leftSide.X + rightSide.X, leftSide.Y + rightSide.Y, leftSide.Z + rightSide.Z);
        }

        public static Point3d operator -(Point3d leftSide, Point3d rightSide)
        {
            return new Point3d(leftSide.X - rightSide.X, leftSide.Y - rightSide.Y, leftSide.Z - rightSide.Z);
        }

        #endregion
    }
}
