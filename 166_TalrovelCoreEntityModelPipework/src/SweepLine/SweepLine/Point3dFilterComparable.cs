/*
 * Provides tolerance comparisons for coordinates and two point orderings built on them. Values
 * closer than 0.001 count as equal. The comparers check X, Y, Z in turn, or Z, Y, X, and return at
 * the first axis that differs by more than the tolerance.
 */
using System.Collections.Generic;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine.SweepLine
{
	public static class Point3dExtensions
	{
		public const double Tolerance = 0.001;

		public static bool IsEqual(this double v1, double v2)
		{
			return System.Math.Abs(v2 - v1) < Tolerance;
		}

		public static bool IsEqualOrLess(this double v1, double v2)
		{
			return v2 - v1 > -Tolerance;
		}
		/// <summary>
		/// True when v1 is at least v2 minus the tolerance: 5.0 against 5.0005 is true, and 4.99
		/// against 5.0 is false.
		/// </summary>
		public static bool IsEqualOrBigger(this double v1, double v2)
		{
			return v2 - v1 < Tolerance;
		}

		public static bool IsLess(this double v1, double v2)
		{
			return v2 - v1 > Tolerance;
		}

		public static bool IsBigger(this double v1, double v2)
		{
			return v2 - v1 < -Tolerance;
		}
	}

	public class Point3dToleranceComparer : IComparer<Point3d>
	{
		/// <summary>
		/// For example, (1.0, 2.0, 0) against (1.0004, 1.5, 0) treats X as equal and returns 1 from
		/// Y.
		/// </summary>
		public int Compare(Point3d point1, Point3d point2)
		{
			if (point1.X.IsLess(point2.X))
			{
				return -1;
			}
			if (point1.X.IsBigger(point2.X))
			{
				return 1;
			}
			if (point1.Y.IsLess(point2.Y))
			{
				return -1;
			}
			if (point1.Y.IsBigger(point2.Y))
			{
				return 1;
			}
			if (point1.Z.IsLess(point2.Z))
			{
				return -1;
			}
			if (point1.Z.IsBigger(point2.Z))
			{
				return 1;
			}
			return 0;
		}
	}

	public class Point3dToleranceComparerZYX : IComparer<Point3d>
	{
		public int Compare(Point3d point1, Point3d point2)
		{
			if (point1.Z.IsLess(point2.Z))
			{
				return -1;
			}
			if (point1.Z.IsBigger(point2.Z))
			{
				return 1;
			}
			if (point1.Y.IsLess(point2.Y))
			{
				return -1;
			}
			if (point1.Y.IsBigger(point2.Y))
			{
				return 1;
			}
			if (point1.X.IsLess(point2.X))
			{
				return -1;
			}
			if (point1.X.IsBigger(point2.X))
			{
				return 1;
			}
			return 0;
		}
	}
}
