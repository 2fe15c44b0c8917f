/*
 * Distance and closest-point queries for unbounded Teigha lines. The 2D versions lift the line and
 * point to Z = 0, use the 3D query and drop Z again.
 */
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.TeighaExtensions
{
    public static class LineExtensions
    {
        public static double GetDistanceTo_(this Line2d line, Point2d point)
        {
            return new Line3d(new Point3d(line.StartPoint.X, line.StartPoint.Y, 0),new Point3d(line.EndPoint.X, line.EndPoint.Y, 0)).GetDistanceTo(new Point3d(point.X, point.Y, 0));
        }

        public static Point2d GetClosestPointTo_(this Line2d line, Point2d point)
        {
            var result = new Line3d(new Point3d(line.PointOnLine.X, line.PointOnLine.Y, 0), new Vector3d(line.Direction.X, line.Direction.Y, 0)).GetClosestPointTo_(new Point3d(point.X, point.Y, 0));
            return new Point2d(result.X, result.Y);
        }

        public static Point3d GetClosestPointTo_(this Line3d line, Point3d point)
        {
            var direction = line.Direction;
            // Projects the point onto the line with t = d·(p − p0) / d·d, so d need not be a unit
            // vector. Example: p0 at the origin, d = (2,0,0) and p = (3,5,0) give t = 1.5 and the
            // result (3,0,0).
            var parameter = (direction.DotProduct(point.GetAsVector()) - direction.DotProduct(line.PointOnLine.GetAsVector())) / direction.DotProduct(direction);

            return line.PointOnLine + parameter * direction;
        }
    }
}
