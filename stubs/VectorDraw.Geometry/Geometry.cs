// Stand-in for VectorDraw.Geometry.dll (namespace VectorDraw.Geometry): the point, vector, matrix and box
// types the callers use, written from their calls, with real arithmetic.
using System;

namespace VectorDraw.Geometry {
    public partial class gPoint {
        public double x, y, z;
        public gPoint() { }
        public gPoint(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
        public gPoint(gPoint p) : this(p.x, p.y, p.z) { }
        public override string ToString() => $"{x},{y},{z}";
    }

    /// <summary>A direction; it is a point too, as the callers pass vectors where points are taken.</summary>
    public partial class Vector : gPoint {
        public Vector() { }
        public Vector(double x, double y, double z) : base(x, y, z) { }
    }

    /// <summary>A 4x4 affine matrix (row-major, column vectors).</summary>
    public partial class Matrix {
        private readonly double[,] a = { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };
        public Matrix() { }
        /// <summary>Transforms the point in place and returns it.</summary>
        public gPoint Transform(gPoint p) {
            double x = a[0, 0] * p.x + a[0, 1] * p.y + a[0, 2] * p.z + a[0, 3];
            double y = a[1, 0] * p.x + a[1, 1] * p.y + a[1, 2] * p.z + a[1, 3];
            double z = a[2, 0] * p.x + a[2, 1] * p.y + a[2, 2] * p.z + a[2, 3];
            p.x = x; p.y = y; p.z = z;
            return p;
        }
    }

    /// <summary>An axis-aligned box given by two corners.</summary>
    public partial class Box {
        public Box() { Min = new gPoint(); Max = new gPoint(); }
        public Box(gPoint p1, gPoint p2) {
            Min = new gPoint(Math.Min(p1.x, p2.x), Math.Min(p1.y, p2.y), Math.Min(p1.z, p2.z));
            Max = new gPoint(Math.Max(p1.x, p2.x), Math.Max(p1.y, p2.y), Math.Max(p1.z, p2.z));
        }
        public gPoint Min { get; private set; }
        public gPoint Max { get; private set; }
        public gPoint UpperLeft => new gPoint(Min.x, Max.y, Max.z);
        public gPoint LowerRight => new gPoint(Max.x, Min.y, Min.z);
    }
}

namespace VectorDraw.Geometry {
    /// <summary>Angle conversions.</summary>
    public static partial class Globals {
        public static double DegreesToRadians(double degrees) => degrees * Math.PI / 180.0;
        public static double RadiansToDegrees(double radians) => radians * 180.0 / Math.PI;
        /// <summary>The angle of the direction from p1 to p2 in the xy plane, in radians from 0 to 2π.</summary>
        public static double GetAngle(gPoint p1, gPoint p2) {
            var angle = Math.Atan2(p2.y - p1.y, p2.x - p1.x);
            return angle < 0 ? angle + 2 * Math.PI : angle;
        }
    }
}
