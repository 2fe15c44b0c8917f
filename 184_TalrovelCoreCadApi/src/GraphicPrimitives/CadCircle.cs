/*
 * Represents a circle as a CircularArc3d whose normal is the Z axis, and passes on-curve and
 * inside tests to that arc. Bounding boxes are a flat square around an arc's center, built either
 * from the stored arc or from a transformed copy, while TransformBy changes the stored arc in
 * place. Scaling runs as a cycle: InitScaleData copies the center and radius, MultiplyScaleData or
 * DivideScaleData change that copy, and AssignScaleData rebuilds the arc from it.
 */
using Talrovel.Common;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    public class CadCircle : CadGraphicObject, ISupportsFiltering
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Circ;

        /// <summary>
        /// Reads through the arc, so SetCenterPointAndRadius or the CircularArc3d setter must run
        /// before this, which the parameterless constructor does not do.
        /// </summary>
        public override Point3d CenterPoint => CircularArc3d.Center;

        public CircularArc3d CircularArc3d { get; set; }

        public bool IsSolid { get; set; }

        public CadCircle()
        {
        }

        public CadCircle(Point3d centerPoint, double radius)
        {
            SetCenterPointAndRadius(centerPoint, radius);
        }

        public override string ToStringSubClassInfo()
        {
            string msg = string.Format("Graphic Object={0}\n", "CIRC");
            return (msg + string.Format("Center={0:f2},{1:f2},{2:f2}\n", this.CenterPoint.X,
                       this.CenterPoint.Y, this.CenterPoint.Z)) +
                   string.Format("radius={0:f2}\n", this.CircularArc3d.Radius);
        }

        public void SetCenterPointAndRadius(Point3d centerPoint, double radius)
        {
            // The normal is always the Z axis; only the center and radius carry over
            // from the caller.
            this.CircularArc3d = new CircularArc3d(centerPoint, Vector3d.ZAxis, radius);
        }

        public override BoundingBox GetBoundingBox()
        {
            return this.CalculateBoundingBox(this.CircularArc3d);
        }

        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            // Works on a fresh copy so the stored arc keeps its position; only the center and
            // radius carry over, with a Z normal.
            CircularArc3d arc = new CircularArc3d(this.CenterPoint, Vector3d.ZAxis,
                this.CircularArc3d.Radius);
            arc.TransformBy(transformation);
            return this.CalculateBoundingBox(arc);
        }

        public override void TransformBy(Matrix3d transformMatrix)
        {
            this.CircularArc3d.TransformBy(transformMatrix);
        }

        /// <summary>
        /// Uses the radius in X and Y only, so the box has no height in Z; center (5,5,0) with
        /// radius 2 gives (3,3,0) to (7,7,0).
        /// </summary>
        private BoundingBox CalculateBoundingBox(CircularArc3d circularArc3D)
        {
            double radius = circularArc3D.Radius;
            Point3d minPoint = circularArc3D.Center.Subtract(new Vector3d(radius, radius, 0.0));
            radius = circularArc3D.Radius;
            Point3d maxPoint = circularArc3D.Center.Add(new Vector3d(radius, radius, 0.0));
            return new BoundingBox(minPoint, maxPoint);
        }

        public override bool IsPointOn(Point3d point)
        {
            return this.CircularArc3d.IsOn(point);
        }

        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            return this.CircularArc3d.IsInside(point, tolerance);
        }

        public struct ScaleData
        {
            public Point3d _center;
            public double _radius;
        }

        public CadCircle.ScaleData _scaleData;

        public override void InitScaleData()
        {
            this._scaleData._center = this.CenterPoint;
            this._scaleData._radius = this.CircularArc3d.Radius;
        }

        public override void MultiplyScaleData(double scaleFactor)
        {
            if (DoNotUseAdapterScaleFactor)
                return;
            // Scales the center about the origin, not about itself: center (2,4,0) and radius 1
            // with factor 10 give (20,40,0) and radius 10.
            this._scaleData._center = this._scaleData._center.MultiplyBy(scaleFactor);
            this._scaleData._radius *= scaleFactor;
        }

        public override void DivideScaleData(double scaleFactor)
        {
            if (DoNotUseAdapterScaleFactor)
                return;
            this._scaleData._center = this._scaleData._center.DivideBy(scaleFactor);
            this._scaleData._radius /= scaleFactor;
        }

        public override void AssignScaleData()
        {
            this.SetCenterPointAndRadius(this._scaleData._center, this._scaleData._radius);
        }
    }
}
