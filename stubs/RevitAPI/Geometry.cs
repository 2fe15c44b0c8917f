// Stand-in for the Revit API (RevitAPI.dll): points, planes, transforms and curves in feet and
// radians, as the plug-ins create them.
using System;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Imitates Revit geometry with plain vector algebra. Transforms compose through Multiply and
    /// map points and vectors, and lines and arcs move through CreateTransformed. Arc.Create finds
    /// the circumcentre of three points and measures the end angle from the first point.
    /// </summary>
    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static XYZ Zero { get; } = new XYZ(0, 0, 0);
        public static XYZ BasisX { get; } = new XYZ(1, 0, 0);
        public static XYZ BasisY { get; } = new XYZ(0, 1, 0);
        public static XYZ BasisZ { get; } = new XYZ(0, 0, 1);

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);
        public XYZ Normalize() => this / GetLength();
        public double DotProduct(XYZ o) => X * o.X + Y * o.Y + Z * o.Z;
        public XYZ CrossProduct(XYZ o) => new XYZ(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X);
        public double DistanceTo(XYZ o) => (this - o).GetLength();
        public bool IsAlmostEqualTo(XYZ o) => DistanceTo(o) < 1e-9;

        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static XYZ operator *(XYZ a, double f) => new XYZ(a.X * f, a.Y * f, a.Z * f);
        public static XYZ operator /(XYZ a, double f) => new XYZ(a.X / f, a.Y / f, a.Z / f);

        public override string ToString() => $"({X}, {Y}, {Z})";

        /// <summary>
        /// The angle between the two vectors, 0 to pi.
        /// </summary>
        public double AngleTo(XYZ o) => Math.Acos(Math.Max(-1, Math.Min(1, DotProduct(o) / (GetLength() * o.GetLength()))));

        public XYZ Negate() => this * -1;

        public bool IsAlmostEqualTo(XYZ o, double tolerance) => DistanceTo(o) < tolerance;

        public bool IsZeroLength() => GetLength() == 0;

        public static XYZ operator *(double f, XYZ a) => a * f;
    }

    public class Plane
    {
        private Plane(XYZ origin, XYZ xVec, XYZ yVec)
        {
            Origin = origin;
            XVec = xVec.Normalize();
            YVec = yVec.Normalize();
            Normal = XVec.CrossProduct(YVec).Normalize();
        }

        public XYZ Origin { get; }
        public XYZ XVec { get; }
        public XYZ YVec { get; }
        public XYZ Normal { get; }

        public static Plane CreateByOriginAndBasis(XYZ origin, XYZ basisX, XYZ basisY) => new Plane(origin, basisX, basisY);

        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
        {
            var n = normal.Normalize();
            var helper = Math.Abs(n.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX;
            var xVec = helper.CrossProduct(n).Normalize();
            return new Plane(origin, xVec, n.CrossProduct(xVec));
        }
    }

    /// <summary>
    /// A rotation about an axis through the origin followed by a translation.
    /// </summary>
    public class Transform
    {
        private readonly XYZ[] _basis;

        private Transform(XYZ basisX, XYZ basisY, XYZ basisZ, XYZ origin)
        {
            _basis = new[] { basisX, basisY, basisZ };
            Origin = origin;
        }

        public XYZ Origin { get; set; }
        public XYZ BasisX { get => _basis[0]; set => _basis[0] = value; }
        public XYZ BasisY { get => _basis[1]; set => _basis[1] = value; }
        public XYZ BasisZ { get => _basis[2]; set => _basis[2] = value; }

        public static Transform Identity => new Transform(XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ, XYZ.Zero);

        public static Transform CreateTranslation(XYZ vector) => new Transform(XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ, vector);

        public static Transform CreateRotation(XYZ axis, double angle)
        {
            var k = axis.Normalize();
            XYZ Rotate(XYZ v) => v * Math.Cos(angle) + k.CrossProduct(v) * Math.Sin(angle) + k * (k.DotProduct(v) * (1 - Math.Cos(angle)));
            return new Transform(Rotate(XYZ.BasisX), Rotate(XYZ.BasisY), Rotate(XYZ.BasisZ), XYZ.Zero);
        }

        public XYZ OfVector(XYZ v) => BasisX * v.X + BasisY * v.Y + BasisZ * v.Z;

        public XYZ OfPoint(XYZ p) => OfVector(p) + Origin;

        public XYZ get_Basis(int index) => _basis[index];

        /// <summary>
        /// This transform applied after the right one.
        /// </summary>
        public Transform Multiply(Transform right) =>
            new Transform(OfVector(right.BasisX), OfVector(right.BasisY), OfVector(right.BasisZ), OfPoint(right.Origin));

        public Transform Inverse
        {
            get
            {
                // Rows of the inverse of the basis matrix are the cross products of its columns over the determinant.
                var det = BasisX.DotProduct(BasisY.CrossProduct(BasisZ));
                var r0 = BasisY.CrossProduct(BasisZ) / det;
                var r1 = BasisZ.CrossProduct(BasisX) / det;
                var r2 = BasisX.CrossProduct(BasisY) / det;
                var inverse = new Transform(new XYZ(r0.X, r1.X, r2.X), new XYZ(r0.Y, r1.Y, r2.Y), new XYZ(r0.Z, r1.Z, r2.Z), XYZ.Zero);
                inverse.Origin = inverse.OfVector(Origin) * -1;
                return inverse;
            }
        }

        /// <summary>
        /// True when the basis vectors are of one length and at right angles to each other.
        /// </summary>
        public bool IsConformal =>
            Math.Abs(BasisX.DotProduct(BasisY)) < 1e-9 && Math.Abs(BasisY.DotProduct(BasisZ)) < 1e-9 && Math.Abs(BasisZ.DotProduct(BasisX)) < 1e-9
            && Math.Abs(BasisX.GetLength() - BasisY.GetLength()) < 1e-9 && Math.Abs(BasisY.GetLength() - BasisZ.GetLength()) < 1e-9;
    }

    public abstract class Curve
    {
        public abstract XYZ GetEndPoint(int index);

        public abstract double Length { get; }

        public abstract Curve CreateTransformed(Transform transform);
    }

    public class Line : Curve
    {
        private readonly XYZ _start;
        private readonly XYZ _end;

        private Line(XYZ start, XYZ end)
        {
            _start = start;
            _end = end;
        }

        public static Line CreateBound(XYZ start, XYZ end)
        {
            // Only points closer than 1e-9 are refused; Revit refuses any line shorter than its
            // short curve tolerance.
            if (start.IsAlmostEqualTo(end))
                throw new ArgumentsInconsistentException("The points are too close to each other.");
            return new Line(start, end);
        }

        public XYZ Direction => (_end - _start).Normalize();

        public XYZ Origin => _start;

        public override XYZ GetEndPoint(int index) => index == 0 ? _start : _end;

        public override double Length => _start.DistanceTo(_end);

        public override Curve CreateTransformed(Transform transform) => new Line(transform.OfPoint(_start), transform.OfPoint(_end));
    }

    public class Arc : Curve
    {
        private Arc(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
        {
            if (radius <= 0 || endAngle <= startAngle)
                throw new ArgumentsInconsistentException("The radius must be positive and the end angle greater than the start angle.");
            Center = center;
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
            XDirection = xAxis.Normalize();
            YDirection = yAxis.Normalize();
        }

        public XYZ Center { get; }
        public double Radius { get; }
        public double StartAngle { get; }
        public double EndAngle { get; }
        public XYZ XDirection { get; }
        public XYZ YDirection { get; }
        public XYZ Normal => XDirection.CrossProduct(YDirection);

        public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
            => new Arc(center, radius, startAngle, endAngle, xAxis, yAxis);

        public static Arc Create(Plane plane, double radius, double startAngle, double endAngle)
            => new Arc(plane.Origin, radius, startAngle, endAngle, plane.XVec, plane.YVec);

        /// <summary>
        /// The arc from end1 to end2 through pointOnArc.
        /// </summary>
        public static Arc Create(XYZ end1, XYZ end2, XYZ pointOnArc)
        {
            // Circumcentre of the three points.
            var a = end1 - pointOnArc;
            var b = end2 - pointOnArc;
            var axb = a.CrossProduct(b);
            if (axb.GetLength() < 1e-9)
                throw new ArgumentsInconsistentException("The points lie on one line.");
            var center = pointOnArc + (b * a.DotProduct(a) - a * b.DotProduct(b)).CrossProduct(axb) / (2 * axb.DotProduct(axb));
            var radius = center.DistanceTo(end1);
            var normal = (end1 - center).CrossProduct(pointOnArc - center).Normalize();
            var xAxis = (end1 - center).Normalize();
            var yAxis = normal.CrossProduct(xAxis);
            double Angle(XYZ p)
            {
                var v = p - center;
                var angle = Math.Atan2(v.DotProduct(yAxis), v.DotProduct(xAxis));
                return angle < 0 ? angle + 2 * Math.PI : angle;
            }
            return new Arc(center, radius, 0, Angle(end2), xAxis, yAxis);
        }

        public override XYZ GetEndPoint(int index)
        {
            var angle = index == 0 ? StartAngle : EndAngle;
            return Center + XDirection * (Radius * Math.Cos(angle)) + YDirection * (Radius * Math.Sin(angle));
        }

        public override double Length => Radius * (EndAngle - StartAngle);

        public override Curve CreateTransformed(Transform transform)
            => new Arc(transform.OfPoint(Center), Radius, StartAngle, EndAngle, transform.OfVector(XDirection), transform.OfVector(YDirection));
    }

    /// <summary>
    /// Revit declares this exception in Autodesk.Revit.Exceptions, not Autodesk.Revit.DB.
    /// </summary>
    public class ArgumentsInconsistentException : InvalidOperationException
    {
        public ArgumentsInconsistentException(string message) : base(message)
        {
        }
    }
}
