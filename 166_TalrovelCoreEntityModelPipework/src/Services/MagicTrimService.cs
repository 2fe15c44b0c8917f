/*
 * Trims a selected pipe line back to the nearest crossing pipe lines on either side of a clicked
 * point. Trim projects the click onto the line and splits it there into a half toward the start
 * and a half toward the end. For each half it calls FindNearestIntersectionPoint, which uses
 * GetNearestIntersectionPoint on every candidate line to find the crossing closest to the
 * projected point. Candidates are other pipe segment entities on the same layer. When a crossing
 * is found, the original line is erased and CreateSaveCadLine rebuilds the kept outer pieces with
 * the original layer and extended data.
 */
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Teigha.Geometry;
using System.Linq;

namespace Talrovel.Core.EntityModel.Pipework.Services
{
    /// <summary>
    /// Holds no state apart from a constant, so one instance can serve any number of trims.
    /// </summary>
    public class MagicTrimService
    {
        //------------------------------------------------
        // Felder
        //------------------------------------------------
        private const double Tolerance = 1.0 / 1000;

        //------------------------------------------------
        // Öffentliche Methoden
        //------------------------------------------------
        public void Trim(IDrawing drawing, RohrsegmentEntity selectedRohrsegmentEntity, Point3d? clickPoint)
        {
            if (clickPoint == null)
                return;

            var selectedCadLine = selectedRohrsegmentEntity.GetCadObject() as CadLine;
            if (selectedCadLine == null)
                return;

            var lineSegmentToCheck = selectedCadLine.LineSegment3d;

            // Example: for a line from (0,0,0) to (10,0,0) with lines crossing at x=2, 7 and 8, a
            // click over x=5 gives trim points x=2 and x=7. The line is replaced by pieces 2..0
            // and 7..10, which removes the stretch from 2 to 7.
            var pointToCheckNearest = lineSegmentToCheck.GetClosestPointTo_(clickPoint.Value);
            var firstLineSegment = new LineSegment3d(pointToCheckNearest, lineSegmentToCheck.StartPoint);
            var secondLineSegment = new LineSegment3d(pointToCheckNearest, lineSegmentToCheck.EndPoint);

            Point3d? firstTrimPoint = null;
            Point3d? secondTrimPoint = null;

            // Comparing handles keeps the selected line from trimming itself.
            var otherRohrsegmentEntities = drawing
                .GetEntityRepository()
                .GetEntities<RohrsegmentEntity>(null, selectedCadLine.LayerID)
                .Where(r => r.Handle != selectedCadLine.Handle)
                .ToArray();

            if (firstLineSegment.Length > Tolerance)
                firstTrimPoint = FindNearestIntersectionPoint(otherRohrsegmentEntities, pointToCheckNearest, firstLineSegment);

            if (secondLineSegment.Length > Tolerance)
                secondTrimPoint = FindNearestIntersectionPoint(otherRohrsegmentEntities, pointToCheckNearest, secondLineSegment);

            // Nothing is erased unless at least one side found a crossing.
            if (firstTrimPoint == null && secondTrimPoint == null)
                return;

            drawing.CadObjects.Erase(selectedCadLine);

            // When only one side found a crossing, nothing is rebuilt on the other side, so that
            // whole side from the click to its end is removed.
            if (firstTrimPoint != null)
                CreateSaveCadLine(drawing, firstTrimPoint.Value, selectedCadLine.StartPoint, selectedCadLine);

            if (secondTrimPoint != null)
                CreateSaveCadLine(drawing, secondTrimPoint.Value, selectedCadLine.EndPoint, selectedCadLine);
        }

        /// <summary>
        /// Keeps the crossing closest to the projected click point over all candidates and returns
        /// null when none crosses this half. On equal distances the earlier candidate wins, because
        /// the comparison is strict.
        /// </summary>
        private Point3d? FindNearestIntersectionPoint(RohrsegmentEntity[] rohrsegmentEntities, Point3d clickPoint, LineSegment3d lineSegmentToCheck)
        {
            Point3d? nearestPoint = null;
            double? nearestPointDistance = null;

            foreach (var rohrsegmentEntity in rohrsegmentEntities)
            {
                var cadLine = rohrsegmentEntity.GetCadObject() as CadLine;
                if (cadLine == null)
                    continue;

                var lineSegmentToSearch = cadLine.LineSegment3d;

                var tmpPoint = GetNearestIntersectionPoint(lineSegmentToCheck, lineSegmentToSearch, clickPoint);

                if (tmpPoint != null)
                {
                    if (nearestPointDistance == null)
                    {
                        nearestPoint = tmpPoint;
                        nearestPointDistance = System.Math.Abs((clickPoint - tmpPoint.Value).Length);
                    }
                    else
                    {
                        var tmpDistance = System.Math.Abs((clickPoint - tmpPoint.Value).Length);
                        if (tmpDistance < nearestPointDistance)
                        {
                            nearestPointDistance = tmpDistance;
                            nearestPoint = tmpPoint;
                        }
                    }
                }
            }

            return nearestPoint;
        }

        private Point3d? GetNearestIntersectionPoint(LineSegment3d lineSegmentToCheck, LineSegment3d otherLineSegment, Point3d pointToCheckNearest)
        {
            Point3d? nearestPoint = null;
            double? nearestPointDistance = null;

            // A null result means the segments do not cross; otherwise the closest of the returned
            // points is chosen.
            var intersectionPoints = lineSegmentToCheck.IntersectWith(otherLineSegment);
            if (intersectionPoints == null)
                return nearestPoint;

            foreach (var p in intersectionPoints)
            {
                if (nearestPointDistance == null)
                {
                    nearestPointDistance = System.Math.Abs((p - pointToCheckNearest).Length);
                    nearestPoint = p;
                }
                else
                {
                    var tmpDistance = System.Math.Abs((p - pointToCheckNearest).Length);
                    if (tmpDistance < nearestPointDistance)
                    {
                        nearestPointDistance = tmpDistance;
                        nearestPoint = p;
                    }
                }
            }

            return nearestPoint;
        }

        private void CreateSaveCadLine(IDrawing drawing, Point3d startPoint, Point3d endPoint, CadLine selectedLine)
        {
            var newCadLine = new CadLine(startPoint, endPoint)
            {
                LayerID = selectedLine.LayerID,
            };

            // A crossing exactly at the original end point yields a zero-length piece, which is
            // dropped rather than added.
            if (newCadLine.IsZeroLength())
                return;

            newCadLine.AssignXData(selectedLine);
            drawing.CadObjects.Add(newCadLine);
        }
    }
}
