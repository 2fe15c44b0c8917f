/*
 * Models a full ellipse as a wrapped EllipticalArc3d and keeps RadiusX and RadiusY as cached
 * copies of its radii. The arc is built in the XY plane with its first axis along X. Transforms
 * and the scale methods change or replace the arc and then refresh the cached radii from it.
 * Bounding boxes come from the arc's end points plus its extremity points, and the inside test
 * combines the arc with a temporary circle and line. Scaling is a two-step protocol: InitScaleData
 * snapshots the radii and the center, and the Multiply, Divide or Assign methods then rebuild the
 * arc from that snapshot.
 */
using System;
using System.Linq;
using Talrovel.Studio.CadApi.ATFramework;
using Teigha.DatabaseServices;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    /// <summary>
    /// Represents a graphic ellipse.
    /// </summary>
    public class CadEllipse : CadGraphicObject, ISupportsFiltering
    {
        #region fields

        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Ellipse;

        private double _reducedRadiusX;

        private double _reducedRadiusY;

        /// <summary>
        /// Stays null after the parameterless constructor, so every geometry member needs
        /// SetCenterPointAndRadius or the EllipticalArc3d setter to run first.
        /// </summary>
        private EllipticalArc3d _ellipticalArc3d;

        #endregion

        #region properties

        /// <summary>
        /// The x-radius of the ellipse.
        /// </summary>
        public double RadiusX { get; private set; }

        /// <summary>
        /// The y-radius of the ellipse.
        /// </summary>
        public double RadiusY { get; private set; }

        /// <summary>
        /// The <see cref="EllipticalArc3d"/> instance that was used to construct this ellipse.
        /// </summary>
        public EllipticalArc3d EllipticalArc3d
        {
            get { return this._ellipticalArc3d; }
            set { this._ellipticalArc3d = value; }
        }

        /// <summary>
        /// The center point of the ellipse.
        /// </summary>
        public override Point3d CenterPoint
        {
            get { return this.EllipticalArc3d.Center; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CadEllipse"/> class.
        /// </summary>
        public CadEllipse()
        {
        }

        public CadEllipse(Point3d centerPoint, double radiusX, double radiusY)
        {
            this.SetCenterPointAndRadius(centerPoint, radiusX, radiusY);
        }

        #endregion

        #region public methods

        public void SetCenterPointAndRadius(Point3d centerPoint, double radiusX, double radiusY)
        {
            this.EllipticalArc3d = this.CreateEllipticalArc3d(centerPoint, radiusX, radiusY);
            this.RadiusX = radiusX;
            this.RadiusY = radiusY;
        }

        #endregion

        #region private methods

        private EllipticalArc3d CreateEllipticalArc3d(Point3d centerPoint, double radiusX, double radiusY)
        {
            // The normal is the Z axis and the first axis points along X, with parameters from 0
            // to 2π so the curve is closed. radiusX is the radius along X and radiusY the other
            // one.
            return new EllipticalArc3d(centerPoint, Vector3d.ZAxis, Vector3d.XAxis, radiusX, radiusY, 0.0, Math.PI * 2);
        }

        #endregion

        #region overrides

        public override BoundingBox GetBoundingBox()
        {
            return this.CalculateBoundingBox(this.EllipticalArc3d);
        }

        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            // Works on a clone so the ellipse itself is not moved.
            EllipticalArc3d transformedEllipticalArc3d = this.EllipticalArc3d.Clone() as EllipticalArc3d;
            transformedEllipticalArc3d.TransformBy(transformation);
            return this.CalculateBoundingBox(transformedEllipticalArc3d);
        }

        public override void TransformBy(Matrix3d transformMatrix)
        {
            // Transforms the arc in place and then re-reads the cached radii, so afterwards
            // RadiusX holds the major radius and RadiusY the minor one.
            this.EllipticalArc3d.TransformBy(transformMatrix);
            this.RadiusX = this.EllipticalArc3d.MajorRadius;
            this.RadiusY = this.EllipticalArc3d.MinorRadius;
        }

        private BoundingBox CalculateBoundingBox(EllipticalArc3d ellipticalArc3D)
        {
            // For an ellipse built here these are 0 and 2π, whose points coincide, so the
            // extremity points between them supply the rest of the box.
            double startParameter = ellipticalArc3D.MinParameter, endParameter = ellipticalArc3D.MaxParameter;

            Point3dCollection extreames = new Point3dCollection();

            extreames.Add(ellipticalArc3D.EvaluatePoint(startParameter));
            extreames.Add(ellipticalArc3D.EvaluatePoint(endParameter));

            // add all extremities of the arc to the point collection
            foreach (var parameter in ellipticalArc3D.GetAllExtremities().Where(parameter => parameter > startParameter && parameter < endParameter))
            {
                // Parameters equal to the start or the end are filtered out above, because those
                // points are already in the collection.
                extreames.Add(ellipticalArc3D.EvaluatePoint(parameter));
            }

            return new BoundingBox(extreames);
        }

        public override bool IsPointOn(Point3d point)
        {
            return this.EllipticalArc3d.GetLineWithThroughPoint(point) != null;
        }

        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            // These fields are overwritten on every call. Both radii shrink by the tolerance's
            // EqualPoint, which lowers the threshold used below.
            this._reducedRadiusX = this.RadiusX - tolerance.EqualPoint;
            this._reducedRadiusY = this.RadiusY - tolerance.EqualPoint;
            // A point lying on the ellipse counts as not inside.
            if (this.IsPointOn(point))
                return false;
            using (Circle circle = new Circle(this.CenterPoint, new Vector3d(0.0, 0.0, 1.0), this.RadiusX))
            using (Line line = new Line(point, this.CenterPoint))
            {
                Point3dCollection point3dCollection = new Point3dCollection();
                // Intersects the circle of radius RadiusX with the segment from the point to the
                // center. A point closer than RadiusX to the center gives no crossing, so the
                // count check below returns true.
                circle.IntersectWith((Entity)line, Intersect.OnBothOperands, point3dCollection, IntPtr.Zero, IntPtr.Zero);
                if (point3dCollection.Count != 1)
                    return true;
                // This is the distance from the center to the crossing, which equals RadiusX.
                // Example: RadiusX 10, RadiusY 5, EqualPoint 0.1 and a point 12 from the center
                // give a crossing at 10 and a threshold of 9.9 / 10 * 4.9 = 4.851. Since 12 <
                // 4.851 is false, the point is outside.
                double _vpvalmaxy = point3dCollection[0].DistanceTo(this.CenterPoint);
                return point.DistanceTo(this.CenterPoint) < this._reducedRadiusX / _vpvalmaxy * this._reducedRadiusY;
            }
        }
        #endregion

        #region overrides for scaling
        public struct ScaleData
        {
            public double _majorLength;
            public double _minorLength;
            public Point3d _center;
        }

        /// <summary>
        /// Filled by InitScaleData and read by the three rebuild methods below. They never update
        /// it, so each scaling step starts from the snapshot.
        /// </summary>
        public CadEllipse.ScaleData _scaleData;

        public override void InitScaleData()
        {
            this._scaleData._majorLength = this.EllipticalArc3d.MajorRadius;
            this._scaleData._minorLength = this.EllipticalArc3d.MinorRadius;
            this._scaleData._center = this.EllipticalArc3d.Center;
        }

        public override void MultiplyScaleData(double scaleFactor)
        {
            // Keeps the current axis directions and the snapshot center and scales only the radii.
            // For example, major 4 and minor 2 with factor 2 become 8 and 4, and repeated calls do
            // not compound.
            this.EllipticalArc3d.Set(this._scaleData._center, this.EllipticalArc3d.MajorAxis, this.EllipticalArc3d.MinorAxis, this._scaleData._majorLength * scaleFactor, this._scaleData._minorLength * scaleFactor, 0.0, 2.0 * Math.PI);
            this.RadiusX = this.EllipticalArc3d.MajorRadius;
            this.RadiusY = this.EllipticalArc3d.MinorRadius;
        }

        public override void DivideScaleData(double scaleFactor)
        {
            // Same rebuild as MultiplyScaleData, but with the snapshot radii divided by the
            // factor.
            this.EllipticalArc3d.Set(this._scaleData._center, this.EllipticalArc3d.MajorAxis, this.EllipticalArc3d.MinorAxis, this._scaleData._majorLength / scaleFactor, this._scaleData._minorLength / scaleFactor, 0.0, 2.0 * Math.PI);
            this.RadiusX = this.EllipticalArc3d.MajorRadius;
            this.RadiusY = this.EllipticalArc3d.MinorRadius;
        }

        public override void AssignScaleData()
        {
            // Replaces the arc with a new instance at the snapshot's center and radii, which
            // undoes any Multiply or Divide made since InitScaleData.
            this.EllipticalArc3d = new EllipticalArc3d(this._scaleData._center, this.EllipticalArc3d.MajorAxis, this.EllipticalArc3d.MinorAxis, this._scaleData._majorLength, this._scaleData._minorLength, 0.0, 2.0 * Math.PI);
            this.RadiusX = this.EllipticalArc3d.MajorRadius;
            this.RadiusY = this.EllipticalArc3d.MinorRadius;
        }
        #endregion
    }
}
