/*
 * Represents one 3D point as a graphic object and answers bounding-box, transform, hit-test and
 * scaling requests by applying them to that point. Scaling is staged: InitScaleData copies the
 * point, MultiplyScaleData and DivideScaleData change only the copy, and AssignScaleData writes it
 * back. The calls must follow that order for a scale to reach Point.
 */
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.Geometry;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    public class CadPoint : CadGraphicObject
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Point;

        private Point3d point;

        public struct ScaleData
        {
            public Point3d _point;
        }

        public CadPoint.ScaleData _scaleData;

        public Point3d Point
        {
            get { return this.point; }
            set { this.point = value; }
        }

        public CadPoint() { }

        public CadPoint(Point3d p1)
        {
            this.point = p1;
        }

        public override BoundingBox GetBoundingBox()
        {
            // Returns a zero-size box on the point. At the origin, BoundingBox.IsEmpty reports
            // this box as empty, so BoundingBox.Add skips it.
            return new BoundingBox(this.Point, this.Point);
        }

        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            return new BoundingBox(this.Point.TransformBy(transformation), this.Point.TransformBy(transformation));
        }

        public override void TransformBy(Matrix3d transformMatrix)
        {
            this.Point = this.Point.TransformBy(transformMatrix);
        }

        public override bool IsPointOn(Point3d point)
        {
            return this.Point.IsEqualTo(point);
        }

        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            // Exact equality is checked first, then equality within the given tolerance. IsPointOn
            // instead relies on the library's default tolerance.
            return this.Point == point || this.Point.IsEqualTo(point, tolerance);
        }

        public override void InitScaleData()
        {
            this._scaleData._point = this.Point;
        }

        public override void MultiplyScaleData(double scaleFactor)
        {
            _scaleData._point *= scaleFactor;
        }

        public override void DivideScaleData(double scaleFactor)
        {
            _scaleData._point /= scaleFactor;
        }

        public override void AssignScaleData()
        {
            this.Point = this._scaleData._point;
        }

        public override string ToStringSubClassInfo()
        {
            string val = "";
            val += "Point = " + this.Point.ToString() + " ";
            return val;
        }
    }
}
