// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.Geometry): whether a polyline curve is
// closed within a given tolerance (the room capture of 198 calls it).
namespace Teigha.Geometry
{
    public partial class PolylineCurve3d
    {
        public bool IsClosed(Tolerance tolerance) => points.Count > 2 && points[0].IsEqualTo(points[points.Count - 1], tolerance);
    }
}
