/*
 * Computes a shortened stretch of a line. Starting at a given intersection point, it steps
 * fasenAbstand toward the side of the segment nearest the click and ends at the segment endpoint
 * on that side. All of the work runs in the constructor, so the three results are fixed once it
 * returns.
 */
using System;
using Talrovel.Core.CadApi;
using Teigha.Geometry;

namespace Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.Services
{
    internal class FaseLineInfo
    {
        private readonly Point3d _intersectionPoint;
        private readonly LineSegment3d _lineSegment3d;
        private readonly Tolerance _tolerance;

        public FaseLineInfo(LineSegment3d lineSegment3d, Point3d intersectionPoint, Point3d clickPoint, double fasenAbstand, Tolerance tolerance, IDrawing drawing)
        {
            _lineSegment3d = lineSegment3d;
            _intersectionPoint = intersectionPoint;
            _tolerance = tolerance;

            CalculateVerkürzungsResults(clickPoint, fasenAbstand);
        }

        public Point3d VerkürzungsStartpunkt { get; private set; }
        public Point3d VerkürzungsEndpunkt { get; private set; }
        public double VerkürzungsLineLength { get; private set; }

        private void CalculateVerkürzungsResults(Point3d clickPoint, double fasenAbstand)
        {
            // Projects the click onto the segment; the direction from the intersection to this
            // point decides the side.
            var clickPointOnCurve3d = _lineSegment3d.GetClosestPointTo(clickPoint, _tolerance);
            if (clickPointOnCurve3d == null)
            {
                throw new NullReferenceException();
            }
            var closestPoint = clickPointOnCurve3d.Point;
            var closestDirection = new LineSegment3d(_intersectionPoint, closestPoint).Direction;

            // Direction is a unit vector, so this point lands fasenAbstand away from the
            // intersection toward the click.
            VerkürzungsStartpunkt = _intersectionPoint + (closestDirection * fasenAbstand);

            // Each endpoint is kept only if it lies in the click direction from the intersection;
            // otherwise its line is nulled.
            var startLine = new LineSegment3d(_intersectionPoint, _lineSegment3d.StartPoint);
            if (!startLine.Direction.IsEqualTo(closestDirection, _tolerance))
            {
                startLine = null;
            }

            var endLine = new LineSegment3d(_intersectionPoint, _lineSegment3d.EndPoint);
            if (!endLine.Direction.IsEqualTo(closestDirection, _tolerance))
            {
                endLine = null;
            }

            // Both lines survive when the intersection lies beyond one end of the segment, and
            // then the farther endpoint wins. Example: segment (0,0,0)-(10,0,0), intersection
            // (12,0,0), click near (8,0,0), fasenAbstand 1. The direction is (-1,0,0) and the
            // start is (11,0,0); lengths 12 against 2 pick (0,0,0), so the length is 11.
            if (startLine != null && endLine != null)
            {
                if (startLine.Length > endLine.Length)
                {
                    VerkürzungsEndpunkt = _lineSegment3d.StartPoint;
                }
                else
                {
                    VerkürzungsEndpunkt = _lineSegment3d.EndPoint;
                }
            }
            else if (startLine != null)
            {
                VerkürzungsEndpunkt = _lineSegment3d.StartPoint;
            }
            else if (endLine != null)
            {
                VerkürzungsEndpunkt = _lineSegment3d.EndPoint;
            }
            else
            {
                throw new NotImplementedException();
            }

            VerkürzungsLineLength = new LineSegment3d(VerkürzungsStartpunkt, VerkürzungsEndpunkt).Length;
        }
    }
}
