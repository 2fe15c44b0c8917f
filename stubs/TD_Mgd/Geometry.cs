// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.Geometry): the geometry types
// the callers use, written from their calls, doing the real vector and matrix arithmetic.
using System;
using System.Collections.Generic;

namespace Teigha.Geometry {
    public struct Tolerance {
        public Tolerance(double equalVector, double equalPoint) { EqualVector = equalVector; EqualPoint = equalPoint; }
        public double EqualVector { get; }
        public double EqualPoint { get; }
        public static Tolerance Global { get; set; } = new Tolerance(1e-12, 1e-10);
        internal double Point => EqualPoint == 0 && EqualVector == 0 ? Global.EqualPoint : EqualPoint;
        internal double Vector => EqualPoint == 0 && EqualVector == 0 ? Global.EqualVector : EqualVector;
    }

    public struct Point2d {
        public Point2d(double x, double y) { X = x; Y = y; }
        public Point2d(double[] xy) : this(xy[0], xy[1]) { }
        public double X { get; }
        public double Y { get; }
        public static Point2d Origin => new Point2d(0, 0);
        public double GetDistanceTo(Point2d p) => Math.Sqrt((X - p.X) * (X - p.X) + (Y - p.Y) * (Y - p.Y));
        public Vector2d GetVectorTo(Point2d p) => new Vector2d(p.X - X, p.Y - Y);
        public Vector2d GetAsVector() => new Vector2d(X, Y);
        public Point3d Convert3d() => new Point3d(X, Y, 0);
        public bool IsEqualTo(Point2d p) => IsEqualTo(p, Tolerance.Global);
        public bool IsEqualTo(Point2d p, Tolerance t) => GetDistanceTo(p) <= t.Point;
        public static Point2d operator +(Point2d p, Vector2d v) => new Point2d(p.X + v.X, p.Y + v.Y);
        public static Point2d operator -(Point2d p, Vector2d v) => new Point2d(p.X - v.X, p.Y - v.Y);
        public static Vector2d operator -(Point2d a, Point2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
        public static Point2d operator *(Point2d p, double f) => new Point2d(p.X * f, p.Y * f);
        public static Point2d operator /(Point2d p, double f) => new Point2d(p.X / f, p.Y / f);
        public static bool operator ==(Point2d a, Point2d b) => a.IsEqualTo(b);
        public static bool operator !=(Point2d a, Point2d b) => !a.IsEqualTo(b);
        public override bool Equals(object o) => o is Point2d p && this == p;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397);
        public double[] ToArray() => new[] { X, Y };
        public override string ToString() => $"({X},{Y})";
        public Point2d MultiplyBy(double f) => new Point2d(X * f, Y * f);
    }

    public struct Vector2d {
        public Vector2d(double x, double y) { X = x; Y = y; }
        public double X { get; }
        public double Y { get; }
        public static Vector2d XAxis => new Vector2d(1, 0);
        public static Vector2d YAxis => new Vector2d(0, 1);
        public double Length => Math.Sqrt(X * X + Y * Y);
        public Vector2d GetNormal() { var l = Length; return l == 0 ? this : new Vector2d(X / l, Y / l); }
        public double DotProduct(Vector2d v) => X * v.X + Y * v.Y;
        public double GetAngleTo(Vector2d v) {
            var d = Length * v.Length;
            return d == 0 ? 0 : Math.Acos(Math.Max(-1, Math.Min(1, DotProduct(v) / d)));
        }
        public Vector2d GetPerpendicularVector() => new Vector2d(-Y, X);
        public Vector2d Negate() => new Vector2d(-X, -Y);
        public Vector2d MultiplyBy(double f) => new Vector2d(X * f, Y * f);
        public Vector2d DivideBy(double f) => new Vector2d(X / f, Y / f);
        public bool IsParallelTo(Vector2d v) => Math.Abs(X * v.Y - Y * v.X) <= Tolerance.Global.EqualVector * Length * v.Length;
        public bool IsEqualTo(Vector2d v) => (this - v).Length <= Tolerance.Global.EqualVector;
        public static Vector2d operator +(Vector2d a, Vector2d b) => new Vector2d(a.X + b.X, a.Y + b.Y);
        public static Vector2d operator -(Vector2d a, Vector2d b) => new Vector2d(a.X - b.X, a.Y - b.Y);
        public static Vector2d operator -(Vector2d a) => a.Negate();
        public static Vector2d operator *(Vector2d a, double f) => a.MultiplyBy(f);
        public static Vector2d operator *(double f, Vector2d a) => a.MultiplyBy(f);
        public static Vector2d operator /(Vector2d a, double f) => a.DivideBy(f);
        public double[] ToArray() => new[] { X, Y };
        public override string ToString() => $"({X},{Y})";
    }

