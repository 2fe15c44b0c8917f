// Stand-in for VectorDraw.Geometry.dll: the matrix inversion, view-direction rotation, products, scales and box
// growth that part 069 (Talrovel.Studio.CadApi.VectorDrawProvider) uses to set viewport directions, with real
// arithmetic.
using System;

namespace VectorDraw.Geometry {
    public partial class Matrix {
        /// <summary>The translation part of the matrix.</summary>
        public gPoint Offset => new gPoint(a[0, 3], a[1, 3], a[2, 3]);

        /// <summary>The scales along x, y and z (the lengths of the matrix's axes).</summary>
        public MatrixProperties Properties => new MatrixProperties(new Vector(
            Math.Sqrt(a[0, 0] * a[0, 0] + a[1, 0] * a[1, 0] + a[2, 0] * a[2, 0]),
            Math.Sqrt(a[0, 1] * a[0, 1] + a[1, 1] * a[1, 1] + a[2, 1] * a[2, 1]),
            Math.Sqrt(a[0, 2] * a[0, 2] + a[1, 2] * a[1, 2] + a[2, 2] * a[2, 2])));

        /// <summary>Inverts the matrix in place (Gauss-Jordan); a singular matrix stays as it is.</summary>
        public void Invert() {
            var m = new double[4, 8];
            for (int i = 0; i < 4; i++) { for (int j = 0; j < 4; j++) m[i, j] = a[i, j]; m[i, i + 4] = 1; }
            for (int c = 0; c < 4; c++) {
                int p = c;
                for (int r = c + 1; r < 4; r++) if (Math.Abs(m[r, c]) > Math.Abs(m[p, c])) p = r;
                if (Math.Abs(m[p, c]) < 1e-15) return;
                for (int j = 0; j < 8; j++) { var t = m[c, j]; m[c, j] = m[p, j]; m[p, j] = t; }
                var d = m[c, c];
                for (int j = 0; j < 8; j++) m[c, j] /= d;
                for (int r = 0; r < 4; r++) {
                    if (r == c) continue;
                    var f = m[r, c];
                    for (int j = 0; j < 8; j++) m[r, j] -= f * m[c, j];
                }
            }
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) a[i, j] = m[i, j + 4];
        }

        /// <summary>Appends the rotation from world coordinates into the system whose z axis is the given direction.</summary>
        public void ApplyWCS2ECS(Vector zAxis) {
            var length = zAxis.Length;
            if (length == 0) return;
            double nx = zAxis.x / length, ny = zAxis.y / length, nz = zAxis.z / length;
            var axis = new Vector(ny, -nx, 0);
            if (axis.Length < 1e-12) {
                if (nz < 0) RotateXMatrix(Math.PI);
                return;
            }
            RotateAboutAxis(axis, Math.Acos(Math.Max(-1, Math.Min(1, nz))));
        }

        /// <summary>The transform that applies left first, then right.</summary>
        public static Matrix operator *(Matrix left, Matrix right) {
            var result = new Matrix(right);
            result.Multiply(left);
            return result;
        }
    }

    public class MatrixProperties {
        public MatrixProperties(Vector scales) { Scales = scales; }
        public Vector Scales { get; }
    }

    public partial class Box {
        /// <summary>Grows the box to enclose the point (an empty box becomes the point).</summary>
        public void AddPoint(gPoint point) {
            if (IsEmpty) { Min = new gPoint(point); Max = new gPoint(point); return; }
            Min = new gPoint(Math.Min(Min.x, point.x), Math.Min(Min.y, point.y), Math.Min(Min.z, point.z));
            Max = new gPoint(Math.Max(Max.x, point.x), Math.Max(Max.y, point.y), Math.Max(Max.z, point.z));
        }
    }
}
