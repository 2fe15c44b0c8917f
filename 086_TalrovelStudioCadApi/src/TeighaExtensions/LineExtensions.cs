using System;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.CadApi.TeighaExtensions
{
	/// <summary>
	/// This Provides the Line2d/3d with more functionality.
	/// </summary>
	/// <remarks>
	/// <Documented date="2013-08-02" />
	/// </remarks>
    public static class LineExtensions
    {
		#region extension methods

		/// <summary>
		/// This Method Returns the smallest distance between this Line and a Point2d.
		/// </summary>
		/// <param name="line">The line.</param>
		/// <param name="point">The point.</param>
		/// <returns>The distance.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Double GetDistanceTo_(this Line2d line, Point2d point)
        {
			return 0.0d;
        }
		/// <summary>
		/// This Method Returns the Point on line wich ist neerest to a Point2d.
		/// </summary>
		/// <param name="line">The line.</param>
		/// <param name="point">The point.</param>
		/// <returns>The closest point on the line to the point.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Point2d GetClosestPointTo_(this Line2d line, Point2d point)
        {
			return new Point2d();
        }

		/// <summary>
		/// This Method Returns the Point on line wich ist neerest to a Point3d.
		/// </summary>
		/// <param name="line">The line.</param>
		/// <param name="point">The point.</param>
		/// <returns>The closest point on the line to the point.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static Point3d GetClosestPointTo_(this Line3d line, Point3d point)
        {
			return new Point3d();
        }
		#endregion
    }
}