    public struct Point3d {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Point3d(double[] xyz) : this(xyz[0], xyz[1], xyz.Length > 2 ? xyz[2] : 0) { }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double this[int i] => i == 0 ? X : i == 1 ? Y : Z;
        public static Point3d Origin => new Point3d(0, 0, 0);
        public double DistanceTo(Point3d p) => GetVectorTo(p).Length;
        public Vector3d GetVectorTo(Point3d p) => new Vector3d(p.X - X, p.Y - Y, p.Z - Z);
        public Vector3d GetAsVector() => new Vector3d(X, Y, Z);
        public Point3d Add(Vector3d v) => this + v;
        public Point3d Subtract(Vector3d v) => this - v;
        public Point3d MultiplyBy(double f) => new Point3d(X * f, Y * f, Z * f);
        public Point3d DivideBy(double f) => new Point3d(X / f, Y / f, Z / f);
        public Point3d TransformBy(Matrix3d m) => m.Apply(this);
        public Point3d RotateBy(double angle, Vector3d axis, Point3d center) => TransformBy(Matrix3d.Rotation(angle, axis, center));
        public bool IsEqualTo(Point3d p) => IsEqualTo(p, Tolerance.Global);
        public bool IsEqualTo(Point3d p, Tolerance t) => DistanceTo(p) <= t.Point;
        public double[] ToArray() => new[] { X, Y, Z };
        public static Point3d operator +(Point3d p, Vector3d v) => new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z);
        public static Point3d operator -(Point3d p, Vector3d v) => new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z);
        public static Vector3d operator -(Point3d a, Point3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Point3d operator *(Point3d p, double f) => p.MultiplyBy(f);
        public static Point3d operator *(double f, Point3d p) => p.MultiplyBy(f);
        public static Point3d operator /(Point3d p, double f) => p.DivideBy(f);
        public static Point3d operator *(Matrix3d m, Point3d p) => p.TransformBy(m);
        public static bool operator ==(Point3d a, Point3d b) => a.IsEqualTo(b);
        public static bool operator !=(Point3d a, Point3d b) => !a.IsEqualTo(b);
        public override bool Equals(object o) => o is Point3d p && this == p;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        public override string ToString() => $"({X},{Y},{Z})";
        public string ToString(IFormatProvider provider) => string.Format(provider, "({0},{1},{2})", X, Y, Z);
    }

    public struct Vector3d {
        public Vector3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public Vector3d(double[] xyz) : this(xyz[0], xyz[1], xyz.Length > 2 ? xyz[2] : 0) { }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double this[int i] => i == 0 ? X : i == 1 ? Y : Z;
        public static Vector3d XAxis => new Vector3d(1, 0, 0);
        public static Vector3d YAxis => new Vector3d(0, 1, 0);
        public static Vector3d ZAxis => new Vector3d(0, 0, 1);
        public double Length => Math.Sqrt(LengthSqrd);
        public double LengthSqrd => X * X + Y * Y + Z * Z;
        public bool IsZeroLength() => Length <= Tolerance.Global.EqualVector;
        public bool IsZeroLength(Tolerance t) => Length <= t.Vector;
        public Vector3d GetNormal() { var l = Length; return l == 0 ? this : new Vector3d(X / l, Y / l, Z / l); }
        /// <summary>
        /// The tolerance argument is ignored here, so even a vector shorter than it is scaled to
        /// unit length; the library's overload uses the tolerance to decide when a vector counts as
        /// zero length and leaves such a vector as it is.
        /// </summary>
        public Vector3d GetNormal(Tolerance t) => GetNormal();
        public double DotProduct(Vector3d v) => X * v.X + Y * v.Y + Z * v.Z;
        public Vector3d CrossProduct(Vector3d v) => new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        public double GetAngleTo(Vector3d v) {
            var d = Length * v.Length;
            return d == 0 ? 0 : Math.Acos(Math.Max(-1, Math.Min(1, DotProduct(v) / d)));
        }
        /// <summary>Angle from this to v, counter-clockwise seen from the tip of reference, in [0, 2pi).</summary>
        public double GetAngleTo(Vector3d v, Vector3d reference) {
            var a = GetAngleTo(v);
            return CrossProduct(v).DotProduct(reference) < 0 ? 2 * Math.PI - a : a;
        }
        /// <summary>A unit vector at right angles: Z x this, i.e. turned 90 degrees counter-clockwise in the XY plane;
        /// for a vector along Z the X axis.</summary>
        public Vector3d GetPerpendicularVector() {
            var n = GetNormal();
            return n.IsParallelTo(ZAxis) ? XAxis : ZAxis.CrossProduct(n).GetNormal();
        }
        public Vector3d Negate() => new Vector3d(-X, -Y, -Z);
        public Vector3d Add(Vector3d v) => this + v;
        public Vector3d Subtract(Vector3d v) => this - v;
        public Vector3d MultiplyBy(double f) => new Vector3d(X * f, Y * f, Z * f);
        public Vector3d DivideBy(double f) => new Vector3d(X / f, Y / f, Z / f);
        public Vector3d TransformBy(Matrix3d m) => m.Apply(this);
        public Vector3d RotateBy(double angle, Vector3d axis) => TransformBy(Matrix3d.Rotation(angle, axis, Point3d.Origin));
        public bool IsParallelTo(Vector3d v) => IsParallelTo(v, Tolerance.Global);
        public bool IsParallelTo(Vector3d v, Tolerance t) {
            if (IsZeroLength(t) || v.IsZeroLength(t)) return false;
            return GetNormal().CrossProduct(v.GetNormal()).Length <= t.Vector;
        }
        public bool IsEqualTo(Vector3d v) => IsEqualTo(v, Tolerance.Global);
        public bool IsEqualTo(Vector3d v, Tolerance t) => (this - v).Length <= t.Vector;
        public double[] ToArray() => new[] { X, Y, Z };
        public static Vector3d operator +(Vector3d a, Vector3d b) => new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static Vector3d operator -(Vector3d a, Vector3d b) => new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static Vector3d operator -(Vector3d a) => a.Negate();
        public static Vector3d operator *(Vector3d a, double f) => a.MultiplyBy(f);
        public static Vector3d operator *(double f, Vector3d a) => a.MultiplyBy(f);
        public static Vector3d operator /(Vector3d a, double f) => a.DivideBy(f);
        public static Vector3d operator *(Matrix3d m, Vector3d v) => v.TransformBy(m);
        public static bool operator ==(Vector3d a, Vector3d b) => a.IsEqualTo(b);
        public static bool operator !=(Vector3d a, Vector3d b) => !a.IsEqualTo(b);
        public override bool Equals(object o) => o is Vector3d v && this == v;
        public override int GetHashCode() => X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        public override string ToString() => $"({X},{Y},{Z})";
    }

    public struct Scale3d {
        public Scale3d(double factor) : this(factor, factor, factor) { }
        public Scale3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public Matrix3d GetMatrix() => new Matrix3d(new double[] { X, 0, 0, 0, 0, Y, 0, 0, 0, 0, Z, 0, 0, 0, 0, 1 });
        /// <summary>The length of each axis column of the matrix.</summary>
        public static Scale3d ExtractScale(Matrix3d m) => new Scale3d(m.Column(0).Length, m.Column(1).Length, m.Column(2).Length);
        public override string ToString() => $"({X},{Y},{Z})";
    }

    /// <summary>A 4x4 row-major affine matrix acting on column vectors.</summary>
    public struct Matrix3d {
        private readonly double[] m;
        public Matrix3d(double[] elements) {
            if (elements == null || elements.Length != 16) throw new ArgumentException("16 elements expected");
            m = (double[])elements.Clone();
        }
        /// <summary>
        /// A default Matrix3d, whose array is null, reads as the identity in this stub, while a
        /// default of the library's struct holds sixteen zeros.
        /// </summary>
        private double[] E => m ?? IdentityArray();
        private static double[] IdentityArray() => new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
        public double this[int row, int column] => E[row * 4 + column];
        public static Matrix3d Identity => new Matrix3d(IdentityArray());
        public bool IsEqualTo(Matrix3d other) {
            for (int i = 0; i < 16; i++) if (Math.Abs(E[i] - other.E[i]) > 1e-10) return false;
            return true;
        }
        public static bool operator ==(Matrix3d a, Matrix3d b) => a.IsEqualTo(b);
        public static bool operator !=(Matrix3d a, Matrix3d b) => !a.IsEqualTo(b);
        internal Vector3d Column(int c) => new Vector3d(this[0, c], this[1, c], this[2, c]);
        public Vector3d Translation => Column(3);
        /// <summary>The largest scale factor along the three axes.</summary>
        public double GetScale() => Math.Max(Column(0).Length, Math.Max(Column(1).Length, Column(2).Length));
        public double[] ToArray() => (double[])E.Clone();
        internal Point3d Apply(Point3d p) {
            var e = E;
            double x = e[0] * p.X + e[1] * p.Y + e[2] * p.Z + e[3];
            double y = e[4] * p.X + e[5] * p.Y + e[6] * p.Z + e[7];
            double z = e[8] * p.X + e[9] * p.Y + e[10] * p.Z + e[11];
            double w = e[12] * p.X + e[13] * p.Y + e[14] * p.Z + e[15];
            return w == 1 || w == 0 ? new Point3d(x, y, z) : new Point3d(x / w, y / w, z / w);
        }
        internal Vector3d Apply(Vector3d v) {
            var e = E;
            return new Vector3d(e[0] * v.X + e[1] * v.Y + e[2] * v.Z, e[4] * v.X + e[5] * v.Y + e[6] * v.Z, e[8] * v.X + e[9] * v.Y + e[10] * v.Z);
        }
        public static Matrix3d operator *(Matrix3d a, Matrix3d b) {
            var r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++) {
                    double s = 0;
                    for (int k = 0; k < 4; k++) s += a[i, k] * b[k, j];
                    r[i * 4 + j] = s;
                }
            return new Matrix3d(r);
        }
        public Matrix3d Inverse() {
            var inv = Inverse(out _);
            if (inv == null) throw new Teigha.Runtime.Exception(Teigha.Runtime.ErrorStatus.NotInvertible);
            return new Matrix3d(inv);
        }
        private double[] Inverse(out double det) {
            // Gauss-Jordan elimination with partial pivoting
            var a = new double[4, 8];
            for (int i = 0; i < 4; i++) { for (int j = 0; j < 4; j++) a[i, j] = this[i, j]; a[i, i + 4] = 1; }
            det = 1;
            for (int c = 0; c < 4; c++) {
                int p = c;
                for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
                if (Math.Abs(a[p, c]) < 1e-14) { det = 0; return null; }
                if (p != c) { det = -det; for (int j = 0; j < 8; j++) { var t = a[p, j]; a[p, j] = a[c, j]; a[c, j] = t; } }
                var d = a[c, c]; det *= d;
                for (int j = 0; j < 8; j++) a[c, j] /= d;
                for (int r = 0; r < 4; r++) {
                    if (r == c) continue;
                    var f = a[r, c];
                    if (f != 0) for (int j = 0; j < 8; j++) a[r, j] -= f * a[c, j];
                }
            }
            var res = new double[16];
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) res[i * 4 + j] = a[i, j + 4];
            return res;
        }
        public static Matrix3d Displacement(Vector3d v) =>
            new Matrix3d(new double[] { 1, 0, 0, v.X, 0, 1, 0, v.Y, 0, 0, 1, v.Z, 0, 0, 0, 1 });
        public static Matrix3d Scaling(double factor, Point3d center) =>
            new Matrix3d(new double[] {
                factor, 0, 0, center.X * (1 - factor), 0, factor, 0, center.Y * (1 - factor),
                0, 0, factor, center.Z * (1 - factor), 0, 0, 0, 1 });
        /// <summary>Rotation by angle (radians, right-handed) about axis through center.</summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center) {
            var n = axis.GetNormal();
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            double x = n.X, y = n.Y, z = n.Z;
            var r = new Matrix3d(new double[] {
                t * x * x + c, t * x * y - s * z, t * x * z + s * y, 0,
                t * x * y + s * z, t * y * y + c, t * y * z - s * x, 0,
                t * x * z - s * y, t * y * z + s * x, t * z * z + c, 0,
                0, 0, 0, 1 });
            var cv = center.GetAsVector();
            return Displacement(cv) * r * Displacement(-cv);
        }
        /// <summary>Maps the coordinate system (o1, x1, y1, z1) onto (o2, x2, y2, z2).</summary>
        /// <summary>The plane's coordinate system for <paramref name="normal"/> by the arbitrary axis rule of the DXF format.</summary>
        public static Matrix3d PlaneToWorld(Vector3d normal) {
            var z = normal.GetNormal();
            var x = (Math.Abs(z.X) < 1.0 / 64 && Math.Abs(z.Y) < 1.0 / 64 ? Vector3d.YAxis.CrossProduct(z) : Vector3d.ZAxis.CrossProduct(z)).GetNormal();
            var y = z.CrossProduct(x).GetNormal();
            return new Matrix3d(new double[] { x.X, y.X, z.X, 0, x.Y, y.Y, z.Y, 0, x.Z, y.Z, z.Z, 0, 0, 0, 0, 1 });
        }
        /// <summary>World coordinates into the plane's: its point as origin, its axes as <see cref="PlaneToWorld(Vector3d)"/> gives them.</summary>
        public static Matrix3d WorldToPlane(Plane plane) => (Displacement(plane.PointOnPlane.GetAsVector()) * PlaneToWorld(plane.Normal)).Inverse();
        public static Matrix3d AlignCoordinateSystem(Point3d fromOrigin, Vector3d fromXAxis, Vector3d fromYAxis, Vector3d fromZAxis,
            Point3d toOrigin, Vector3d toXAxis, Vector3d toYAxis, Vector3d toZAxis) {
            var from = Frame(fromOrigin, fromXAxis, fromYAxis, fromZAxis);
            var to = Frame(toOrigin, toXAxis, toYAxis, toZAxis);
            return to * from.Inverse();
        }
        private static Matrix3d Frame(Point3d o, Vector3d x, Vector3d y, Vector3d z) =>
            new Matrix3d(new double[] { x.X, y.X, z.X, o.X, x.Y, y.Y, z.Y, o.Y, x.Z, y.Z, z.Z, o.Z, 0, 0, 0, 1 });
        public override string ToString() => "(" + string.Join(",", E) + ")";
        /// <summary>leftSide * this.</summary>
        public Matrix3d PreMultiplyBy(Matrix3d leftSide) => leftSide * this;
        public CoordinateSystem3d CoordinateSystem3d => new CoordinateSystem3d(new Point3d(0, 0, 0) + Translation, Column(0), Column(1), Column(2));
    }

    /// <summary>
    /// This stub derives from List&lt;Point3d&gt;, so every List member works on it; the library's
    /// Point3dCollection is a disposable wrapper rather than a List, so List-only members such as
    /// AddRange or Sort are not available there.
    /// </summary>
    public class Point3dCollection : List<Point3d> {
        public Point3dCollection() { }
        public Point3dCollection(Point3d[] points) : base(points) { }
    }

    /// <summary>
    /// Likewise a List in this stub, unlike the library's wrapper type.
    /// </summary>
    public class Point2dCollection : List<Point2d> {
        public Point2dCollection() { }
        public Point2dCollection(Point2d[] points) : base(points) { }
        public Point2dCollection(int capacity) : base(capacity) { }
    }
}
