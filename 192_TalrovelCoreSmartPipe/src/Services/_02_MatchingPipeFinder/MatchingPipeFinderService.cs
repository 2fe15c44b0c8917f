/*
 * Picks the nearest pipe on the same layer as a connection point, in one of two ways.
 * TryFindMatchingPipe projects the connection onto each pipe. It keeps projections that land on
 * the segment, are not too short, are not vertical and are within the optional radius.
 * TryFindMatchingPipeWithAnbindungsDirection keeps pipes that run across the connection's
 * direction and measures to where they cross the vertical plane through that direction. Both
 * return the candidate with the smallest distance, or null when none qualifies; the service holds
 * only fixed tolerances.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.SmartPipe.Model;
using Teigha.Geometry;

namespace Talrovel.Core.SmartPipe.Services._02_MatchingPipeFinder
{
    internal class MatchingPipeFinderService
    {
        /// <summary>
        /// Only TryFindMatchingPipe applies this limit. A connection within 0.01 of its projection
        /// is not matched there; the direction-based method has no such limit.
        /// </summary>
        private const double MinimalPipeLengthInMeter = 0.01;
        /// <summary>
        /// Pairs a candidate pipe with the point where the connection meets it and the length of
        /// that connecting line; the length is used only to sort candidates.
        /// </summary>
        internal class IntersectionAndDistance
        {
            public IntersectionAndDistance(double distance, Point3d intersection, SpPipe pipe)

            {
                Distance = distance;
                Intersection = intersection;
                Pipe = pipe;
            }

            public double Distance { get; }
            public Point3d Intersection { get; }
            public SpPipe Pipe { get; }
        }

        /// <summary>
        /// Tests whether a pipe runs along the horizontal axis perpendicular to the connection
        /// direction.
        /// </summary>
        private readonly Tolerance _paralellTolerance = new Tolerance(0.03, 0.03);
        /// <summary>
        /// How far a projected point may be from the pipe segment and still count as lying on it.
        /// </summary>
        private readonly Tolerance _pointEqualTolerance = new Tolerance(0.001, 0.001);
        /// <summary>
        /// Used to reject connecting lines that run nearly along Z.
        /// </summary>
        private readonly Tolerance _zAxisTolerance = new Tolerance(0.01, 0.01);

        public SpPipe TryFindMatchingPipe(
            SpConnection connection,
            IEnumerable<SpPipe> availablePipes, double? matchingLineSearchRadius)
        {
            var resultList = new List<IntersectionAndDistance>();

            // Only its direction matters; it is the reference for the vertical-line test below.
            var zAxsis = new LineSegment3d(Point3d.Origin, Vector3d.ZAxis);

            foreach (var pipe in availablePipes)
            {
                if (pipe.LayerId != connection.LayerId)
                {
                    continue;
                }

                var pipeLineSegment = new LineSegment3d(pipe.StartPoint, pipe.EndPoint);

                // Projects onto the infinite line, so the foot may lie past either end. Example:
                // pipe (0,0,0)-(5,0,0) and connection (7,1,0) give (7,0,0), which is off the
                // segment, so the pipe is skipped.
                var pointOnCurveToTest = new Line3d(pipe.StartPoint, pipe.EndPoint).GetClosestPointTo(connection.Position);
                if (pointOnCurveToTest == null)
                {
                    continue;
                }

                var pointToTest = pointOnCurveToTest.Point;
          

                if (!pipeLineSegment.IsOn(pointToTest, _pointEqualTolerance))
                {
                    continue;
                }

             

                var resultLine = new LineSegment3d(connection.Position, pointToTest);

                if (resultLine.Length < MinimalPipeLengthInMeter) //avoid "Schnittpunkt im Endpunkt"
                {
                    continue;
                }

                // Example: connection (2,0,3) above a pipe along X at z=0 projects to (2,0,0). The
                // connecting line is vertical, so this pipe is skipped.
                if (resultLine.IsParallelTo(zAxsis, _zAxisTolerance)) //avoid vertical connection lines
                {
                    continue;
                }

                // A null radius means no distance limit. Example: connection (2,1,0) and pipe
                // (0,0,0)-(5,0,0) give distance 1, which is rejected when the radius is 0.5.
                if (matchingLineSearchRadius.HasValue && resultLine.Length > matchingLineSearchRadius.Value)
                {
                    continue;
                }

                resultList.Add(new IntersectionAndDistance(resultLine.Length, pointToTest, pipe));
            }

            if (!resultList.Any())
            {
                return null;
            }

            // OrderBy is stable, so when distances are equal the pipe that came first in
            // availablePipes wins.
            var lineClosestToConnection = resultList.OrderBy(d => d.Distance).First();

            return lineClosestToConnection.Pipe;
        }

        public SpPipe TryFindMatchingPipeWithAnbindungsDirection(
            SpConnection connection,
            IEnumerable<SpPipe> availablePipes, double? matchingLineSearchRadius)
        {
            var connectionDirection = connection.AnbindungsDirection;
            var tmpZAxsis = Vector3d.ZAxis;

            // direction × Z is horizontal and perpendicular to the connection direction; for
            // direction (1,0,0) it is (0,-1,0).
            var tmpYAxis = connectionDirection.CrossProduct(tmpZAxsis);

            // This plane passes through the connection and is spanned by its direction and Z. Its
            // normal lies along tmpYAxis, so a pipe parallel to tmpYAxis crosses it at a single
            // point.
            var plane = new Plane(connection.Position, connectionDirection, tmpZAxsis);

            var resultList = new List<IntersectionAndDistance>();

            foreach (var pipe in availablePipes)
            {
                if (pipe.LayerId != connection.LayerId)
                {
                    continue;
                }

                var pipeLineSegment = new LineSegment3d(pipe.StartPoint, pipe.EndPoint);

               
                //both directions are paralell 
                if (!pipeLineSegment.Direction.IsParallelTo(tmpYAxis, _paralellTolerance))
                {
                    // Pipes not along tmpYAxis within 0.03 are dropped before any intersection is
                    // computed.
                    continue;
                }

                var intersections = plane.IntersectWith(pipeLineSegment);

                // A segment that ends before reaching the plane yields no point.
                if (intersections == null || intersections.Length < 1)
                {
                    continue;
                }

                var intersection = intersections[0];

                var resultLine = new LineSegment3d(connection.Position, intersection);

                // The distance runs from the connection to the crossing point, not to the nearest
                // point of the pipe.
                if (matchingLineSearchRadius.HasValue && resultLine.Length > matchingLineSearchRadius.Value)
                {
                    continue;
                }

               
                resultList.Add(new IntersectionAndDistance(resultLine.Length, intersection, pipe));
            }

            if (!resultList.Any())
            {
                return null;
            }

            var lineClosestToConnection = resultList.OrderBy(d => d.Distance).First();

            return lineClosestToConnection.Pipe;
        }
    }
}
