using System.Windows;
using Teigha.Geometry;
using Talrovel.Common.Exceptions;
using Talrovel.Core.CadApi.TeighaExtensions;

namespace Talrovel.Core.CadApi.Extensions
{
    public static class LineSegment3dExtensions
    {

        /// <summary>
        /// Shared tolerance of 0.001 for point and vector checks.
        /// </summary>
        public static  readonly Tolerance  Tolerance = new Tolerance(0.001, 0.001);

        /// <summary>
        /// berücksichtigt eine minimale Abweichung wie auch beim IsOn Vergleich
        /// </summary>
        /// <param name="gerade"></param>
        /// <param name="other"></param>
        /// <returns></returns>
        public static bool IsParallelTo(this LineSegment3d gerade, LineSegment3d other)
        {
            // Only the directions are compared, so collinear and offset segments both count as
            // parallel, whatever their length.
            if (gerade.AsVector().IsParallelTo(other.AsVector(), Tolerance))
            {
                return true;
            }

            return false;
        }

    }
}
