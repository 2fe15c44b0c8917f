/*
 * Represents an axis-aligned ellipse, built from an X and a Y radius and kept as an
 * EllipticalArc3d, and passes point tests on to the arc. Bounding boxes are centered on an arc's
 * center and sized by RadiusX and RadiusY, so those two values must stay in step with the arc, and
 * TransformBy recomputes them after moving the arc. Scaling copies the full axis lengths and the
 * center into _scaleData, multiplies or divides them unless DoNotUseAdapterScaleFactor is set, and
 * AssignScaleData rebuilds the arc.
 */
using System;
using Talrovel.Common;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    /// <summary>
    /// RadiusX and RadiusY are stored apart from the arc. TransformBy sets them to the half extents
    /// of the transformed arc, which the bounding box reads.
    /// </summary>
    public class CadEllipse : CadGraphicObject, ISupportsFiltering
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Ellipse;

        public double RadiusX { get; private set; }

        public double RadiusY { get; private set; }

        public EllipticalArc3d EllipticalArc3d { get; set; }

        public override Point3d CenterPoint => EllipticalArc3d.Center;

        public CadEllipse()
        {
        }

        public CadEllipse(Point3d centerPoint, double radiusX, double radiusY)
        {
            SetCenterPointAndRadius(centerPoint, radiusX, radiusY);
        }

        public void SetCenterPointAndRadius(Point3d centerPoint, double radiusX, double radiusY)
        {
            RadiusX = radiusX;
            RadiusY = radiusY;
            EllipticalArc3d = CreateEllipticalArc3d(centerPoint, radiusX, radiusY);
        }

        private EllipticalArc3d CreateEllipticalArc3d(Point3d centerPoint, double radiusX, double radiusY)
        {
            var result = new EllipticalArc3d
            {
                Center = centerPoint
            };

            Vector3d majorAxis, minorAxis;
            // The larger radius becomes the major axis; on a tie the else branch runs, so radii 2
            // and 2 give a major axis along Y.
            if (radiusX > radiusY)
            {
                majorAxis = Vector3d.XAxis * radiusX;
                minorAxis = Vector3d.YAxis * radiusY;
            }
            else
            {
                majorAxis = Vector3d.YAxis * radiusY;
                minorAxis = Vector3d.XAxis * radiusX;
            }

            result.SetAxes(majorAxis, minorAxis);
            return result;
        }

        public override BoundingBox GetBoundingBox()
        {
            return CalculateBoundingBox(EllipticalArc3d);
        }

        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            // Rebuilds an unrotated arc from the stored radii and transforms that copy, leaving
            // the stored arc unchanged.
            var arc = CreateEllipticalArc3d(CenterPoint, RadiusX, RadiusY);
            arc.TransformBy(transformation);
            return CalculateBoundingBox(arc);
        }

        public override void TransformBy(Matrix3d transformMatrix)
        {
            EllipticalArc3d.TransformBy(transformMatrix);
            Vector3d major = EllipticalArc3d.MajorAxis * EllipticalArc3d.MajorRadius;
            Vector3d minor = EllipticalArc3d.MinorAxis * EllipticalArc3d.MinorRadius;
            // Each half extent is the root of the squared components of both axis vectors along
            // that direction; axes (3,0) and (0,1) rotated by 90 degrees become (0,3) and (-1,0),
            // giving RadiusX 1 and RadiusY 3.
            RadiusX = Math.Sqrt(major.X * major.X + minor.X * minor.X);
            RadiusY = Math.Sqrt(major.Y * major.Y + minor.Y * minor.Y);
        }

        /// <summary>
        /// Only the center of the given arc is read; the size always comes from RadiusX and
        /// RadiusY.
        /// </summary>
        private BoundingBox CalculateBoundingBox(EllipticalArc3d ellipticalArc3D)
        {
            Point3d minPoint = ellipticalArc3D.Center.Subtract(new Vector3d(RadiusX, RadiusY, 0));
            Point3d maxPoint = ellipticalArc3D.Center.Add(new Vector3d(RadiusX, RadiusY, 0));
            return new BoundingBox(minPoint, maxPoint);
        }

        public override bool IsPointOn(Point3d point)
        {
            return EllipticalArc3d.IsOn(point);
        }

        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            return EllipticalArc3d.IsInside(point, tolerance);
        }

        public struct ScaleData
        {
            public double _majorLength;
            public double _minorLength;
            public Point3d _center;
        }

        public ScaleData _scaleData;

        public override void InitScaleData()
        {
            // RadiusX goes into _majorLength even when RadiusY is larger, so AssignScaleData hands
            // the values back in X, Y order rather than by size.
            _scaleData._majorLength = RadiusX * 2;
            _scaleData._minorLength = RadiusY * 2;
            _scaleData._center = CenterPoint;
        }

        public override void MultiplyScaleData(double scaleFactor)
        {
            if (DoNotUseAdapterScaleFactor)
                return;
            _scaleData._majorLength *= scaleFactor;
            _scaleData._minorLength *= scaleFactor;
            // The center is scaled about the origin, so a center of (1,1,0) with factor 2 moves to
            // (2,2,0).
            _scaleData._center = _scaleData._center.MultiplyBy(scaleFactor);
        }

        public override void DivideScaleData(double scaleFactor)
        {
            if (DoNotUseAdapterScaleFactor)
                return;
            _scaleData._majorLength /= scaleFactor;
            _scaleData._minorLength /= scaleFactor;
            _scaleData._center = _scaleData._center.DivideBy(scaleFactor);
        }

        public override void AssignScaleData()
        {
            // The full lengths are halved back into radii, so one Init and Assign cycle keeps
            // both radii. With radii 3 and 1, the result has radii 3 and 1.
            SetCenterPointAndRadius(_scaleData._center, _scaleData._majorLength / 2, _scaleData._minorLength / 2);
        }
    }
}
