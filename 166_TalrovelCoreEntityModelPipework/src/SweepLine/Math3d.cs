/*
 * Tests whether a point lies on a segment by projecting it onto the segment direction. A
 * projection outside zero to the length fails; otherwise the foot point must be within 0.01 of the
 * point.
 */
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.SweepLine
{
	public static class Math3d
	{
		static readonly Tolerance Tolerance = new Tolerance(0.01, 0.01);

		/// <summary>
		/// Determines whether a Line segment contains a point
		/// </summary>
		public static bool LineSegmentContainsPoint(this Point3d start, Point3d end, Point3d point)
		{
			var v1 = end - start;
			var n1 = v1.GetNormal();
			var v2 = point - start;
			var dot = n1.DotProduct(v2);

			if (dot < 0)
			{
				return false;
			}

			if (dot > v1.Length)
			{
				return false;
			}
			// For example, (0,0,0)-(10,0,0) and (4,0.005,0) give dot 4 and foot (4,0,0), which
			// matches.
			var pp = start + n1 * dot;
			if (pp.IsEqualTo(point, Tolerance))
			{
				return true;
			}

			return false;
		}
	}
}
