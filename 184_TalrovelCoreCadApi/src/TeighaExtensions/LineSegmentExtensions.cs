/*
 * Helpers on Teigha 2D and 3D line segments: first-intersection lookups, endpoint swapping, ray
 * and collinearity tests, and distance and closest-point queries. Several of them lift 2D segments
 * to Z = 0 and keep X and Y of the 3D result. The closest-point search projects onto the unbounded
 * line and then clamps to the segment.
 */
using System;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.TeighaExtensions
{
    public static class LineSegmentExtensions
    {
        public static Point2d? GetIntersectionWith(this LineSegment2d thisLine, LinearEntity2d line)
        {
            // Only the first point that IntersectWith reports is returned, and null stands for no
            // intersection.
            var result = thisLine.IntersectWith(line);
            if (result == null || result.Length == 0)
                return null;

            return result[0];
        }

        public static Point3d? GetVirtualIntersectionWith(this LineSegment3d thisLine, LineSegment3d line)
        {
            // Both segments are extended to unbounded lines, so the point may lie outside either
            // segment, and parallel or skew lines give null. The temporary lines are disposed by
            // the using blocks.
            using (var thisLin = new Line3d(thisLine.StartPoint, thisLine.EndPoint))
            {
                using (var lin = new Line3d(line.StartPoint, line.EndPoint))
                {
                    var result = thisLin.IntersectWith(lin);
                    if (result == null || result.Length == 0)
                        return null;

                    return result[0];
                }
            }
        }


        public static Vector3d AsVector(this LineSegment3d thisLine)
        {
            return thisLine.Direction * thisLine.Length;
        }

        public static void SwapStartEndpoint(this LineSegment2d line)
        {
            // Set changes this segment object itself, so every holder of the reference sees the
            // swapped ends.
            line.Set(line.EndPoint, line.StartPoint);
        }

        public static void SwapStartEndpoint(this LineSegment3d line)
        {
            line.Set(line.EndPoint, line.StartPoint);
        }

        public static bool IntersectionWithoutStartAndEndPoints(this LineSegment2d thisLine, LineSegment2d line, Tolerance tolerance)
        {
            // Returns true only when an intersection exists and it matches none of the four
            // endpoints within tolerance. Touching at an end or forming a T-junction therefore
            // counts as false.
            var result = thisLine.GetIntersectionWith(line);
            if (result == null) 
                return false;
            if (result.Value.IsEqualTo(thisLine.StartPoint, tolerance))
                return false;
            if (result.Value.IsEqualTo(thisLine.EndPoint, tolerance))
                return false;
            if (result.Value.IsEqualTo(line.StartPoint, tolerance))
                return false;
            if (result.Value.IsEqualTo(line.EndPoint, tolerance))
                return false;
            return true;

        }

        public static bool IsOnStrahl(this LineSegment2d line, Point2d point)
        {
            //Prüfen ob der Punkt auf der Linie liegt
            if (!line.GetLine().IsOn(point))
                return false;

            //Vektor vom Strahlenanfang zum Punkt
            var vecEndpointPoitn = point - line.StartPoint;

            // A point within 0.001 of the start is accepted directly, because its angle to the
            // direction would not be meaningful.
            if (vecEndpointPoitn.Length < 0.001)
                return true;

            // Points behind the start also pass the line test but give an angle near π. Example:
            // with start (0,0) and end (1,0), the point (5,0) gives angle 0 and true, while (−2,0)
            // gives π and false.
            return Math.Abs(vecEndpointPoitn.GetAngleTo(line.Direction)) < 0.01;
        }


        public static double GetDistanceTo_(this LineSegment2d line, Point2d point)
        {
            // Unlike the Line2d version, this measures to the bounded segment and not to the
            // unbounded line.
            return new LineSegment3d(new Point3d(line.StartPoint.X, line.StartPoint.Y, 0), new Point3d(line.EndPoint.X, line.EndPoint.Y, 0)).GetDistanceTo(new Point3d(point.X, point.Y, 0));
        }
        
        public static bool IsCollinearTo_(this LineSegment3d lineSeg1, LineSegment3d lineSeg2, Tolerance tolerance)
        {
            //Collinear bei Teigha ist schlechter Witz, kommt des öfteren mal false zurück obwohls true sein sollte
            //Deshalb Garantie Lösung für kollineare Geraden

            //Line Länge 1
            var lineSeg1Length = (lineSeg1.EndPoint - lineSeg1.StartPoint).Length;
            //Line Länge 2
            var lineSeg2Length = (lineSeg2.EndPoint - lineSeg2.StartPoint).Length;

            //Prüfen ob eine Linie die Länge 0 hat, wenn ja, dann nicht kollinear
            if (lineSeg1Length == 0 || lineSeg2Length == 0)
                return false;
			


			// The unbounded line through the longer segment is the reference, and both endpoints
			// of the shorter segment must lie on it within tolerance. Equal lengths take the else
			// branch.
			if (lineSeg1Length > lineSeg2Length)
			{
				var line = new Line3d(lineSeg1.StartPoint, lineSeg1.EndPoint);
				return line.IsOn(lineSeg2.StartPoint, tolerance) && line.IsOn(lineSeg2.EndPoint, tolerance);
			}
			else
			{
				var line = new Line3d(lineSeg2.StartPoint, lineSeg2.EndPoint);
				return line.IsOn(lineSeg1.StartPoint, tolerance) && line.IsOn(lineSeg1.EndPoint, tolerance);
			}
        }

		public static bool IsCollinearTo_(this LineSegment3d lineSeg1, LineSegment3d lineSeg2)
		{
			return lineSeg1.IsCollinearTo_(lineSeg2, new Tolerance(0.001, 0.001));
		}

        public static Point2d GetClosestPointTo_(this LineSegment2d line, Point2d point)
        {
            var result = new LineSegment3d(new Point3d(line.StartPoint.X, line.StartPoint.Y, 0), new Point3d(line.EndPoint.X, line.EndPoint.Y, 0)).GetClosestPointTo_(new Point3d(point.X, point.Y, 0));
            return new Point2d(result.X, result.Y);
        }

        public static Point3d GetClosestPointTo_(this LineSegment3d line , Point3d point)
        {
            Point3d actualPoint = line.GetLine().GetClosestPointTo_(point);

            // If the projection falls outside the segment, the nearer endpoint is returned, and
            // EndPoint wins a tie. Example: for segment (0,0,0)–(1,0,0) and point (3,1,0), the
            // projection (3,0,0) is off the segment, and the distances √10 to the start and √5 to
            // the end select EndPoint.
            if (line.IsOn(actualPoint))
                return actualPoint;
            else if ((line.StartPoint - point).Length < (line.EndPoint - point).Length)
                return line.StartPoint;
            else
                return line.EndPoint;
        }
    }
}
