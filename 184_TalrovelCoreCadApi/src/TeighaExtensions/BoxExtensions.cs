/*
 * Converts a VectorDraw Box to a BoundingBox, passing the box's LowerRight and UpperLeft corners
 * through AsTeighaPoint.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using VectorDraw.Geometry;

namespace Talrovel.Core.CadApi.TeighaExtensions {
    public static class BoxExtensions {
        public static BoundingBox AsCadBoundingBox(this Box box) {
            return new BoundingBox(box.LowerRight.AsTeighaPoint(), box.UpperLeft.AsTeighaPoint());
        }
    }
}
