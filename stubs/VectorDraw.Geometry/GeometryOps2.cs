// Stand-in for VectorDraw.Geometry.dll: the matrix operations, box corners, rotation quaternion and
// tolerance comparisons that part 263 (vdrawWpfControlLibrary) uses, with real arithmetic.
using System;
using System.Collections;
using System.Collections.Generic;

namespace VectorDraw.Geometry {
    public partial class Matrix {
        public Matrix(Matrix other) { Array.Copy(other.a, a, 16); }
        /// <summary>this = this * other (other is applied first).</summary>
        public void Multiply(Matrix other) {
            var r = new double[4, 4];
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) for (int k = 0; k < 4; k++) r[i, j] += a[i, k] * other.a[k, j];
            Array.Copy(r, a, 16);
        }
        private void PreMultiply(double[,] m) {
            var r = new double[4, 4];
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) for (int k = 0; k < 4; k++) r[i, j] += m[i, k] * a[k, j];
            Array.Copy(r, a, 16);
        }
        /// <summary>Appends a translation (applied after the current transform).</summary>
        public void TranslateMatrix(double dx, double dy, double dz) => PreMultiply(new double[,] { { 1, 0, 0, dx }, { 0, 1, 0, dy }, { 0, 0, 1, dz }, { 0, 0, 0, 1 } });
        /// <summary>Appends a scaling about the origin.</summary>
        public void ScaleMatrix(double sx, double sy, double sz) => PreMultiply(new double[,] { { sx, 0, 0, 0 }, { 0, sy, 0, 0 }, { 0, 0, sz, 0 }, { 0, 0, 0, 1 } });
        public void TranslateMatrix(gPoint p) => TranslateMatrix(p.x, p.y, p.z);
        public void RotateXMatrix(double rad) { double c = Math.Cos(rad), s = Math.Sin(rad); PreMultiply(new double[,] { { 1, 0, 0, 0 }, { 0, c, -s, 0 }, { 0, s, c, 0 }, { 0, 0, 0, 1 } }); }
        public void RotateYMatrix(double rad) { double c = Math.Cos(rad), s = Math.Sin(rad); PreMultiply(new double[,] { { c, 0, s, 0 }, { 0, 1, 0, 0 }, { -s, 0, c, 0 }, { 0, 0, 0, 1 } }); }
        public void RotateZMatrix(double rad) { double c = Math.Cos(rad), s = Math.Sin(rad); PreMultiply(new double[,] { { c, -s, 0, 0 }, { s, c, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } }); }
        /// <summary>Transforms each point of the list in place.</summary>
        public void Transform(gPoints points) { foreach (var p in points) Transform(p); }
    }

    public partial class Box : IEnumerable<gPoint> {
        public Box(Box other) : this(other.Min, other.Max) { }
        /// <summary>The two corners, min then max.</summary>
        public IEnumerator<gPoint> GetEnumerator() { yield return new gPoint(Min); yield return new gPoint(Max); }
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The rotation that turns one direction into another.</summary>
    public class Quaternion {
        private readonly double w, qx, qy, qz;
        public Quaternion(Vector from, Vector to) {
            double cx = from.y * to.z - from.z * to.y, cy = from.z * to.x - from.x * to.z, cz = from.x * to.y - from.y * to.x;
            double d = from.x * to.x + from.y * to.y + from.z * to.z;
            double lf = Math.Sqrt(from.x * from.x + from.y * from.y + from.z * from.z), lt = Math.Sqrt(to.x * to.x + to.y * to.y + to.z * to.z);
            w = lf * lt + d; qx = cx; qy = cy; qz = cz;
            double n = Math.Sqrt(w * w + qx * qx + qy * qy + qz * qz);
            if (n > 0) { w /= n; qx /= n; qy /= n; qz /= n; } else { w = 1; }
        }
        /// <summary>The rotation as angles about x, y and z (radians).</summary>
        public Vector getRotations() => new Vector(
            Math.Atan2(2 * (w * qx + qy * qz), 1 - 2 * (qx * qx + qy * qy)),
            Math.Asin(Math.Max(-1, Math.Min(1, 2 * (w * qy - qz * qx)))),
            Math.Atan2(2 * (w * qz + qx * qy), 1 - 2 * (qy * qy + qz * qz)));
    }

    public static partial class Globals {
        public const double DefaultLinearEquality = 1e-9;
        public const double Default3DMatrixEquality = 1e-12;
        public static bool AreEqual(double a, double b, double tolerance) => Math.Abs(a - b) <= tolerance;
        public static bool AreEqualLength(double a, double b) => AreEqual(a, b, DefaultLinearEquality);
    }
}
