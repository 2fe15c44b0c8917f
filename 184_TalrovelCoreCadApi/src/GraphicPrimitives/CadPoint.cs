/*
 * Point primitive whose whole geometry is one Point3d. Its bounding boxes are boxes around that
 * single point, and both hit tests reduce to equality with it, ignoring any tolerance. Scaling
 * runs in this order: InitScaleData, then any MultiplyScaleData or DivideScaleData calls, then
 * AssignScaleData to write the buffered point back.
 */
using System;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    public class CadPoint : CadGraphicObject
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Point;
        
        public Point3d Point { get; set; }

        public CadPoint()
        {
        }

        public CadPoint(Point3d p1)
        {
            Point = p1;
        }

        public override BoundingBox GetBoundingBox()
        {
            return new BoundingBox(Point);
        }

        public override BoundingBox GetTransformedBoundingBox(Matrix3d transformation)
        {
            return new BoundingBox(Point.TransformBy(transformation));
        }

        public override void TransformBy(Matrix3d transformMatrix)
        {
            Point = Point.TransformBy(transformMatrix);
        }

        public override bool IsPointOn(Point3d point)
        {
            return point == Point;
        }

        public override bool IsPointInside(Point3d point, Tolerance tolerance)
        {
            return IsPointOn(point);
        }

        public struct ScaleData
        {
            public Point3d _point;
        }

        public ScaleData _scaleData;

        public override void InitScaleData()
        {
            _scaleData._point = Point;
        }

        public override void MultiplyScaleData(double scaleFactor)
        {
            // With the flag set the buffer stays unchanged, so AssignScaleData restores the
            // unscaled point. Otherwise the point scales about the origin, so (2,3,0) times 10
            // gives (20,30,0).
            if (!DoNotUseAdapterScaleFactor)
            {
                _scaleData._point = _scaleData._point.MultiplyBy(scaleFactor);
            }
        }

        public override void DivideScaleData(double scaleFactor)
        {
            if (!DoNotUseAdapterScaleFactor)
            {
                _scaleData._point = _scaleData._point.DivideBy(scaleFactor);
            }
        }

        public override void AssignScaleData()
        {
            Point = _scaleData._point;
        }

        public override string ToStringSubClassInfo()
        {
            // The f0 format rounds coordinates to whole numbers, so (1.6, 2.4, 0) prints as 2,2,0.
            return
                $"Graphic Object={"POINT"}\n" +
                $"point={Point.X:f0},{Point.Y:f0},{Point.Z:f0}\n";
        }
    }
}
