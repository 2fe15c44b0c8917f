// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.Geometry): the coordinate
// system and the point-on-curve result that the pipe routing (Talrovel.Core.SmartPipe) uses.
namespace Teigha.Geometry {
    public struct CoordinateSystem3d {
        /// <summary>The system at origin with the given x and y axes; z is x cross y.</summary>
        public CoordinateSystem3d(Point3d origin, Vector3d xAxis, Vector3d yAxis)
            : this(origin, xAxis, yAxis, xAxis.CrossProduct(yAxis)) { }
        internal CoordinateSystem3d(Point3d origin, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis) {
            Origin = origin; Xaxis = xAxis; Yaxis = yAxis; Zaxis = zAxis;
        }
        public Point3d Origin { get; }
        public Vector3d Xaxis { get; }
        public Vector3d Yaxis { get; }
        public Vector3d Zaxis { get; }
    }

    public class PointOnCurve3d {
        public PointOnCurve3d(Curve3d curve, Point3d point) { Curve = curve; Point = point; }
        public Curve3d Curve { get; }
        public Point3d Point { get; }
    }
}
