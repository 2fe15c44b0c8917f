/*
 * Stores a point and classifies it once against an RbzRoom. Lying on any side within
 * RbzBase.PointTolerance gives IsOn; otherwise the room's bounding box decides between IsInSide
 * and IsOutSide.
 */
using System.Linq;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RbzPoint
    {
        public RbzPoint(RbzRoom rbzRoom, Point3d point)
        {
            Point = point;
            //Alle Sides durchlaufen >> ist das Point auf einem Side >> dann IsOn
            if (rbzRoom.Sides.Any(s => s.LineSegment.IsOn(point, RbzBase.PointTolerance)))
            {
                RbzLocation = RbzLocation.IsOn;
            }
            else
            {
                RbzLocation = rbzRoom.BoundingBox.IsPointInside(point)
                    ? RbzLocation.IsInSide
                    : RbzLocation.IsOutSide;
            }
        }

        public Point3d Point { get; }
        public RbzLocation RbzLocation { get; }
    }
}
