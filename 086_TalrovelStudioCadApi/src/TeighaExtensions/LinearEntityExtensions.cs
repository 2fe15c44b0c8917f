using Teigha.Geometry;
using Teigha.DatabaseServices;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.CadApi.TeighaExtensions
{
	/// <summary>
	/// This Provides the LinearEntity with more functionality.
	/// </summary>
	/// <remarks>
	///<Documented date="2013-08-02" />
	/// </remarks>
    public static class LinearEntityExtensions
	{
		#region Extension Methodes

        /// <summary>
        /// This Method Intersect the line segment2D with ant other LinearEntity2D (used as startleg).
        /// </summary>
        /// <param name="thisLine">The line segment that should be intersected.</param>
        /// <param name="line">The line that is used for interesections</param>
        /// <returns>The intersection point if they intersect.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public static Point2d? GetIntersectionWith(this LinearEntity2d thisLine, LinearEntity2d line)
        {
		    return null;
		}

        /// <summary>
        /// This Method Intersect the line segment2D with ant other LinearEntity3D (used as startleg).
        /// </summary>
        /// <param name="thisLine">The line segment that should be intersected.</param>
        /// <param name="line">The line that is used for interesections</param>
        /// <returns>The intersection point if they intersect.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point3d? GetIntersectionWith(this LinearEntity3d thisLine, LinearEntity3d line)
        {
            return null;
        }

		#endregion

	}
}
