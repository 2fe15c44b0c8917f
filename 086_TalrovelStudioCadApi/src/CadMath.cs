using System;
using System.Linq;
using Teigha.Geometry;
using System.Runtime.CompilerServices;

namespace Talrovel.Studio.CadApi
{
	/// <summary>
	/// Helperclass that provides some static math methods.
	/// </summary> 
	public static class CadMath
	{
		#region Public methods
		
		/// <summary>
		/// Gets the result of a radians from a degree.
		/// </summary>
		/// <param name="rad">The radians.</param>
		/// <returns>The radians.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double RadToDeg(double rad)
		{
			return 0;
		}
		
		/// <summary>
		/// Gets the result of a degree from a radian.
		/// </summary>
		/// <param name="deg">The degradians.</param>
		/// <returns>The degradians.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double DegToRad(double deg)
		{
			return 0;
		}
		
		#endregion
		
		#region Public methods

		/// <summary>
		/// Gets the Cadquadrant where the point ist.
		/// </summary>
		/// <param name="v">The vector.</param>
		/// <returns>The quadrantnumber.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GetQuadrant(Vector2d v)
		{
			return 0;
		}
		
		/// <summary>
		/// Gets the rad rotation of a vector in Comparison to the WorldBase.
		/// </summary>
		/// <param name="v">The vector.</param>
		/// <returns>The rotation (rad).</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GetRotation(Vector2d v)
		{
			return 0;
		}

		/// <summary>
		/// Gets the rad rotation of a vector in Comparison to a Vector.
		/// </summary>
		/// <param name="v">The vector.</param>
		/// <param name="vBase">The base vector.</param>
		/// <returns>The rotation (rad).</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static double GetRotation(Vector2d v, Vector2d vBase)
		{
			return 0;
		}

		#endregion

		#region GleichFunction

		/// <summary>
		/// Gleichs the specified a.
		/// </summary>
		/// <param name="a">a.</param>
		/// <param name="b">b.</param>
		/// <param name="tolerance">The tolerance.</param>
		/// <returns>true or false.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Boolean Gleich(double a, double b, Tolerance tolerance)
		{
			return true;
		}

		#endregion

		#region KleinerFunction

		/// <summary>
		/// Kleiners the specified a.
		/// </summary>
		/// <param name="a">a.</param>
		/// <param name="b">b.</param>
		/// <param name="tolerance">The tolerance.</param>
		/// <returns>true or false.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Boolean Kleiner(double a, double b, Tolerance tolerance)
		{
			return true;
		}

		/// <summary>
		/// KleinerGleiches the specified a.
		/// </summary>
		/// <param name="a">a.</param>
		/// <param name="b">b.</param>
		/// <param name="tolerance">The tolerance.</param>
		/// <returns>true or false.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Boolean KleinerGleich(double a, double b, Tolerance tolerance)
		{
			return true;
		}

		#endregion

		#region GroesserFunction

		/// <summary>
		/// Groessers the specified a.
		/// </summary>
		/// <param name="a">a.</param>
		/// <param name="b">b.</param>
		/// <param name="tolerance">The tolerance.</param>
		/// <returns>true or false.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Boolean Groesser(double a, double b, Tolerance tolerance)
		{
			return true;
		}

		/// <summary>
		/// GroesserGleiches the specified a.
		/// </summary>
		/// <param name="a">a.</param>
		/// <param name="b">b.</param>
		/// <param name="tolerance">The tolerance.</param>
		/// <returns>true or false.</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Boolean GroesserGleich(double a, double b, Tolerance tolerance)
		{
			return true;
		}

		#endregion
	}
}
