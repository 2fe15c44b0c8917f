/*
 * Classifies a line segment against the four sides of an RbzRoom and records where the segment
 * meets them. Each constructor builds RbzPoint endpoints, which place themselves relative to the
 * room. It then runs CreateInterSectionDirectionPoints once, which sets RbzLineType as a side
 * effect and returns the intersection points with their direction vectors. The room's Sides must
 * therefore exist before any line is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RaumErfassung.RbzComponents
{
    public class RbzLine : RbzBase
    {
      

        public CadLine CadLine { get; set; }
        public LineSegment3d Line { get; }
        public RbzPoint StartPoint { get;}
        public RbzPoint EndPoint { get; }
        /// <summary>
        /// Set on every path of CreateInterSectionDirectionPoints, so it is fixed once construction
        /// finishes.
        /// </summary>
        public RbzLineType RbzLineType { get; private set; }
        /// <summary>
        /// Holds zero, one or two entries. It is empty for Invalid lines and for lines that meet no
        /// side.
        /// </summary>
        public IEnumerable<RbzPointDirection> IntersectionDirectionPoints { get;}

        public RbzLine(RbzRoom rbzRoom, CadLine cadline, string layer)
        {
            CadLine = cadline;
            Line = cadline.LineSegment3d;
            StartPoint = new RbzPoint(rbzRoom,Line.StartPoint);
            EndPoint = new RbzPoint(rbzRoom,Line.EndPoint);
            IntersectionDirectionPoints = CreateInterSectionDirectionPoints(rbzRoom,StartPoint,EndPoint,Line,layer,cadline.Handle);
        }

        public RbzLine(RbzRoom rbzRoom, LineSegment3d lineSegment, string layer, string handle)
        {
            CadLine = null;
            Line = lineSegment;
            StartPoint = new RbzPoint(rbzRoom, lineSegment.StartPoint);
            EndPoint = new RbzPoint(rbzRoom, lineSegment.EndPoint);
            IntersectionDirectionPoints = CreateInterSectionDirectionPoints(rbzRoom, StartPoint, EndPoint,Line, layer, handle);
        }

        /// <summary>
        /// Checks every side and stops early with Invalid on a collinear side or a shared corner.
        /// It then picks the line type from how many sides the segment meets and where its
        /// endpoints lie.
        /// </summary>
        private IEnumerable<RbzPointDirection> CreateInterSectionDirectionPoints(
            RbzRoom rbzRoom,RbzPoint startPoint, 
            RbzPoint endPoint,
            LineSegment3d line,
            string layer,
            string lineHandle)
        {
            var intersections = new List<InterSectionPoint>();
            foreach (var side in rbzRoom.Sides)
            {

                if (side.LineSegment.IsCollinearTo_(line, PointTolerance))
                {
                    RbzLineType = RbzLineType.Invalid;
                    return Enumerable.Empty<RbzPointDirection>();
                }

                // An endpoint on a box corner would meet two sides at the same point, so such a
                // line is rejected instead of being counted twice.
                if (side.LineSegment.StartPoint.IsEqualTo(startPoint.Point,PointTolerance)||
                    side.LineSegment.StartPoint.IsEqualTo(endPoint.Point, PointTolerance)||
                    side.LineSegment.EndPoint.IsEqualTo(startPoint.Point, PointTolerance) ||
                    side.LineSegment.EndPoint.IsEqualTo(endPoint.Point, PointTolerance))
                {
                    RbzLineType = RbzLineType.Invalid;
                    return Enumerable.Empty<RbzPointDirection>();
                }

                var intersectionPoint = side.LineSegment.GetIntersectionWith(line, PointTolerance);
                if (intersectionPoint != null)
                {
                    intersections.Add(new InterSectionPoint(intersectionPoint.Value,side));
                }
            }
            var intersectionCount = intersections.Count;
            switch (intersectionCount)
            {
                // No side is met, so the segment lies wholly inside or wholly outside the box.
                case 0:
                    RbzLineType = RbzLineType.InsideOrOutside;
                    return Enumerable.Empty<RbzPointDirection>();
                case 1:
                    var insertPoint = intersections.First();
                    // One end is on a side and the other is inside, so the single intersection is
                    // that end itself. The direction point is built toward its own position and
                    // ends up with HasDirection false.
                    if (startPoint.RbzLocation == RbzLocation.IsOn && 
                        endPoint.RbzLocation == RbzLocation.IsInSide)
                    {
                        RbzLineType = RbzLineType.InsideOrOutside;
                        return new[] { new RbzPointDirection(insertPoint, insertPoint.Point,layer, lineHandle) };
                    }

                    if (endPoint.RbzLocation == RbzLocation.IsOn && startPoint.RbzLocation == RbzLocation.IsInSide)
                    {
                        RbzLineType = RbzLineType.InsideOrOutside;
                        return new[] { new RbzPointDirection(insertPoint, insertPoint.Point, layer,lineHandle) };
                    }

                    // Otherwise an outside end means the segment enters the box once, and the
                    // direction runs from the crossing to that end. For example, side x=0 with
                    // start (-5,5) and end (3,5) gives (-5,0,0).
                    if (startPoint.RbzLocation == RbzLocation.IsOutSide)
                    {
                        RbzLineType = RbzLineType.Crossing;
                        return new []{new RbzPointDirection(insertPoint, StartPoint.Point, layer, lineHandle)};
                    }

                    if (endPoint.RbzLocation == RbzLocation.IsOutSide)
                    {
                        RbzLineType = RbzLineType.Crossing;
                        return new[] { new RbzPointDirection(insertPoint, EndPoint.Point, layer,lineHandle) };
                    }
                    // Any other endpoint combination with a single crossing is rejected.
                    RbzLineType = RbzLineType.Invalid;
                    return Enumerable.Empty<RbzPointDirection>();
                case 2:


                    // Sorts the intersections by distance from the start point. For example, with
                    // a box spanning x 0..10 and a line from (-5,5) to (15,5), the crossing at x=0
                    // lies at distance 5 and the one at x=10 at distance 15.
                    var orderedPoints = (from intersectionpoint
                                            in intersections
                                        select new { intersectionpoint, distance = intersectionpoint.Point.DistanceTo(startPoint.Point) }).ToList()
                        .OrderBy(i => i.distance).ToList();
                    // When both ends lie on sides, the two intersections are the ends themselves,
                    // so both direction points end up with no direction.
                    if (startPoint.RbzLocation == RbzLocation.IsOn && endPoint.RbzLocation == RbzLocation.IsOn)
                    {
                        RbzLineType = RbzLineType.BothOn;
                    }
                    else
                    {
                        RbzLineType = RbzLineType.Throughout;
                    }
                    // The nearest crossing points back to the start and the farthest to the end.
                    // With the example above, the vectors are (-5,0,0) and (5,0,0).
                    var startOrderedPoint = orderedPoints.First();
                    var endOrderedPoint = orderedPoints.Last();
                    return new[]
                    {
                        new RbzPointDirection(startOrderedPoint.intersectionpoint , startPoint.Point, layer,lineHandle), 
                        new RbzPointDirection(endOrderedPoint.intersectionpoint, endPoint.Point,layer,lineHandle)
                    };
                // Three or more intersections, such as a line passing through a corner mid-segment
                // and then another side, abort construction with an exception.
                default:
                    RbzLineType = RbzLineType.Invalid;
                    throw new Exception("Invalid Intersections Point Count");
            }
        }

        public override void RemoveFromDrawing(IDrawing cadDocument)
        {
            throw new NotImplementedException();
        }
    }
}
