/*
 * Reads rotation angles and diagonal entries from a Teigha Matrix3d, builds copies with a new
 * diagonal or new translation entries, and prints the matrix as four tab-separated rows. The three
 * rotation getters compute the same angle beta, and the X and Z angles are derived from it.
 */
using System;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.TeighaExtensions
{
	public static class Matrix3dExtensions
	{
		public static double GetRotationX(this Matrix3d matrix)
		{
            // The second atan2 argument is a square root, so beta stays within [−π/2, π/2] and
            // cos(beta) is never negative. Dividing by it below therefore keeps each atan2 result
            // in the same quadrant.
            double beta = Math.Atan2(-matrix[2, 0], Math.Sqrt(Math.Pow(matrix[0, 0], 2) + Math.Pow(matrix[1, 0], 2)));
			return Math.Atan2(matrix[2, 1] / Math.Cos(beta), matrix[2, 2] / Math.Cos(beta));
		}

        public static double GetRotationY(this Matrix3d matrix)
        {
            double beta = Math.Atan2(-matrix[2, 0], Math.Sqrt(Math.Pow(matrix[0, 0], 2) + Math.Pow(matrix[1, 0], 2)));
            return beta;
        }

        public static double GetRotationZ(this Matrix3d matrix)
        {
            double beta = Math.Atan2(-matrix[2, 0], Math.Sqrt(Math.Pow(matrix[0, 0], 2) + Math.Pow(matrix[1, 0], 2)));
            // Example: a pure rotation by θ about Z has [0,0] = cos θ, [1,0] = sin θ and [2,0] =
            // 0, so beta is 0 and the result is θ.
            return Math.Atan2(matrix[1, 0] / Math.Cos(beta), matrix[0, 0] / Math.Cos(beta));
        }

        public static double GetScaleX(this Matrix3d matrix)
        {
            // This is the raw diagonal entry, and it equals the scale factor only when the matrix
            // holds no rotation.
            return matrix[0, 0];
        }

        public static double GetScaleY(this Matrix3d matrix)
        {
            return matrix[1, 1];
        }

        public static double GetScaleZ(this Matrix3d matrix)
        {
            return matrix[2, 2];
        }


        /// <summary>
        /// Ändert die Skalierung der angegebenen Matrix.
        /// </summary>
        /// <param name="matrix">Matrix, welche geändert werden soll</param>
        /// <param name="scaleX">Skalierung in X-Richtung</param>
        /// <param name="scaleY">Skalierung in Y-Richtung</param>
        /// <param name="scaleZ">Skalierung in Z-Richtung</param>
        /// <returns>Geänderte Matrix</returns>
        public static Matrix3d ScaleTo(this Matrix3d matrix, double scaleX, double scaleY, double scaleZ)
        {
        	// Only indices 0, 5, 10 and 15 of the flattened 4x4 array, its diagonal, are
        	// overwritten. Off-diagonal entries are kept, and a new matrix is returned.
        	var elements = matrix.ToArray();
        	elements[0] = scaleX;
        	elements[5] = scaleY;
        	elements[10] = scaleZ;
        	elements[15] = 1;
			return new Matrix3d(elements);
        }

		/// <summary>
		/// Ändert die Translation der angegebenen Matrix.
		/// </summary>
		/// <param name="matrix">Matrix, welche geändert werden soll</param>
		/// <param name="insertionPoint">Einfügepunkt</param>
		/// <returns>Geänderte Matrix</returns>
		public static Matrix3d TranslateTo(this Matrix3d matrix, Point3d insertionPoint)
		{
			var elements = matrix.ToArray();
			// Indices 3, 7 and 11 receive the insertion point, and every other element is copied
			// unchanged.
			elements[3] = insertionPoint.X;
			elements[7] = insertionPoint.Y;
			elements[11] = insertionPoint.Z;
			return new Matrix3d(elements);
		}

        public static string ToStringRows(this Matrix3d mat)
        {
        	return $"{mat[0, 0]:F3}\t{mat[0, 1]:F3}\t{mat[0, 2]:F3}\t{mat[0, 3]:F3}" + Environment.NewLine +
				   $"{mat[1, 0]:F3}\t{mat[1, 1]:F3}\t{mat[1, 2]:F3}\t{mat[1, 3]:F3}" + Environment.NewLine +
				   $"{mat[2, 0]:F3}\t{mat[2, 1]:F3}\t{mat[2, 2]:F3}\t{mat[2, 3]:F3}" + Environment.NewLine +
				   $"{mat[3, 0]:F3}\t{mat[3, 1]:F3}\t{mat[3, 2]:F3}\t{mat[3, 3]:F3}";
        }
	}
}
