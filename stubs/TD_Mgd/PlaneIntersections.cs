// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.Geometry): the plane/plane and line/plane
// intersections, the disposing of a plane and the moving of a polyline's fit point, as the 3D model (212) and the
// heat-load roofs and ceilings (271) call them, with real arithmetic.
using System;

namespace Teigha.Geometry
{
    public partial class Plane : IDisposable
    {
        public void Dispose() { }

        /// <summary>The line where the two planes meet; null when they are parallel.</summary>
        public Line3d IntersectWith(Plane other)
        {
            var direction = Normal.CrossProduct(other.Normal);
            if (direction.Length <= Tolerance.Global.EqualVector) return null;
            // the point of both planes nearest the origin: a combination of the two normals
            double d1 = Normal.DotProduct(PointOnPlane.GetAsVector()), d2 = other.Normal.DotProduct(other.PointOnPlane.GetAsVector());
            double n11 = Normal.DotProduct(Normal), n22 = other.Normal.DotProduct(other.Normal), n12 = Normal.DotProduct(other.Normal);
            double det = n11 * n22 - n12 * n12;
            double c1 = (d1 * n22 - d2 * n12) / det, c2 = (d2 * n11 - d1 * n12) / det;
            var point = Point3d.Origin + Normal * c1 + other.Normal * c2;
            return new Line3d(point, direction.GetNormal());
        }
    }

    public abstract partial class LinearEntity3d
    {
        /// <summary>The point where the line (within its bounds, for a segment) crosses the plane; empty when parallel or missed.</summary>
        public Point3d[] IntersectWith(Plane plane, Tolerance tolerance)
        {
            var d = end - start; var den = d.DotProduct(plane.Normal);
            if (Math.Abs(den) <= tolerance.Vector * d.Length) return new Point3d[0];
            var t = (plane.PointOnPlane - start).DotProduct(plane.Normal) / den;
            if (!InRange(t, d.Length == 0 ? 0 : tolerance.Point / d.Length)) return new Point3d[0];
            return new[] { start + d * t };
        }
    }

    public partial class PolylineCurve3d
    {
        public void SetFitPointAt(int index, Point3d point) => points[index] = point;
    }
}
