using System.Drawing;
using WinPoint = System.Windows.Point;
using WinRect = System.Windows.Rect;
using System;
using Teigha.Geometry;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.CadApi
{
	/// <summary>
	/// Extension methods to enhance the functionality of struct points and rectangles from the WPF and GDI.
	/// </summary>
	public static class ConversionsForWindows
	{
		#region Extension Methods

		/// <summary>
		/// Represents Point3d as Point on the XY plane.
		/// </summary>
		/// <param name="point3d">The point3d.</param>
		/// <returns>The point.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Point AsPoint2D(this Point3d point3d)
		{
			return new Point(0, 0);
		}
		
		/// <summary>
		/// Generates the array of coordinates' values from an existing point.
		/// </summary>
		/// <param name="point3d">The point3d.</param>
		/// <returns>Coordinates array.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Double[] AsArray(this Point3d point3d)
		{
			return null;
		}
		
		/// <summary>
		/// Represents Point as Point3d as Z value is 0.
		/// </summary>
		/// <param name="pointF">The pointF.</param>
		/// <returns>The point3d.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Point3d AsPoint(this PointF pointF)
		{
			return new Point3d();
		}
		
		/// <summary>
		/// Returns Rectangle as point.
		/// </summary>
		/// <param name="rect">The rect.</param>
		/// <returns>The point3d.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Point3d MidPoint(this WinRect rect)
		{
			return new Point3d();
		}
		
		/// <summary>
		/// Returns rectangle as point.
		/// </summary>
		/// <param name="rect">The rect.</param>
		/// <returns>The point3d.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Point3d MidPoint(this RectangleF rect)
		{
			return new Point3d();
		}
		
		/// <summary>
		/// Converts 'System.Windows.Rect' instance into 'System.Drawing.RectangleF' instance.
		/// </summary>
		/// <param name="rect">The rect.</param>
		/// <returns>The rectanglef.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static RectangleF AsRectF(this WinRect rect)
		{
			return new RectangleF();
		}
		
		/// <summary>
		/// Converts 'System.Drawing.RectangleF' to 'System.Windows.Rect'.
		/// </summary>
		/// <param name="rect">The rect.</param>
		/// <returns>The rect.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static WinRect AsRect(this RectangleF rect)
		{
			return new WinRect();
		}
		
		#region Editor Extension Methods
		
		/// <summary>
		/// Given a rect, will create a new one that results in centering the original rect to within a center rect.
		/// </summary>
		/// <param name="rectToCenter">The <see paramref="rectToCenter"/>.</param>
		/// <param name="rectCenter">The <see paramref="rectCenter"/>.</param>
		/// <returns>A new rect that is centered when applied over the second rect composed of plus the (X,Y) offsets of the original rect.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static WinRect CenterTo(this WinRect rectToCenter, WinRect rectCenter)
		{
			return new WinRect();
		}
		#endregion

		#endregion
	}
}
