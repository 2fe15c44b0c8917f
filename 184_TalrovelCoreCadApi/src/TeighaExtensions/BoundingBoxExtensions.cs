/*
 * Converts a BoundingBox to a VectorDraw Box from its bottom-left and top-right corners, each
 * converted through AsVdrawPoint.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using VectorDraw.Geometry;

namespace Talrovel.Core.CadApi.TeighaExtensions {
    public static class BoundingBoxExtensions {
        public static Box AsVdrawBoundingBox(this BoundingBox boundingBox) {
            return new Box(boundingBox.BottomLeft.AsVdrawPoint(), boundingBox.TopRight.AsVdrawPoint());
        }
    }
}
