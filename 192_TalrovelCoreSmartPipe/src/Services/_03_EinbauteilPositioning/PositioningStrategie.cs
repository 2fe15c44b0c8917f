/*
 * Base for the positioning strategies. Each subclass implements TryGetEinbauteilPositioningResult
 * and returns null to decline. Subclasses can use two shared checks against the matching pipe
 * segment, both with a fixed 0.001 tolerance.
 */
using Talrovel.Core.SmartPipe.Model.Provider;
using Teigha.Geometry;


namespace Talrovel.Core.SmartPipe.Services._03_EinbauteilPositioning
{
    internal abstract class PositioningStrategie
    {
        private const double PointEqualTolerance = 0.001;

        private readonly Tolerance _pointEqualTolerance = new Tolerance(PointEqualTolerance, PointEqualTolerance);

        public abstract EinbauteilPositioningResult TryGetEinbauteilPositioningResult();

        /// <summary>
        /// Returns true for a null point. Otherwise the foot of the point on the infinite line must
        /// lie on the segment: for segment (0,0,0)-(5,0,0), point (2,1,0) passes and (6,1,0) fails.
        /// </summary>
        protected bool IsPerpendicularOnLine(Point3d? anschlussPoint, LineSegment3d matchingLineSegment)
        {
            if (!anschlussPoint.HasValue)
            {
                return true;
            }

            var lineToTest = new Line3d(matchingLineSegment.StartPoint, matchingLineSegment.EndPoint);
            var pointClosestToLine = lineToTest.GetClosestPointTo(anschlussPoint.Value);

            if (pointClosestToLine == null)
            {
                return false;
            }

            var point = pointClosestToLine.Point;
            if (!matchingLineSegment.IsOn(point, _pointEqualTolerance))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares X only. Example: start X 2.0 and position 2.0005 differ by 0.0005, which is
        /// under 0.001, so the result is true.
        /// </summary>
        protected bool IsXPositionOnMatchingLineEndOrStartPoint(double xPosition, LineSegment3d matchingLineSegment)
        {
            if (System.Math.Abs(matchingLineSegment.StartPoint.X - xPosition) < PointEqualTolerance ||
                System.Math.Abs(matchingLineSegment.EndPoint.X - xPosition) < PointEqualTolerance)
            {
                return true;
            }

            return false;
        }
    }
}
