// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.Geometry): the curve types the
// callers use (lines, segments, arcs, ellipses, polylines, planes), written from their calls, with real
// arithmetic.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Teigha.Geometry {
    public abstract class Entity3d : IDisposable {
        public abstract Entity3d TransformBy(Matrix3d m);
        /// <summary>
        /// Dispose does nothing in this stub; in the real API it releases the native geometry
        /// object behind the wrapper.
        /// </summary>
        public void Dispose() { }
    }

    public abstract class Curve3d : Entity3d {
        public abstract Point3d GetClosestPoint(Point3d p);
        public virtual bool IsOn(Point3d p) => IsOn(p, Tolerance.Global);
        public virtual bool IsOn(Point3d p, Tolerance t) => GetClosestPoint(p).DistanceTo(p) <= t.Point;
        public double GetDistanceTo(Point3d p) => GetClosestPoint(p).DistanceTo(p);
        public PointOnCurve3d GetClosestPointTo(Point3d p) => new PointOnCurve3d(this, GetClosestPoint(p));
        /// <summary>
        /// This stub ignores the tolerance and uses the default computation above, while the real
        /// API computes with the given tolerance.
        /// </summary>
        public PointOnCurve3d GetClosestPointTo(Point3d p, Tolerance t) => GetClosestPointTo(p);
    }

    public abstract partial class LinearEntity3d : Curve3d {
        protected Point3d start, end;
        protected LinearEntity3d() { end = new Point3d(1, 0, 0); }
        protected LinearEntity3d(Point3d p1, Point3d p2) { start = p1; end = p2; }
        public Point3d StartPoint => start;
        public Point3d EndPoint => end;
        public Point3d PointOnLine => start;
        public Vector3d Direction => (end - start).GetNormal();
        protected virtual bool Bounded => false;
        protected bool InRange(double t, double tolLength) => !Bounded || (t >= -tolLength && t <= 1 + tolLength);
        public void Set(Point3d p1, Point3d p2) { start = p1; end = p2; }
        public override Entity3d TransformBy(Matrix3d m) { start = start.TransformBy(m); end = end.TransformBy(m); return this; }
        public override Point3d GetClosestPoint(Point3d p) {
            var d = end - start; var l2 = d.LengthSqrd;
            var t = l2 == 0 ? 0 : (p - start).DotProduct(d) / l2;
            if (Bounded) t = Math.Max(0, Math.Min(1, t));
            return start + d * t;
        }
        public bool IsParallelTo(LinearEntity3d other) => Direction.IsParallelTo(other.Direction);
        public bool IsParallelTo(LinearEntity3d other, Tolerance t) => Direction.IsParallelTo(other.Direction, t);
        /// <summary>Whether the two directions stand at a right angle: the cosine between them within the tolerance's EqualVector.</summary>
        public bool IsPerpendicularTo(LinearEntity3d other, Tolerance t) =>
            Math.Abs(Direction.GetNormal().DotProduct(other.Direction.GetNormal())) <= t.EqualVector;
        public bool IsColinearTo(LinearEntity3d other) => IsColinearTo(other, Tolerance.Global);
        public bool IsColinearTo(LinearEntity3d other, Tolerance t) =>
            IsParallelTo(other, t) && new Line3d(start, end).IsOn(other.StartPoint, t);
        public Line3d GetLine() => new Line3d(start, end);
        public Point3d[] IntersectWith(LinearEntity3d other) => IntersectWith(other, Tolerance.Global);
        /// <summary>The one point the two lines share within the tolerance; null when they are parallel or miss.</summary>
        public Point3d[] IntersectWith(LinearEntity3d other, Tolerance tol) {
            var d1 = end - start; var d2 = other.end - other.start; var r = start - other.start;
            double a = d1.DotProduct(d1), b = d1.DotProduct(d2), c = d2.DotProduct(d2), d = d1.DotProduct(r), e = d2.DotProduct(r);
            var den = a * c - b * b;
            // A zero-length segment (the side of a horizontal line's extents) meets the other where that point lies on it.
            if (a == 0) return other.IsOn(start, tol) ? new[] { start } : null;
            if (c == 0) return IsOn(other.start, tol) ? new[] { other.start } : null;
            if (Math.Abs(den) <= 1e-12 * a * c) return null;
            var s = (b * e - c * d) / den; var u = (a * e - b * d) / den;
            var p1 = start + d1 * s; var p2 = other.start + d2 * u;
            if (p1.DistanceTo(p2) > tol.Point) return null;
            if (!InRange(s, tol.Point / Math.Sqrt(a)) || !other.InRange(u, tol.Point / Math.Sqrt(c))) return null;
            return new[] { p1 };
        }
        /// <summary>The pair of nearest points: the one on this line first, the one on the other second.</summary>
        public PointOnCurve3d[] GetClosestPointTo(LinearEntity3d other) {
            var d1 = end - start; var d2 = other.end - other.start; var r = start - other.start;
            double a = d1.DotProduct(d1), b = d1.DotProduct(d2), c = d2.DotProduct(d2), d = d1.DotProduct(r), e = d2.DotProduct(r);
            var den = a * c - b * b;
            double s = 0, u;
            if (a != 0 && Math.Abs(den) > 1e-12 * a * c) s = (b * e - c * d) / den;
            if (Bounded) s = Math.Max(0, Math.Min(1, s));
            var p1 = start + d1 * s;
            u = c == 0 ? 0 : (p1 - other.start).DotProduct(d2) / c;
            if (other.Bounded) u = Math.Max(0, Math.Min(1, u));
            var p2 = other.start + d2 * u;
            p1 = GetClosestPoint(p2);
            return new[] { new PointOnCurve3d(this, p1), new PointOnCurve3d(other, p2) };
        }
    }

    public class Line3d : LinearEntity3d {
        public Line3d() { }
        public Line3d(Point3d p1, Point3d p2) : base(p1, p2) { }
        public Line3d(Point3d point, Vector3d direction) : base(point, point + direction) { }
    }

    public class LineSegment3d : LinearEntity3d {
        public LineSegment3d() : base(Point3d.Origin, Point3d.Origin) { }
        public LineSegment3d(Point3d p1, Point3d p2) : base(p1, p2) { }
        protected override bool Bounded => true;
        public double Length => start.DistanceTo(end);
        public Point3d MidPoint => start + (end - start) / 2;
        public LineSegment3d(Point3d point, Vector3d vector) : base(point, point + vector) { }
        public Entity3d ScaleBy(double factor, Point3d center) => TransformBy(Matrix3d.Scaling(factor, center));
    }

    public class CircularArc3d : Curve3d {
        public CircularArc3d() { Normal = Vector3d.ZAxis; ReferenceVector = Vector3d.XAxis; EndAngle = 2 * Math.PI; }
        // As the real API: the first vector is the normal of the arc's plane, the second (if given) the
        // reference direction (angle 0); without it the reference is a vector at right angles to the normal.
        public CircularArc3d(Point3d center, Vector3d normal, double radius)
            : this(center, normal, normal.GetPerpendicularVector(), radius, 0, 2 * Math.PI) { }
        public CircularArc3d(Point3d center, Vector3d normal, Vector3d referenceVector, double radius, double startAngle, double endAngle) {
            Center = center; Normal = normal.GetNormal(); ReferenceVector = referenceVector.GetNormal();
            Radius = radius; StartAngle = startAngle; EndAngle = endAngle;
        }
        public Point3d Center { get; set; }
        public Vector3d Normal { get; private set; }
        public Vector3d ReferenceVector { get; private set; }
        public double Radius { get; set; }
        public double StartAngle { get; private set; }
        public double EndAngle { get; private set; }
        private bool IsFull => EndAngle - StartAngle >= 2 * Math.PI - 1e-12;
        private Point3d At(double angle) => Center + (ReferenceVector * Math.Cos(angle) + Normal.CrossProduct(ReferenceVector) * Math.Sin(angle)) * Radius;
        public Point3d StartPoint => At(StartAngle);
        public Point3d EndPoint => At(EndAngle);
        private bool AngleOnArc(double a) {
            if (IsFull) return true;
            var sweep = EndAngle - StartAngle; var rel = (a - StartAngle) % (2 * Math.PI);
            if (rel < 0) rel += 2 * Math.PI;
            return rel <= sweep;
        }
        public override Point3d GetClosestPoint(Point3d p) {
            var v = p - Center; v = v - Normal * v.DotProduct(Normal);
            if (v.IsZeroLength()) return StartPoint;
            var a = ReferenceVector.GetAngleTo(v, Normal);
            if (AngleOnArc(a)) return Center + v.GetNormal() * Radius;
            return p.DistanceTo(StartPoint) <= p.DistanceTo(EndPoint) ? StartPoint : EndPoint;
        }
        public bool IsInside(Point3d p) => IsInside(p, Tolerance.Global);
        public bool IsInside(Point3d p, Tolerance t) {
            var v = p - Center;
            return Math.Abs(v.DotProduct(Normal)) <= t.Point && v.Length <= Radius + t.Point;
        }
        public override Entity3d TransformBy(Matrix3d m) {
            var onCircle = At(0).TransformBy(m);
            Center = Center.TransformBy(m);
            Normal = Normal.TransformBy(m).GetNormal();
            ReferenceVector = ReferenceVector.TransformBy(m).GetNormal();
            Radius = onCircle.DistanceTo(Center);
            return this;
        }
        /// <summary>Sets the arc from its center, plane normal, reference direction (angle 0), radius and angles.</summary>
        public void Set(Point3d center, Vector3d normal, Vector3d referenceVector, double radius, double startAngle, double endAngle) {
            Center = center; Normal = normal.GetNormal(); ReferenceVector = referenceVector.GetNormal();
            Radius = radius; StartAngle = startAngle; EndAngle = endAngle;
        }
    }

    public class EllipticalArc3d : Curve3d {
        public EllipticalArc3d() { MajorAxis = Vector3d.XAxis; MinorAxis = Vector3d.YAxis; MajorRadius = MinorRadius = 1; }
        public Point3d Center { get; set; }
        public Vector3d MajorAxis { get; private set; }
        public Vector3d MinorAxis { get; private set; }
        public double MajorRadius { get; private set; }
        public double MinorRadius { get; private set; }
        public Vector3d Normal => MajorAxis.CrossProduct(MinorAxis).GetNormal();
        /// <summary>Takes the axes with their lengths as the radii.</summary>
        public void SetAxes(Vector3d majorAxis, Vector3d minorAxis) {
            MajorRadius = majorAxis.Length; MinorRadius = minorAxis.Length;
            MajorAxis = majorAxis.GetNormal(); MinorAxis = minorAxis.GetNormal();
        }
        private Point3d At(double t) => Center + MajorAxis * (MajorRadius * Math.Cos(t)) + MinorAxis * (MinorRadius * Math.Sin(t));
        /// <summary>
        /// This stub has no start and end angles, so the search covers the whole ellipse and gives
        /// an approximation: 720 samples, then 30 halvings of the step around the best one. The
        /// real EllipticalArc3d has start and end angles and keeps the closest point on the arc
        /// between them.
        /// </summary>
        public override Point3d GetClosestPoint(Point3d p) {
            // sampled search, refined around the best sample
            double best = 0, bestD = double.MaxValue;
            for (int i = 0; i < 720; i++) { var t = i * Math.PI / 360; var d = At(t).DistanceTo(p); if (d < bestD) { bestD = d; best = t; } }
            double step = Math.PI / 360;
            for (int k = 0; k < 30; k++) {
                step /= 2;
                foreach (var t in new[] { best - step, best + step }) { var d = At(t).DistanceTo(p); if (d < bestD) { bestD = d; best = t; } }
            }
            return At(best);
        }
        public bool IsInside(Point3d p, Tolerance t) {
            var v = p - Center;
            if (Math.Abs(v.DotProduct(Normal)) > t.Point) return false;
            double x = v.DotProduct(MajorAxis) / MajorRadius, y = v.DotProduct(MinorAxis) / MinorRadius;
            return x * x + y * y <= 1 + t.Point;
        }
        public override Entity3d TransformBy(Matrix3d m) {
            var major = (MajorAxis * MajorRadius).TransformBy(m); var minor = (MinorAxis * MinorRadius).TransformBy(m);
            Center = Center.TransformBy(m); SetAxes(major, minor);
            return this;
        }
    }

    public partial class PolylineCurve3d : Curve3d {
        private readonly List<Point3d> points;
        public PolylineCurve3d() { points = new List<Point3d>(); }
        public PolylineCurve3d(IEnumerable<Point3d> vertices) { points = vertices.ToList(); }
        public PolylineCurve3d(Point3dCollection vertices) : this((IEnumerable<Point3d>)vertices) { }
        public int NumberOfFitPoints => points.Count;
        public Point3d FitPointAt(int index) => points[index];
        public Point3d StartPoint => points[0];
        public Point3d EndPoint => points[points.Count - 1];
        public bool IsClosed() => points.Count > 2 && points[0].IsEqualTo(points[points.Count - 1]);
        public double Length() { double l = 0; for (int i = 1; i < points.Count; i++) l += points[i - 1].DistanceTo(points[i]); return l; }
        public override Point3d GetClosestPoint(Point3d p) {
            if (points.Count == 1) return points[0];
            Point3d best = points[0]; double bestD = double.MaxValue;
            for (int i = 1; i < points.Count; i++) {
                var c = new LineSegment3d(points[i - 1], points[i]).GetClosestPoint(p); var d = c.DistanceTo(p);
                if (d < bestD) { bestD = d; best = c; }
            }
            return best;
        }
        public override Entity3d TransformBy(Matrix3d m) { for (int i = 0; i < points.Count; i++) points[i] = points[i].TransformBy(m); return this; }
    }

    public partial class Plane {
        public Plane() : this(Point3d.Origin, Vector3d.ZAxis) { }
        public Plane(Point3d origin, Vector3d normal) {
            PointOnPlane = origin; Normal = normal.GetNormal();
        }
        public Point3d PointOnPlane { get; private set; }
        /// <summary>Moves the plane by the vector; its normal stays.</summary>
        public void TranslateBy(Vector3d v) { PointOnPlane = PointOnPlane + v; }
        public Vector3d Normal { get; }
        /// <summary>The point of this plane nearest the line and the point of the line nearest the plane.</summary>
        public Point3d[] ClosestPointToLinearEntity(LinearEntity3d line) {
            var d = line.EndPoint - line.StartPoint; var den = d.DotProduct(Normal);
            if (Math.Abs(den) < 1e-15) {
                var onPlane = line.StartPoint - Normal * (line.StartPoint - PointOnPlane).DotProduct(Normal);
                return new[] { onPlane, line.StartPoint };
            }
            var t = (PointOnPlane - line.StartPoint).DotProduct(Normal) / den;
            var p = line.StartPoint + d * t;
            return new[] { p, p };
        }
        public double DistanceTo(Point3d p) => Math.Abs((p - PointOnPlane).DotProduct(Normal));
        public bool IsOn(Point3d p) => DistanceTo(p) <= Tolerance.Global.EqualPoint;
        /// <summary>The plane through origin spanned by the two axes.</summary>
        public Plane(Point3d origin, Vector3d uAxis, Vector3d vAxis) : this(origin, uAxis.CrossProduct(vAxis)) { }
        /// <summary>The point where the line (within its bounds, for a segment) crosses this plane; null when parallel or missed.</summary>
        public Point3d[] IntersectWith(LinearEntity3d line) {
            var d = line.EndPoint - line.StartPoint; var den = d.DotProduct(Normal);
            if (Math.Abs(den) < 1e-12 * Math.Max(1, d.Length)) return null;
            var t = (PointOnPlane - line.StartPoint).DotProduct(Normal) / den;
            if (line is LineSegment3d) {
                var eps = d.Length == 0 ? 0 : Tolerance.Global.EqualPoint / d.Length;
                if (t < -eps || t > 1 + eps) return null;
            }
            return new[] { line.StartPoint + d * t };
        }
    }

    // ---- 2d ----

    public abstract class Entity2d : IDisposable {
        /// <summary>
        /// Dispose does nothing in this stub; in the real API it releases the native 2d geometry
        /// object.
        /// </summary>
        public void Dispose() { }
    }

    public abstract class LinearEntity2d : Entity2d {
        protected Point2d start, end;
        protected LinearEntity2d() { end = new Point2d(1, 0); }
        protected LinearEntity2d(Point2d p1, Point2d p2) { start = p1; end = p2; }
        public Point2d StartPoint => start;
        public Point2d EndPoint => end;
        public Point2d PointOnLine => start;
        public Vector2d Direction => (end - start).GetNormal();
        protected virtual bool Bounded => false;
        public void Set(Point2d p1, Point2d p2) { start = p1; end = p2; }
        public Line2d GetLine() => new Line2d(start, end);
        private LinearEntity3d To3d() => Bounded ? new LineSegment3d(start.Convert3d(), end.Convert3d()) : (LinearEntity3d)new Line3d(start.Convert3d(), end.Convert3d());
        public bool IsOn(Point2d p) => IsOn(p, Tolerance.Global);
        public bool IsOn(Point2d p, Tolerance t) => To3d().IsOn(p.Convert3d(), t);
        public bool IsParallelTo(LinearEntity2d other) => Direction.IsParallelTo(other.Direction);
        public bool IsColinearTo(LinearEntity2d other) => IsColinearTo(other, Tolerance.Global);
        public bool IsColinearTo(LinearEntity2d other, Tolerance t) => To3d().IsColinearTo(other.To3d(), t);
        public Point2d[] IntersectWith(LinearEntity2d other) => IntersectWith(other, Tolerance.Global);
        public Point2d[] IntersectWith(LinearEntity2d other, Tolerance t) {
            var r = To3d().IntersectWith(other.To3d(), t);
            return r?.Select(p => new Point2d(p.X, p.Y)).ToArray();
        }
    }

    public class Line2d : LinearEntity2d {
        public Line2d() { }
        public Line2d(Point2d p1, Point2d p2) : base(p1, p2) { }
        public Line2d(Point2d point, Vector2d direction) : base(point, point + direction) { }
    }

    public class LineSegment2d : LinearEntity2d {
        public LineSegment2d() : base(Point2d.Origin, Point2d.Origin) { }
        public LineSegment2d(Point2d p1, Point2d p2) : base(p1, p2) { }
        protected override bool Bounded => true;
        public double Length => start.GetDistanceTo(end);
        public Point2d MidPoint => new Point2d((start.X + end.X) / 2, (start.Y + end.Y) / 2);
    }

    public class PolylineCurve2d : Entity2d {
        private readonly List<Point2d> points;
        public PolylineCurve2d(IEnumerable<Point2d> vertices) { points = vertices.ToList(); }
        public PolylineCurve2d(Point2dCollection vertices) : this((IEnumerable<Point2d>)vertices) { }
        public int NumberOfFitPoints => points.Count;
        public Point2d FitPointAt(int index) => points[index];
        public bool IsClosed() => IsClosed(Tolerance.Global);
        public bool IsClosed(Tolerance t) => points.Count > 2 && points[0].IsEqualTo(points[points.Count - 1], t);
    }
}
