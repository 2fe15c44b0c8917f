/*
 * Turns a selection's bounding box into two corner points of a zoom window around it.
 * TryGetZoomPoints can derive the zoom factor from how small the selection is relative to all
 * entities. ZoomToBoundingBox then widens an empty box to a minimum size, and AdjustZoomArea
 * enlarges the box about its centre. The only state is the drawing scale, applied to the
 * all-entities box and to the minimum box.
 */
using System;
using VectorDraw.Geometry;

namespace Talrovel.Core.CadCtrl
{
    public class ZoomService
    {
        private readonly double _drawingScale;

        private const double Minimalzoom = 0.000001;

        public ZoomService(double drawingScale = 1)
        {
            _drawingScale = drawingScale;
        }

        public Tuple<gPoint, gPoint> TryGetZoomPoints(Box boundingBox, double zoomFactor = 1, double minFactor = 0,
            Box boundingBoxAllEntities = null)
        {
            if (!boundingBox.IsEmpty && boundingBoxAllEntities != null && !boundingBoxAllEntities.IsEmpty)
            {
                var scaledBoundingBoxAll = boundingBoxAllEntities.MultiplyBy(_drawingScale);
                if (!scaledBoundingBoxAll.IsEmpty)
                {
                    // A zero-width or zero-height all-entities box gives a ratio of 0 for that
                    // axis instead of dividing by zero.
                    var xRatio = scaledBoundingBoxAll.Width > 0 ? boundingBox.Width / scaledBoundingBoxAll.Width : 0.0;
                    var yRatio = scaledBoundingBoxAll.Height > 0
                        ? boundingBox.Height / scaledBoundingBoxAll.Height
                        : 0.0;
                    var ratio = Math.Max(xRatio, yRatio);
                    if (ratio > 0 && ratio <= 1.0)
                    {
                        // Smaller selections zoom out further, by the square root of the inverse
                        // ratio, clamped to 1.1–15. Example: a 10-wide selection in a 1000-wide
                        // model gives ratio 0.01 and sqrt(1/0.01) = 10; ratio 0.5 gives about
                        // 1.41; ratio 1 gives 1, raised to 1.1. A ratio of 0 or above 1 leaves the
                        // caller's factor unchanged.
                        var proposedZoomFactor = Math.Sqrt(zoomFactor * 1 / ratio);
                        zoomFactor = Math.Min(15, Math.Max(proposedZoomFactor, 1.1));
                    }
                }
            }

            return ZoomToBoundingBox(boundingBox, zoomFactor, minFactor);
        }

        private Tuple<gPoint, gPoint> ZoomToBoundingBox(Box boundingBox, double zoomFactor, double minFactor)
        {
            // A box at the origin with no size is treated as no selection and yields null, so
            // callers must handle a null result.
            if (boundingBox.Left == 0 &&
                boundingBox.Top == 0 &&
                boundingBox.Width == 0 &&
                boundingBox.Height == 0)
            {
                return null;
            }

            // Keeps the minimum size strictly positive, so a point selection still gives a window
            // of at least 0.000001 units.
            if (minFactor < Minimalzoom)
                minFactor = Minimalzoom;

            // An empty box is replaced by a square of side minFactor around its midpoint,
            // multiplied by the drawing scale.
            if (boundingBox.IsEmpty)
            {
                var centerPoint = boundingBox.MidPoint;
                boundingBox = CreateBox(centerPoint, minFactor, minFactor).MultiplyBy(_drawingScale);
            }

            // Both points are read before the using block disposes the collection.
            using (var pts = AdjustZoomArea(boundingBox.Min, boundingBox.Max, zoomFactor, minFactor))
            {
                return new Tuple<gPoint, gPoint>(pts[0], pts[1]);
            }
        }

        /// <summary>
        /// Half of the width and height goes to x and y only, so the centre's z is kept on both
        /// corners.
        /// </summary>
        public Box CreateBox(gPoint centerPoint, double width, double height)
        {
            var halfSize = new gPoint(width * 0.5, height * 0.5);
            var minPoint = centerPoint - halfSize;
            var maxPoint = centerPoint + halfSize;
            return new Box(minPoint, maxPoint);
        }

        private gPoints AdjustZoomArea(gPoint minPointInWorldCoordinate, gPoint maxPointInWorldCoordinate,
            double zoomFactor, double minFactor)
        {
            gPoint centerPoint = new Box(minPointInWorldCoordinate, maxPointInWorldCoordinate).MidPoint;
            // Diagonal from the min to the max corner, held to at least minFactor. Half of it
            // scales the centre-to-corner directions, and zoomFactor then enlarges them about the
            // centre.
            double distanceFromCenterToCorner = new linesegment(minPointInWorldCoordinate, maxPointInWorldCoordinate).length;
            if (distanceFromCenterToCorner < minFactor)
                distanceFromCenterToCorner = minFactor;
            double distanceFromCenterToSide = distanceFromCenterToCorner * 0.5;
            Vector vectorCenterToDLMin = new Vector(centerPoint, minPointInWorldCoordinate) * distanceFromCenterToSide;
            Vector vectorCenterToDLMax = new Vector(centerPoint, maxPointInWorldCoordinate) * distanceFromCenterToSide;
            Vector enlargedvectorCenterToDLMin = vectorCenterToDLMin * zoomFactor;
            Vector enlargedvectorCenterToDLMax = vectorCenterToDLMax * zoomFactor;
            gPoint enlargedDLMin = centerPoint + (gPoint)enlargedvectorCenterToDLMin;
            gPoint enlargedDLMax = centerPoint + (gPoint)enlargedvectorCenterToDLMax;

            gPoints outPoints = new gPoints();
            outPoints.Add(enlargedDLMin);
            outPoints.Add(enlargedDLMax);
            return outPoints;
        }
    }
}
