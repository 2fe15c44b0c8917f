using System;
using Teigha.Geometry;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.CadApi.TeighaExtensions
{
	/// <summary>
	///  This Provides the Linesegment2d/3d with more functionality.
	/// </summary>
	/// <remarks>
	/// <Documented date="2013-08-02" />
	/// </remarks>
	public  static class LineSegmentExtensions
	{
		#region extension methods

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
 		public static Point2d? GetIntersectionWith(this LineSegment2d thisLine, LinearEntity2d line)
		{
		    return null;
		}

        /// <summary>
        /// This Method Intersect the LineSegment2D with an other LinearEntity2D.
        /// All start &amp; endpoints of the extended Linesegment are regarded as virtual intersections.
        /// The intersection of startpoint/endpoints with the LinearEntity is returned if they are
        /// not parralel or collinear. 
        /// </summary>
        /// <param name="thisLine">The line segment that should be intersected.</param>
        /// <param name="line">The line.</param>
        /// <returns>The intersection point if they intersect</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Point3d? GetVirtualIntersectionWith(this LineSegment3d thisLine, LineSegment3d line)
        {
            return null;
        }

		/// <summary>
		/// This Method Returns the LineSegment3d  as Vector3d.
		/// </summary>
		/// <param name="thisLine">The line segment.</param>
		/// <returns>The vector</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Vector3d AsVector(this LineSegment3d thisLine)
		{
			return new Vector3d();
		}
        /// <summary>
        /// Swaps the Start- and Endpoint of a Linesegment?.
        /// </summary>
        /// <param name="line">The line.</param>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SwapStartEndpoint(this LineSegment2d line)
        {
			
        }
		
        /// <summary>
        /// Swaps the Start- and Endpoint of a Linesegment?.
        /// </summary>
        /// <param name="line">The line.</param>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static void SwapStartEndpoint(this LineSegment3d line)
        {
			
        }
        /// <summary>
        /// This Method checks whether the Intersection differs from the start- and endpoints of the line/linesegment by more than the tolerance.
        /// </summary>
        /// <param name="thisLine">The line segment.</param>
        /// <param name="line">The line.</param>
        /// <param name="tolerance">The tolerance.</param>
        /// <returns><c>true</c> if [intersection without start and end points] [the specified tolerance]; otherwise, <c>false</c>.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
	    public static bool IntersectionWithoutStartAndEndPoints(
		    this LineSegment2d thisLine,
		    LineSegment2d line,
		    Tolerance tolerance)
	    {
		    return true;
	    }
		/// <summary>
		/// This Method checks whether an Point2d is on the Strahl Startpoint--Endpoint
		/// </summary>
		/// <param name="line">The line.</param>
		/// <param name="point">The point.</param>
		/// <returns><c>true</c> if [is on strahl] [the specified line]; otherwise, <c>false</c>.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsOnStrahl(this LineSegment2d line, Point2d point)
		{
			return true;
		}
		/// <summary>
		/// This Method Returns the smallest distance between this Linesegment and a Point2d.
		/// </summary>
		/// <param name="line">The line.</param>
		/// <param name="point">The point.</param>
		/// <returns>The distance.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GetDistanceTo_(this LineSegment2d line, Point2d point)
		{
			return 0;
		}
		#region CollinearFunctions
		/// <summary>
		/// This method returns if the Linesegments are Collinear.
		/// </summary>
		/// <param name="lineSeg1">The first Linesegment.</param>
		/// <param name="lineSeg2">The second Linesegment.</param>
		/// <param name="tolerance">The tolerance.</param>
		/// <returns>true if the lines are collinear</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Boolean IsCollinearTo_(this LineSegment3d lineSeg1, LineSegment3d lineSeg2, Tolerance tolerance)
		{
			return true;
		}

		/// <summary>
		/// This method returns if the Linesegments are Collinear.
		/// </summary>
		/// <param name="lineSeg1">The first line segment.</param>
		/// <param name="lineSeg2">The second liney segment.</param>
		/// <returns>
		/// true if the lines are collinear
		/// </returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Boolean IsCollinearTo_(this LineSegment3d lineSeg1, LineSegment3d lineSeg2)
		{
			return true;
		}
		#endregion
		#region Closest Point to Point

		/// <summary>
		/// This Method Returns the Point on line wich ist neerest to a Point2d.
		/// </summary>
		/// <param name="line">The line.</param>
		/// <param name="point">The point.</param>
		/// <returns>The closest point on the linesegment</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Point2d GetClosestPointTo_(this LineSegment2d line, Point2d point)
        {
			return new Point2d();
        }

		/// <summary>
		/// This Method Returns the Point3d on line wich ist neerest to a Point.
		/// </summary>
		/// <param name="line">The line.</param>
		/// <param name="point">The point.</param>
		/// <returns>The closest point on the linesegment</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Point3d GetClosestPointTo_(this LineSegment3d line, Point3d point)
        {
			return new Point3d();
        }

		#endregion	

		#endregion
	}
}
