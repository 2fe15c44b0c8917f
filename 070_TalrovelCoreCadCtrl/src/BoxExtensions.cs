/*
 * Scales both box corners by a factor, so the box scales about the origin rather than its own
 * centre.
 */
using VectorDraw.Geometry;

namespace Talrovel.Core.CadCtrl
{
    public static class BoxExtensions
    {
        public static Box MultiplyBy(this Box srcBox, double dValue)
        {
            var newMin = srcBox.Min * dValue;
            var newMax = srcBox.Max * dValue;

            return new Box(newMin, newMax);
        }
    }
}
