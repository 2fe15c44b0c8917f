using System;
using Teigha.Geometry;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.CadApi.TeighaExtensions
{
	/// <summary>
	///  This Provides the Matrix3d with more functionality.
	/// </summary>
	/// <remarks>
	/// <Documented date="2013-08-02" />
	/// </remarks>
	public static class Matrix3dExtensions
	{
		#region extension methods

		/// <summary>
		/// This Method calculates/Returns the Rad Angle to X axis. Of a Matrix3d.
		/// </summary>
		/// <param name="matrix">The matrix.</param>
		/// <returns>The Double wich represents the rad angle.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Double GetRotationX(this Matrix3d matrix)
		{
			return 0;
		}


		/// <summary>
		/// This Method calculates/Returns the Rad Angle to X axis. Of a Matrix3d.
		/// </summary>
		/// <param name="matrix">The matrix.</param>
		/// <returns>The Double wich represents the rad angle.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Double GetRotationY(this Matrix3d matrix)
		{
			return 0;
		}

		/// <summary>
		/// This Method Returns/Calculates the Rad Angle to X axis. Of a Matrix3d.
		/// </summary>
		/// <param name="matrix">The matrix.</param>
		/// <returns>The Double wich represents the rad angle.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Double GetRotationZ(this Matrix3d matrix)
		{
			return 0;
		}

		/// <summary>
		/// This Method Translates(Moves) to a new Position.
		/// </summary>
		/// <param name="matrix">The source.</param>
		/// <param name="insertionPoint">The new postion/target.</param>
		/// <returns>A new target matrix.</returns>
		/// <remarks>
		///<Documented date="2013-08-02" />
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Matrix3d TranslateTo(this Matrix3d matrix, Point3d insertionPoint)
		{
			return new Matrix3d();
		}

		#endregion
	}
}
