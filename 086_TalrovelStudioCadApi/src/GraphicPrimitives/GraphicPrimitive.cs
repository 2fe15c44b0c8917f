/*
 * Abstract contract for drawable primitives: validation against a document, plain and transformed
 * bounding boxes, point hit tests, and a DoNotUseAdapterScaleFactor flag.
 */
using System;
using System.Xml.Serialization;
using Teigha.Geometry;
using Point3d = Teigha.Geometry.Point3d;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    public abstract class GraphicPrimitive
    {
        public abstract void Validate(Talrovel.Studio.CadApi.DocumentHandling.CadDocument cadDocument);
        public abstract BoundingBox GetBoundingBox();
        public abstract BoundingBox GetTransformedBoundingBox(Matrix3d transformation);
        public abstract Boolean IsPointOn(Point3d point);
        public abstract Boolean IsPointInside(Point3d point, Tolerance tolerance);
        public abstract Boolean DoNotUseAdapterScaleFactor { get; set; }
    }
}
