/*
 * Extension methods that turn Teigha Point3d and Point2d values into System.Drawing and WPF
 * points, rectangles and arrays and back, setting Z to 0 where the source has only two dimensions
 * and dropping it where the target has two. The rectangle helpers compute midpoints. CenterTo
 * combines the WPF midpoint with the AsVector segment helper to move one rectangle onto the centre
 * of another.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.Exceptions;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.TeighaExtensions
{
    public static class ConversionsForWindows
    {
        
        /// <param name="point3d">Zu konvertierender Punkt</param>
        /// <returns>Konvertierter Punkt</returns>
        public static System.Drawing.Point AsPoint2D(this Point3d point3d)
        {
            try
            {
                // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.5 becomes
                // 2 and 3.5 becomes 4. Values outside the Int32 range throw OverflowException,
                // which is rethrown here with a message for the user.
                return new System.Drawing.Point(Convert.ToInt32(point3d.X), Convert.ToInt32(point3d.Y));
            }
            catch (OverflowException)
            {
                throw new InvalidUserOperationException($"Die Koordinate {point3d} liegt außerhalb des zulässigen Bereichs - ist die Zeichnung extrem weit vom Nullpunkt verschoben?", false);
            }

        }

        public static double[] AsArray(this Point3d point3d)
        {
            return new double[] { point3d.X, point3d.Y, point3d.Z };
        }

        public static Point3d AsPoint3d(this Point2d point2d)
        {
            return new Point3d(point2d.X, point2d.Y, 0.0);
        }

        public static Point2d AsPoint2d(this Point3d point3d)
        {
            return new Point2d(point3d.X, point3d.Y);
        }

        public static Point3d AsPoint(this System.Drawing.PointF pointF)
        {
            return new Point3d(pointF.X, pointF.Y, 0.0);
        }

        public static Point3d MidPoint(this Rect rect)
        {
            return new Point3d(rect.X + rect.Width/2, rect.Y + rect.Height/2, 0.0);
        }

        public static Point3d MidPoint(this RectangleF rect)
        {
            return new Point3d(rect.X + rect.Width / 2.0, rect.Y + rect.Height / 2.0, 0.0);
        }

        public static RectangleF AsRectF(this Rect rect)
        {
            return new RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
        }


        public static Rect AsRect(this RectangleF rect)
        {
            return new Rect(rect.X, rect.Y, rect.Width, rect.Height);
        }


        public static Rect CenterTo(this Rect rectToCenter, Rect rectCenter)
        {
            // Rect is a struct, so only the local copy is moved and returned, and the caller's
            // rectangle changes only if it assigns the result. Example: (0,0,2,2) has midpoint
            // (1,1) and target (10,10,4,4) has (12,12), so the offset (11,11) gives (11,11,2,2).
            var resultVector = new LineSegment3d(rectToCenter.MidPoint(), rectCenter.MidPoint()).AsVector();
            rectToCenter.Offset(resultVector.X, resultVector.Y);
            return rectToCenter;
        }
    }
}
