/*
 * Extension methods for Teigha points: conversions to WPF, System.Drawing and VectorDraw types,
 * rounding and snapping, tolerant equality, string formats, and two values derived from point
 * arrays, a polygon normal and a centre point. The constant Toleranz of 0.001 is shared by IsEqual
 * and GetCenterPoint. AsCommandParameter and FromCommandParameter form a pair that writes and
 * reads "x;y;z" in invariant culture.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media.Media3D;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Teigha.Geometry;
using VectorDraw.Geometry;

namespace Talrovel.Core.CadApi.TeighaExtensions
{
    public static class Point3dExtensions
    {
        public const double Toleranz = 0.001;

        public static Point3D AsPoint3D(this Point3d point)
        {
            return new Point3D(point.X, point.Y, point.Z);
        }

        public static Point3d AsPoint3d(this Point3D point)
        {
            return new Point3d(point.X, point.Y, point.Z);
        }

        public static Point3d AsSwitchYZPoint3d(this Point3D point)
        {
            // Swaps Y and Z like SwapYZ below, but takes a WPF Point3D.
            return new Point3d(point.X, point.Z, point.Y);
        }

        public static Vector3d GetNormal(this Point3d[] polygon)
        {
            double maxLength = 0;
            Vector3d? normal = null;

            // Each consecutive triple is tried, without wrapping from the last point to the first,
            // and the longest cross product wins, so near-collinear triples lose. The result is
            // not normalised. Example: (0,0,0), (1,0,0), (1,1,0) give (0,0,−1).
            for (int i = 0; i < polygon.Length - 2; i++)
            {
                var current = polygon[i];
                var amendment = polygon[i + 1];
                var addition = polygon[i + 2];

                var cross = (addition - amendment).CrossProduct(amendment - current);
                if (cross.Length > maxLength)
                {
                    normal = cross;
                    maxLength = cross.Length;
                }
            }

            // Fewer than three points, or only collinear triples, leave normal null.
            if (normal == null)
                throw new ArgumentException("Der Normalenvektor des Polygons konnte nicht bestimmt werden.");

            return normal.Value;
        }

        public static Point3d RoundPoint3d(this Point3d point, int decimals = 3)
        {
            // Math.Round defaults to ties-to-even, so an exact tie goes to the even digit, for
            // example 2.5 becomes 2 with 0 decimals.
            return new Point3d(Math.Round(point.X, decimals), Math.Round(point.Y, decimals), Math.Round(point.Z, decimals));   
        }

        public static Point3d SwapYZ(this Point3d point)
        {
            double x1 = point.X;
            double y1 = point.Y;
            double z1 = point.Z;

            return new Point3d(x1, z1, y1);
        }

        /// <summary>
        /// prüft ob die Punkt gleich sind 
        /// </summary>
        public static bool IsEqual(this Point3d point, Point3d otherPoint)
        {
            // The comparison is strict, so points exactly 0.001 apart count as different.
            return point.DistanceTo(otherPoint) < Toleranz;
        }

        /// <summary>
        /// prüft ob die Punkt gleich sind 
        /// </summary>
        public static bool IsEqual(this Point3d point, Point3d otherPoint, double tolerance)
        {
            return point.DistanceTo(otherPoint) < tolerance;
        }

        public static string ToRoundedString(this Point3d point, int decimals = 3)
        {
            point = point.RoundPoint3d(decimals);
            var sb = new StringBuilder();
            // The result starts with a space, uses ";" separators and follows the current culture.
            // The format shows at most three decimals even if more are requested.
            sb.Append(string.Format(" ({0:0.###};{1:0.###};{2:0.###})", point.X, point.Y, point.Z)); 
            return sb.ToString();
        }

        /// <summary>
        /// Gibt den Punkt nur mit X und YWert zurück (ohne Z)
        /// </summary>
        public static Point2d GetPointXY(this Point3d point)
        {
            return new Point2d(point.X, point.Y);
        }

        /// <summary>
        /// Rundet den Punkt auf den angegebenen "Rasterabstand"
        /// </summary>
        public static Point3d RoundToRaster(this Point3d point, double raster = 0.1)
        {
            var pointArray = point.ToArray();

            for (int i = 0; i < pointArray.Length; i++)
            {
                // Snaps each coordinate to the nearest multiple of raster. For example, 1.26 with
                // 0.1 gives 13 × 0.1, about 1.3, and the product may carry binary rounding noise.
                pointArray[i] = raster * Math.Round(pointArray[i] / raster);
            }

            return new Point3d(pointArray);
        }

        public static System.Drawing.PointF AsPointF(this Point3d point3d)
        {
            return new System.Drawing.PointF((float)point3d.X, (float)point3d.Y);
        }

        public static Point3d ConvertTo2dPoint(this Point3d point)
        {
            return new Point3d(point.X, point.Y, 0.0);
        }

        public static string AsCommandParameter(this Point3d point)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0};{1};{2}", point.X, point.Y, point.Z);
        }

        public static Point3d FromCommandParameter(this string commandParameter)
        {
            // The text needs at least three ";"-separated parts. Fewer throw
            // IndexOutOfRangeException, extra parts are ignored, and text that cannot be parsed
            // throws FormatException.
            var splitt = commandParameter.Split(';');
            return new Point3d(Double.Parse(splitt[0], System.Globalization.CultureInfo.InvariantCulture),
                Double.Parse(splitt[1], System.Globalization.CultureInfo.InvariantCulture),
                Double.Parse(splitt[2], System.Globalization.CultureInfo.InvariantCulture));
        }

        public static Point3d GetCenterPoint(this Point3d[] points)
        {
            const double TOLERANCE = Point3dExtensions.Toleranz;
            // An empty array throws InvalidOperationException from First.
            var firstPoint = points.First();

            //Nur ein Punkt angegeben
            if (points.Length == 1)
            {
                return firstPoint;
            }
               

            //Nur 2 Punkte als Linie
            if (points.Length == 2)
            {
                return new LineSegment3d(firstPoint, points.Last()).MidPoint;
            }

            //Alle Punkte liegen normal zur X-Achse
            if (points.All(p => Math.Abs(p.X - firstPoint.X) < TOLERANCE))
            {
                // This branch runs when every X is within Toleranz of the first X. It is checked
                // before the Y case, so points that share both X and Y end up here. It returns the
                // bounding-box centre in Y and Z with X taken from the first point, for example
                // (5,0,0), (5,4,0), (5,4,2) give (5,2,1).
                var yMin = points.Min(p => p.Y);
                var yMax = points.Max(p => p.Y);
                var zMin = points.Min(p => p.Z);
                var zMax = points.Max(p => p.Z);

                return new Point3d(firstPoint.X, (yMax - yMin) / 2 + yMin, (zMax - zMin) / 2 + zMin);
            }

            //Alle Punkte liegen normal zur Y-Achse
            if (points.All(p => Math.Abs(p.Y - firstPoint.Y) < TOLERANCE))
            {
                var xMin = points.Min(p => p.X);
                var xMax = points.Max(p => p.X);
                var zMin = points.Min(p => p.Z);
                var zMax = points.Max(p => p.Z);

                return new Point3d((xMax - xMin) / 2 + xMin, firstPoint.Y, (zMax - zMin) / 2 + zMin);
            }

            //Alle übringen, z.b. auch vertikale Polylinien
            return new CadPolyLine(points).CenterPoint;

        }

        /// <summary>
        /// Converts from Teigha Point3d to VectorDraw gPoint.
        /// </summary>
        /// <param name="point3d">The Teigha point.</param>
        public static gPoint AsVdrawPoint(this Point3d point3d)
        {
            // Plain component copy with no change of units or axes.
            return new gPoint(point3d.X, point3d.Y, point3d.Z);
        }

        public static VectorDraw.Geometry.Vector AsVdrawVector(this Vector3d vec)
        {
            return new VectorDraw.Geometry.Vector(vec.X, vec.Y, vec.Z);
        }
    }
}
