/*
 * Wrappers over IntersectWith for 2D and 3D linear entities. Each returns the first reported
 * intersection point, or null when the call yields null or an empty array.
 */
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.TeighaExtensions
{
    public static class LinearEntityExtensions
    {
        public static Point2d? GetIntersectionWith(this LinearEntity2d thisLine, LinearEntity2d line)
        {
            var result = thisLine.IntersectWith(line);
            if (result == null || result.Length == 0)
                return null;

            return result[0];
        }

        public static Point3d? GetIntersectionWith(this LinearEntity3d thisLine, LinearEntity3d line)
        {
            var result = thisLine.IntersectWith(line);
            if (result == null || result.Length == 0)
                return null;

            return result[0];
        }

        public static Point3d? GetIntersectionWith(this LinearEntity3d thisLine, LinearEntity3d line, Tolerance tolerance)
        {
            // Same as the overload above, but forwards the given tolerance to IntersectWith.
            var result = thisLine.IntersectWith(line, tolerance);
            if (result == null || result.Length == 0)
                return null;

            return result[0];
        }
    }
}
