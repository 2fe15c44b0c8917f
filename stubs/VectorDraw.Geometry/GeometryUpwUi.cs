// Stand-in for VectorDraw.Geometry.dll: the vector, matrix and point operations that part 281
// (Talrovel.Api.Upw.Ui) uses to fit symbol blocks onto connections, with real arithmetic.
using System;
using System.Collections.Generic;

namespace VectorDraw.Geometry {
    public partial class Vector {
        public Vector(gPoint p) : base(p.x, p.y, p.z) { }
        public double Length => Math.Sqrt(x * x + y * y + z * z);
        public object Clone() => new Vector(x, y, z);
        /// <summary>Replaces this vector by its cross product with v.</summary>
        public void Cross(Vector v) {
            double cx = y * v.z - z * v.y, cy = z * v.x - x * v.z, cz = x * v.y - y * v.x;
            x = cx; y = cy; z = cz;
        }
        /// <summary>Scales this vector to length 1 (a zero vector stays zero).</summary>
        public void Normalize() {
            var length = Length;
            if (length > 0) { x /= length; y /= length; z /= length; }
        }
    }

    public partial class Matrix {
        public gPoint Transform(double x, double y, double z) => Transform(new gPoint(x, y, z));
        /// <summary>Turns the vector in place, without the translation.</summary>
        public void TransformVector(Vector v) {
            var origin = Transform(new gPoint());
            var p = Transform(new gPoint(v));
            v.x = p.x - origin.x; v.y = p.y - origin.y; v.z = p.z - origin.z;
        }
        /// <summary>Appends a rotation by angle (radians, right hand) about the axis through the origin.</summary>
        public void RotateAboutAxis(Vector axis, double angle) {
            var length = axis.Length;
            if (length == 0) return;
            double ux = axis.x / length, uy = axis.y / length, uz = axis.z / length;
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            PreMultiply(new double[,] {
                { t * ux * ux + c, t * ux * uy - s * uz, t * ux * uz + s * uy, 0 },
                { t * ux * uy + s * uz, t * uy * uy + c, t * uy * uz - s * ux, 0 },
                { t * ux * uz - s * uy, t * uy * uz + s * ux, t * uz * uz + c, 0 },
                { 0, 0, 0, 1 } });
        }
    }

    public partial class gPoint {
        public bool AreEqual(gPoint other, double tolerance) =>
            Math.Abs(x - other.x) <= tolerance && Math.Abs(y - other.y) <= tolerance && Math.Abs(z - other.z) <= tolerance;
    }

    public partial class gPoints {
        public gPoints(IEnumerable<gPoint> points) : base(points) { }
    }
}
