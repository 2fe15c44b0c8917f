/*
 * Provides planar geometry helpers over Teigha polyline curves, all working on their fit points.
 * They project a 3D polyline to XY, test for self-intersection, test point containment, find
 * orientation, centroid and length, and split a polyline into segments. Most 3D variants drop Z
 * and delegate to the 2D versions. Closure is treated per method: some wrap from the last point
 * back to the first, others check IsClosed so a repeated end point is not counted twice.
 */
using System.Collections.Generic;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.TeighaExtensions
{
    public static class PolyLineCurveExtensions
    {
        /// <summary>
        /// Drops Z from each fit point. The collection is presized to the point count.
        /// </summary>
        public static PolylineCurve2d ToPolylineCurve2d(this PolylineCurve3d polyline)
        {
            var curvPoints = new Point2dCollection(polyline.NumberOfFitPoints);

            for (int s = 0; s < polyline.NumberOfFitPoints; s++)
            {
                curvPoints.Add(new Point2d(polyline.FitPointAt(s).X, polyline.FitPointAt(s).Y));
            }

            return new PolylineCurve2d(curvPoints);
        }

        public static bool IsSimplePolygon(this PolylineCurve3d polyline, Tolerance tolerance)
        {
            return polyline.ToPolylineCurve2d().IsSimplePolygon(tolerance);
        }

        /// <summary>
        /// Compares every pair of edges. Adjacent edges fail only if the far end of the
        /// neighbouring edge lies back on the current one, which is a fold. Any other pair fails
        /// when IntersectionWithoutStartAndEndPoints reports a hit. Fewer than three vertices never
        /// count as a simple polygon.
        /// </summary>
        public static bool IsSimplePolygon(this PolylineCurve2d polyline, Tolerance tolerance)
        {

            // A closed curve repeats its first point at the end, so that duplicate is not counted.
            // Example: a closed square has five fit points and four vertices.
            int NbPoints = polyline.IsClosed(tolerance) ? polyline.NumberOfFitPoints - 1 : polyline.NumberOfFitPoints;

            if (NbPoints < 3)
                return false;

            for (int i = 0; i < NbPoints; i++)
            {
                // The index wraps to 0 after the last vertex, so the closing edge is tested too.
                int j = (i >= NbPoints - 1) ? 0 : (i + 1);

                using (var tempLine0 = new LineSegment2d(polyline.FitPointAt(i), polyline.FitPointAt(j)))
                {
                    // Only edges after edge i are compared with it, so each pair is checked once.
                    for (int indSeg = j; indSeg < NbPoints; ++indSeg)
                    {
                        int nextIndSeg = (indSeg >= NbPoints - 1) ? 0 : (indSeg + 1);

                        if (indSeg == j)
                        {
                            if (!tempLine0.IsOn(polyline.FitPointAt(nextIndSeg), tolerance))
                                continue;
                            else return false;
                        }

                        if (nextIndSeg == i)
                        {
                            if (!tempLine0.IsOn(polyline.FitPointAt(indSeg), tolerance))
                                continue;
                            else return false;
                        }

                        using (var tempLine1 = new LineSegment2d(polyline.FitPointAt(indSeg), polyline.FitPointAt(nextIndSeg)))
                        {
                            var result = LineSegmentExtensions.IntersectionWithoutStartAndEndPoints(tempLine0, tempLine1, tolerance);

                            if (result) return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Uses ray casting: it counts how many polygon edges cross a horizontal ray from the point
        /// toward +X, and an odd count means inside. With an even count the point still counts as
        /// inside when it lies on an edge within tolerance. Only X and Y of the point are used.
        /// </summary>
        public static bool IsPointInside(this PolylineCurve3d polyline, Point3d point, Tolerance tolerance)
        {
            Point2d[] aVertices;

            if (polyline.IsClosed())
            {
                aVertices = new Point2d[polyline.NumberOfFitPoints];
                for (int i = 0; i < polyline.NumberOfFitPoints; i++)
                {
                    aVertices[i] = new Point2d(polyline.FitPointAt(i).X, polyline.FitPointAt(i).Y);
                }
            }
            else
            {
                // An open polyline gets its first point appended so the closing edge takes part.
                aVertices = new Point2d[polyline.NumberOfFitPoints + 1];
                for (int i = 0; i < polyline.NumberOfFitPoints; i++)
                {
                    aVertices[i] = new Point2d(polyline.FitPointAt(i).X, polyline.FitPointAt(i).Y);
                }

                aVertices[polyline.NumberOfFitPoints] = new Point2d(polyline.FitPointAt(0).X, polyline.FitPointAt(0).Y);
            }

            int num = 0;

            for (int i = 0; i < aVertices.Length - 1; i++)
            {
                // The half-open test, <= at one end and > at the other, counts a vertex lying
                // exactly at the point's height once rather than twice.
                if (((aVertices[i].Y <= point.Y) && (aVertices[i + 1].Y > point.Y))
                    || ((aVertices[i].Y > point.Y) && (aVertices[i + 1].Y <= point.Y)))
                {
                    // u is the fraction along the edge at the point's height. Example: edge
                    // (0,0)-(4,2) and point (1,1) give u = 0.5 and crossing X = 2, which lies
                    // right of 1, so the edge counts.
                    double u = (point.Y - aVertices[i].Y) / (aVertices[i + 1].Y - aVertices[i].Y);
                    if (point.X < aVertices[i].X + u * (aVertices[i + 1].X - aVertices[i].X))
                    {
                        num++;
                    }
                }
            }

            if ((num % 2) == 1)
            {
                return true;
            }
            else
            {
                Point2d pointInPlane = new Point2d(point.X, point.Y);
                for (int i = 0; i < aVertices.Length; i++)
                {
                    if (new LineSegment2d(aVertices[i], aVertices[(i + 1 < aVertices.Length) ? i + 1 : 0]).IsOn(pointInPlane, tolerance))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public static bool IsImUhrzeigersinn(this PolylineCurve3d polyline)
        {
            return polyline.ToPolylineCurve2d().IsImUhrzeigersinn();
        }

        /// <summary>
        /// Sums the cross products of fan triangles from the first fit point, giving twice the
        /// signed area; a negative sum means clockwise. Example: (0,0),(0,1),(1,1),(1,0) gives -1,
        /// -1 and 0, a total of -2, so the result is true.
        /// </summary>
        public static bool IsImUhrzeigersinn(this PolylineCurve2d polyline)
        {
            double area = 0.0;
            Point2d p0 = polyline.FitPointAt(0);

            for (int i = 1; i <= polyline.NumberOfFitPoints - 1; i++)
            {
                var p1 = polyline.FitPointAt(i);

                Point2d ptn;
                // At the last point the fan closes back to p0, which yields a zero-area term.
                if (i == polyline.NumberOfFitPoints - 1)
                {
                    ptn = polyline.FitPointAt(0);
                }
                else
                {
                    ptn = polyline.FitPointAt(i + 1);
                }

                Vector2d v = p1 - p0;
                Vector2d w = ptn - p0;
                Vector3d z = new Vector3d(v.X, v.Y, 0).CrossProduct(new Vector3d(w.X, w.Y, 0));
                area += z.Z;
            }

            return area < 0.0;
        }

        /// <summary>
        /// X and Y come from the 2D centroid, while Z is the plain mean of the fit points' Z
        /// values.
        /// </summary>
        public static Point3d GetCenterpoint(this PolylineCurve3d polyline)
        {
            Point2d pt = polyline.ToPolylineCurve2d().GetCenterpoint();
            double z0 = 0d;

            for (int i = 0; i < polyline.NumberOfFitPoints; i++)
            {
                z0 += polyline.FitPointAt(i).Z;
            }

            return new Point3d(pt.X, pt.Y, z0 / polyline.NumberOfFitPoints);
        }

        /// <summary>
        /// Splits each edge's region into a triangle and a rectangle, weights their reference
        /// points by signed area, and divides the sum by the total area.
        /// </summary>
        public static Point2d GetCenterpoint(this PolylineCurve2d polyline)
        {
            double areacount = 0d;
            Point2d pt = new Point2d();

            for (int i = 0; i < polyline.NumberOfFitPoints; i++)
            {
                int j = (i + 1 >= polyline.NumberOfFitPoints) ? 0 : (i + 1);
                // The factors 2/3 and 1/3 place pi at the centroid of the triangle above the rectangle.
                var pi = new Point2d(polyline.FitPointAt(i).X + (2d / 3d) * (polyline.FitPointAt(j).X - polyline.FitPointAt(i).X), polyline.FitPointAt(i).Y + (1d / 3d) * (polyline.FitPointAt(j).Y - polyline.FitPointAt(i).Y));
                double nhi = 0.5 * (polyline.FitPointAt(j).Y - polyline.FitPointAt(i).Y) * (polyline.FitPointAt(j).X - polyline.FitPointAt(i).X);
                var ptmid = new Point2d(0.5 * (polyline.FitPointAt(i).X + polyline.FitPointAt(j).X), 0.5 * (polyline.FitPointAt(i).Y));
                double nmid = polyline.FitPointAt(i).Y * (polyline.FitPointAt(j).X - polyline.FitPointAt(i).X);
                pt = new Point2d(pt.X + pi.X * nhi + ptmid.X * nmid, pt.Y + pi.Y * nhi + ptmid.Y * nmid);
                areacount += nhi + nmid;
            }

            // A total area of zero, as for collinear points, would divide by zero, so the plain
            // mean of the fit points is used instead.
            if (areacount != 0d)
            {
                pt /= areacount;
            }
            else
            {
                pt = new Point2d();
                for (int i = 0; i < polyline.NumberOfFitPoints; i++)
                {
                    pt += polyline.FitPointAt(i).GetAsVector();
                }
                pt /= (double)polyline.NumberOfFitPoints;
            }

            return pt;
        }

        /// <summary>
        /// Sums the distances between consecutive fit points, reusing one LineSegment3d reset with
        /// Set for each pair. No segment back to the first point is added.
        /// </summary>
        public static double Length(this PolylineCurve3d polyCurve)
        {
            Point3d pt0;
            Point3d pt1 = new Point3d();

            double totalLen = 0.0;
            var lseg = new LineSegment3d();

            for (int k = 0; k < polyCurve.NumberOfFitPoints; k++)
            {
                pt0 = polyCurve.FitPointAt(k);
                if (k > 0)
                {
                    lseg.Set(pt0, pt1);
                    totalLen += lseg.Length;
                }
                pt1 = pt0;
            }

            return totalLen;
        }

        /// <summary>
        /// Yields the edges in order, then one more segment from the first to the last point. For a
        /// curve whose last point repeats the first, that final segment has zero length.
        /// </summary>
        public static IEnumerable<LineSegment3d> AsLineSegments(this PolylineCurve3d polyLine)
        {
            for (int i = 1; i < polyLine.NumberOfFitPoints; i++)
            {
                yield return new LineSegment3d(polyLine.FitPointAt(i - 1), polyLine.FitPointAt(i));
            }
            yield return new LineSegment3d(polyLine.FitPointAt(0), polyLine.FitPointAt(polyLine.NumberOfFitPoints - 1));
        }
    }
}
