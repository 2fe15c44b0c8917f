using System;
using Teigha.Geometry;
using Teigha.DatabaseServices;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.CadApi.TeighaExtensions
{
	/// <summary>
	/// This Provides the Plane/Matrix3d with more functionality.
	/// </summary>
	/// <remarks>
	/// <Documented date="2013-08-02" />
	/// </remarks>
	public static class PlaneExtensions
	{
		#region extensions methods

		/// <summary>
		/// This Method Returns the Z value of a Plane:
		/// Calculates the z value of a Point on the Current Plane.
		/// </summary>
		/// <param name="thisPlane">The plane.</param>
		/// <param name="point">The point.</param>
		/// <returns>The z value.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Double GetZValue(this Plane thisPlane, Point3d point)
		{
			return 0;
		}

		/// <summary>
		/// This Method Returns the Zvalue of a Plane:
		/// Calculates  z value of a Point2d to a Plane.
		/// </summary>
		/// <param name="thisPlane">The plane.</param>
		/// <param name="point">The point.</param>
		/// <returns>The z value.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Double GetZValue(this Plane thisPlane, Point2d point)
		{
			return 0;
		}
		/// <summary>
		/// This Method Returns the Angle between this Plane and the parameter plane.
		/// </summary>
		/// <param name="thisplane">The thisplane.</param>
		/// <param name="plane">The plane.</param>
		/// <returns>The angle.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Double GetAngle(this Plane thisplane, Plane plane)
		{
			return 0;
		}

		/// <summary>
		/// This Method Returns the Closest Point to a Point on the Plane.
		/// </summary>
		/// <param name="thisPlane">The this plane.</param>
		/// <param name="point">The point.</param>
		/// <returns>The closest Point3d.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Point3d ClosestPointTo_(this Plane thisPlane, Point3d point)
		{
			return new Point3d();
		}

		/// <summary>
		/// This Method Returns the Distance to a Point.
		/// </summary>
		/// <param name="thisPlane">The this plane.</param>
		/// <param name="point">The target point.</param>
		/// <returns>The distance.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Double DistanceTo_(this Plane thisPlane, Point3d point)
		{
			return 0;
		}

		/// <summary>
		/// This Method Returns the Angle compared to the Horizontal Plane.
		/// </summary>
		/// <param name="thisPlane">The plane.</param>
		/// <returns>The angle.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Double GetNeigungToHorizontalPlane(this Plane thisPlane)
		{
			return 0;
		}
		#endregion
	}
}
