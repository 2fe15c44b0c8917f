/*
 * Wraps a CircularArc3d lying in the XY plane as a graphic object, passing center, point tests and
 * transforms through to it. Its bounding box comes from center and radius alone. Scaling runs in
 * three steps over the ScaleData struct: InitScaleData copies center and radius, MultiplyScaleData
 * or DivideScaleData scale both about the origin, and AssignScaleData rebuilds the curve from the
 * result.
 */
namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    using System;


    using Teigha.Geometry;
    using Talrovel.Core.CadApi.TeighaExtensions;

    public class CadArc : CadGraphicObject, ISupportsFiltering
    {
        #region Constants and Fields

        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Circ;

        /// <summary>
        /// Working copy for the scaling steps; it holds only center and radius.
        /// </summary>
        public CadArc.ScaleData _scaleData;

        #endregion

        #region Public Properties

        public override Point3d CenterPoint
        {
            get
            {
                return this.CircularArc3d.Center;
            }
        }
        public CircularArc3d CircularArc3d { get; set; }

        #endregion

        #region Constructors and Destructors

        public CadArc()
        {
        }

        /// <summary>
        /// Normal Z and reference vector X, so the start and end angles are measured from the
        /// positive X axis in the XY plane.
        /// </summary>
        public CadArc(Point3d centerPoint, double radius, double startAngle, double endAngle)
        {
            this.CircularArc3d = new CircularArc3d(
                centerPoint,
                Vector3d.ZAxis,
                Vector3d.XAxis,
                radius,
                startAngle,
                endAngle);
        }
        #endregion
        #region Public Methods

        public override string ToStringSubClassInfo()
        {
            return
                string.Format("Graphic Object={0}\n", "CIRC")
                + string.Format(
                    "Center={0:f2},{1:f2},{2:f2}\n",
                    CenterPoint.X,
                    CenterPoint.Y,
                    CenterPoint.Z) + string.Format("radius={0:f2}\n", CircularArc3d.Radius.ToString());
        }

        public override BoundingBox GetBoundingBox()
        {
            return this.CalculateBoundingBox(this.CircularArc3d);
        }

        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            // Works on a new full circle with the same center and radius, so the transform leaves
            // the stored arc untouched.
            var nCircularArc3D = new CircularArc3d(this.CenterPoint, Vector3d.ZAxis, this.CircularArc3d.Radius);
            nCircularArc3D.TransformBy(transformation);
            return this.CalculateBoundingBox(nCircularArc3D);
        }

        public override void TransformBy(Matrix3d transformMatrix)
        {
            this.CircularArc3d.TransformBy(transformMatrix);
        }

        /// <summary>
        /// Square of side 2r around the center, independent of start and end angles: center (5,5)
        /// and radius 2 give (3,3)-(7,7).
        /// </summary>
        private BoundingBox CalculateBoundingBox(CircularArc3d circularArc3D)
        {
            double r = circularArc3D.Radius;
            Point3d bottomLeft = circularArc3D.Center.Subtract(new Vector3d(r, r, 0));
            r = circularArc3D.Radius;
            Point3d topRight = circularArc3D.Center.Add(new Vector3d(r, r, 0));
            return new BoundingBox(bottomLeft, topRight);
        }

        public override bool IsPointOn(Point3d point)
        {
            return CircularArc3d.IsOn(point);
        }

        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            return CircularArc3d.IsInside(point, tolerance);
        }
        public override void InitScaleData()
        {
            _scaleData._center = CenterPoint;
            _scaleData._radius = CircularArc3d.Radius;
        }

        public override void MultiplyScaleData(double scaleFactor)
        {
            // CadBlock.Add sets this flag on objects placed in a block, and then the captured
            // scale data stays as it is.
            if (DoNotUseAdapterScaleFactor)
            {
                return;
            }
            // Scales about the origin, so the center moves too: center (10,0), radius 2 and factor
            // 0.5 give (5,0) and 1.
            _scaleData._center = _scaleData._center.MultiplyBy(scaleFactor);
            _scaleData._radius *= scaleFactor;
        }

        public override void DivideScaleData(double scaleFactor)
        {
            if (DoNotUseAdapterScaleFactor)
            {
                return;
            }
            // A scaleFactor of zero turns center and radius into non-finite values.
            _scaleData._center = _scaleData._center.DivideBy(scaleFactor);
            _scaleData._radius /= scaleFactor;
        }

        public override void AssignScaleData()
        {
            // Replaces the curve with a full circle of normal Z; the start and end angles of the
            // previous arc are not carried over.
            CircularArc3d = new CircularArc3d(_scaleData._center, Vector3d.ZAxis, _scaleData._radius);
        }
        #endregion
        public struct ScaleData
        {
            public Point3d _center;
            public double _radius;
        }
    }
}
