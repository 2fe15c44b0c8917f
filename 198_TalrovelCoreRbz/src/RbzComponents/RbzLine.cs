/*
 * Classifies a line against a room's four sides and records where, and in which outward direction,
 * it crosses the room boundary. Both constructors first place the two ends with RbzPoint and then
 * call CreateInterSectionDirectionPoints. That method sets RbzLineType as a side effect while it
 * builds its result, so the type is only meaningful once construction has finished.
 * InterSectionPoint pairs a hit point with the side it lies on and is passed on to
 * RbzPointDirection.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.TeighaExtensions;
using Teigha.Geometry;

namespace Talrovel.Core.Rbz.RbzComponents
{
    public class InterSectionPoint
    {
        public InterSectionPoint(Point3d point, RbzSide side)
        {
            Point = point;
            Side = side;
        }

        public Point3d Point { get; }

        public RbzSide Side { get; }
    }


    public class RbzLine : RbzBase
    {
        /// <summary>
        /// Null when the line was built from a bare segment by the second constructor.
        /// </summary>
        public CadLine CadLine { get; set; }
        public LineSegment3d Line { get; }
        public RbzPoint StartPoint { get; }
        public RbzPoint EndPoint { get; }
        public RbzLineType RbzLineType { get; private set; }
        /// <summary>
        /// Empty when the line touches no side or is rejected as invalid; otherwise it holds one or
        /// two entries, each pointing from a boundary hit toward an end of the line.
        /// </summary>
        public IEnumerable<RbzPointDirection> IntersectionDirectionPoints { get; }


        public RbzLine(RbzRoom rbzRoom, CadLine cadline, string layer)
        {
            CadLine = cadline;
            Line = cadline.LineSegment3d;
            StartPoint = new RbzPoint(rbzRoom, Line.StartPoint);
            EndPoint = new RbzPoint(rbzRoom, Line.EndPoint);
            IntersectionDirectionPoints = CreateInterSectionDirectionPoints(rbzRoom, StartPoint, EndPoint, Line, layer, cadline.Handle);
        }

        /// <summary>
        /// Used for segments that have no CAD line of their own, so the handle is passed in instead
        /// of being read from a CAD line.
        /// </summary>
        public RbzLine(RbzRoom rbzRoom, LineSegment3d lineSegment, string layer, string handle)
        {
            CadLine = null;
            Line = lineSegment;
            StartPoint = new RbzPoint(rbzRoom, lineSegment.StartPoint);
            EndPoint = new RbzPoint(rbzRoom, lineSegment.EndPoint);
            IntersectionDirectionPoints = CreateInterSectionDirectionPoints(rbzRoom, StartPoint, EndPoint, Line, layer, handle);
        }

        /// <summary>
        /// Stops at the first side that is collinear with the line or has a corner at either end of
        /// the line, returning Invalid with no points; otherwise it collects the hits with all
        /// sides and decides by their count.
        /// </summary>
        private IEnumerable<RbzPointDirection> CreateInterSectionDirectionPoints(RbzRoom rbzRoom, RbzPoint startPoint, RbzPoint endPoint, LineSegment3d line, string layer, string lineHandle)
        {
            var intersectPoints = new List<InterSectionPoint>();
            foreach (var side in rbzRoom.Sides)
            {
                // A line lying along a side has no single crossing point, so it is rejected.
                if (side.LineSegment.IsCollinearTo_(line, PointTolerance))
                {
                    RbzLineType = RbzLineType.Invalid;
                    return Enumerable.Empty<RbzPointDirection>();
                }
                // A line end at a room corner would touch two sides at once, so such lines are
                // rejected before any hit is collected.
                if (side.LineSegment.StartPoint.IsEqualTo(startPoint.Point, PointTolerance) ||
                    side.LineSegment.StartPoint.IsEqualTo(endPoint.Point, PointTolerance) ||
                    side.LineSegment.EndPoint.IsEqualTo(startPoint.Point, PointTolerance) ||
                    side.LineSegment.EndPoint.IsEqualTo(endPoint.Point, PointTolerance))
                {
                    RbzLineType = RbzLineType.Invalid;
                    return Enumerable.Empty<RbzPointDirection>();
                }
                var intersectionPoint = side.LineSegment.GetIntersectionWith(line, PointTolerance);
                if (intersectionPoint != null)
                {
                    intersectPoints.Add(new InterSectionPoint(intersectionPoint.Value, side));
                }
            }
            switch (intersectPoints.Count)
            {
                // No hit means the line lies wholly inside or wholly outside the room, and it
                // yields no direction points.
                case 0:
                    RbzLineType = RbzLineType.InsideOrOutside;
                    return Enumerable.Empty<RbzPointDirection>();//Ok
                case 1:
                    var intersectionPoint = intersectPoints.First();
                    // With one end on the boundary and the other inside, the hit is also the end
                    // point, so the resulting direction point has no direction.
                    if (startPoint.RbzLocation == RbzLocation.IsOn && endPoint.RbzLocation == RbzLocation.IsInSide)
                    {
                        RbzLineType = RbzLineType.InsideOrOutside;
                        return new[]
                        {
                            new RbzPointDirection(intersectionPoint,intersectionPoint.Point, layer, lineHandle)
                        };
                    }
                    if (endPoint.RbzLocation == RbzLocation.IsOn && startPoint.RbzLocation == RbzLocation.IsInSide)
                    {
                        RbzLineType = RbzLineType.InsideOrOutside;
                        return new[]
                        {
                            new RbzPointDirection(intersectionPoint,intersectionPoint.Point, layer, lineHandle)
                        };
                    }
                    // Otherwise the end that lies outside gives the direction, so the vector from
                    // the hit to that end points out of the room.
                    if (startPoint.RbzLocation == RbzLocation.IsOutSide)
                    {
                        RbzLineType = RbzLineType.Crossing;
                        return new[]
                        {
                            new RbzPointDirection(intersectionPoint, StartPoint.Point, layer, lineHandle),
                        };
                    }

                    if (endPoint.RbzLocation == RbzLocation.IsOutSide)
                    {
                        RbzLineType = RbzLineType.Crossing;
                        return new[]
                        {
                            new RbzPointDirection(intersectionPoint, EndPoint.Point, layer, lineHandle),
                        };
                    }
                    // Reached when neither end is outside and the ends are not one on and one
                    // inside, for example both ends on the boundary with a single hit.
                    RbzLineType = RbzLineType.Invalid;
                    return Enumerable.Empty<RbzPointDirection>();

                // The hits are sorted by distance from the start, so the nearer hit pairs with the
                // start and the farther hit with the end. For example, (-1,5)→(11,5) across a
                // 0..10 room hits (0,5) at distance 1 and (10,5) at distance 11, which gives the
                // out-vectors (-1,0) and (1,0).
                case 2:
                    var intersectionPoints = intersectPoints.Select(intersectionpoint => new
                    {
                        intersectionpoint,
                        distance = intersectionpoint.Point.DistanceTo(startPoint.Point)
                    }).OrderBy(i => i.distance).ToList();
                    // When both ends lie on the boundary, the hits equal the ends, so neither
                    // direction point has a direction.
                    if (startPoint.RbzLocation == RbzLocation.IsOn && endPoint.RbzLocation == RbzLocation.IsOn)
                    {
                        RbzLineType = RbzLineType.BothOn;
                    }
                    else
                    {
                        RbzLineType = RbzLineType.Throughout;
                    }
                    var intesectionPoint0 = intersectionPoints.First();
                    var intesectionPoint1 = intersectionPoints.Last();
                    return new[]
                    {
                        new RbzPointDirection(intesectionPoint0.intersectionpoint, startPoint.Point, layer, lineHandle),
                        new RbzPointDirection(intesectionPoint1.intersectionpoint, endPoint.Point, layer, lineHandle),
                    };
                // Three or more hits set Invalid and throw, which aborts the constructor and the
                // room that is building the line.
                default:
                    RbzLineType = RbzLineType.Invalid;
                    throw new System.Exception("Invalid Intersections Point Count");
            }
        }
        public override void RemoveFromDrawing(IDrawing cadDocument)
        {
            throw new System.NotSupportedException();
        }

        public override void DebugVisualize(IDrawing cadDocument)
        {
            var cadline = new CadLine(StartPoint.Point, EndPoint.Point)
            {
                Format = DebugVisualizeFormat, LayerID = "TalrovelTemporaryLayerId"
            };
            cadDocument.CadObjects.Add(cadline);
        }
    }
}
