/*
 * Plane queries: Z height at a point, foot of the perpendicular, distance to the plane, angle
 * between normals, and inclination against the horizontal in degrees.
 */
using Talrovel.Common.DomainTypes;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.TeighaExtensions
{
    public static class PlaneExtensions
    {
        public static double GetZValue(this Plane thisPlane, Point3d point)
        {
            // A vertical line through the point meets the plane, and the Z of the first returned
            // point is the height, so the input Z does not matter.
            return thisPlane.ClosestPointToLinearEntity(new Line3d(point, new Vector3d(0,0,1)))[0].Z;
        }

        public static double GetZValue(this Plane thisPlane, Point2d point)
        {
            return GetZValue(thisPlane, new Point3d(point.X, point.Y, 0));
        }

        public static double GetAngle(this Plane thisplane, Plane plane)
        {
            return thisplane.Normal.GetAngleTo(plane.Normal);
        }

        public static Point3d ClosestPointTo_(this Plane thisPlane, Point3d point)
        {
            return thisPlane.ClosestPointToLinearEntity(new Line3d(point, thisPlane.Normal))[0];
        }

        public static double DistanceTo_(this Plane thisPlane, Point3d point)
        {
            return (thisPlane.ClosestPointTo_(point) - point).Length;
        }

        public static double GetNeigungToHorizontalPlane(this Plane thisPlane)
        {
            var angle = thisPlane.GetAngle(new Plane(new Point3d(), new Vector3d(0, 0, 1)));
            // Folding with π − angle makes the result independent of which way the normal points
            // and limits it to 0 to 90 degrees. For example, a normal of (0,1,1) gives 45.
            return CadMath.RadToDeg(System.Math.Min(angle, System.Math.PI - angle));
        }
    }
}
