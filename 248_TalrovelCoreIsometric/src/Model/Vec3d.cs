/*
 * Immutable 3D vector of doubles; operators and ScaledBy return new instances. Length2 lets
 * distances be compared without a square root, as CreateLineNode does.
 */
using System;

namespace Talrovel.Core.Isometric.Model
{
    public class Vec3d
    {
        /// <summary>
        /// A shared instance, which works because no member changes a Vec3d after construction.
        /// </summary>
        public static Vec3d Zero { get; } = new Vec3d(0, 0, 0);
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public double Length2 => (X * X) + (Y * Y) + (Z * Z);
        public double Length => Math.Sqrt(Length2);

        public Vec3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vec3d operator +(Vec3d a, Vec3d b) => new Vec3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static Vec3d operator -(Vec3d a, Vec3d b) => new Vec3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public Vec3d ScaledBy(double s) => new Vec3d(s * X, s * Y, s * Z);

        public override string ToString()
        {
            // Uses '|' and F3, unlike the builder's position key, so this text is not a position
            // key.
            return $"{X:F3}|{Y:F3}|{Z:F3}";
        }
    }
}
