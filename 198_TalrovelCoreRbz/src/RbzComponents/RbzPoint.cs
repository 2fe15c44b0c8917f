/*
 * Places a point relative to a room: it is on the boundary if any side passes through it within
 * the shared tolerance, and otherwise inside or outside according to the room's bounding-box test.
 */
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RbzComponents
{
    public class RbzPoint
    {
        public RbzPoint(RbzRoom rbzRoom, Point3d point)
        {
            Point = point;
            if (rbzRoom.Sides.Any(s=>s.LineSegment.IsOn(point, RbzBase.PointTolerance)))
            {
                RbzLocation = RbzLocation.IsOn;
            }
            else
            {
                RbzLocation = rbzRoom.BoundingBox.IsPointInside(point)? RbzLocation.IsInSide : RbzLocation.IsOutSide;
            }
        }

        public Point3d Point { get; }
        public RbzLocation RbzLocation { get; }
    }
}
