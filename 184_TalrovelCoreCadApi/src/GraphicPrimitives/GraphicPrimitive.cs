/*
 * Abstract base that every graphic primitive must implement with validation, plain and transformed
 * bounding boxes, and hit tests. DoNotUseAdapterScaleFactor is hidden from property grids; the
 * subclasses skip their scaling steps when it is true.
 */
using System.ComponentModel;
using System.Windows.Media.Media3D;
using Talrovel.Common;
using Talrovel.Common.Exceptions;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.GraphicPrimitives
{
    public abstract class GraphicPrimitive
    {
        /// <summary>
        /// Gibt TRUE wenn die AdapterScaleFactors nicht benutzt werden sollen
        /// </summary>
        [Browsable(false)]
        public bool DoNotUseAdapterScaleFactor { get; set; } = false;

        public abstract void Validate(IDrawing cadDocument);

        public abstract BoundingBox GetBoundingBox();

        public abstract BoundingBox GetTransformedBoundingBox(Matrix3d transformation);

        public abstract bool IsPointOn(Point3d point);
        public abstract bool IsPointInside(Point3d point, Tolerance tolerance);
    }
}
