// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.Geometry): the plane through three
// points, as the heat-load roof dialog (271) builds it.
namespace Teigha.Geometry
{
    public partial class Plane
    {
        /// <summary>The plane through the three points; its normal follows (p2 - p1) x (p3 - p1).</summary>
        public Plane(Point3d point1, Point3d point2, Point3d point3)
            : this(point1, (point2 - point1).CrossProduct(point3 - point1)) { }
    }
}
