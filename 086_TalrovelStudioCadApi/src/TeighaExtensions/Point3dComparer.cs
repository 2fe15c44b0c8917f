using System.Collections.Generic;
using Teigha.Geometry;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.CadApi.TeighaExtensions
{
	/// <summary>
	/// This Provides the Point3d with more functionality.
	/// </summary>
	/// <remarks>
	/// <Documented date="2013-08-05" />
	/// </remarks>
	public class Point3dComparer : IEqualityComparer<Point3d>
	{
		#region extension methods
		/// <summary>
		/// This Method
		/// </summary>
		/// <param name="x">first point</param>
		/// <param name="y">second point</param>
		/// <returns>
		/// true or false
		/// </returns>
		/// <remarks>
		///<Documented date="2013-08-05" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Equals(Point3d x, Point3d y)
		{
			return false;
		}
		/// <summary>
		/// This Method returns the Hashcode.
		/// </summary>
		/// <param name="obj">point3d.</param>
		/// <returns>The created Hashcode.</returns>
		/// <remarks>
		///<Documented date="2013-08-05" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetHashCode(Point3d obj)
		{
			return 0;
		}
		#endregion
	}
}
