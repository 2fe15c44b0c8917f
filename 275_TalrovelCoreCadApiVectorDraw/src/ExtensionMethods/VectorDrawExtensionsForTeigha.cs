/*
 * Converts VectorDraw vertex lists and matrices to their Teigha counterparts.
 */
using VectorDraw.Geometry;
using TeighaPoint = Teigha.Geometry.Point3d;
using Talrovel.Core.CadApi.TeighaExtensions;

namespace Talrovel.Core.CadApi.VectorDraw.ExtensionMethods
{
    public static class VectorDrawExtensionsForTeigha
    {
        public static TeighaPoint[] AsTheigaPointArray(this Vertexes vertexes)
        {
            // The array is sized from Count and filled in enumeration order, so point i matches
            // the i-th vertex.
            TeighaPoint[] theigaPoints = new TeighaPoint[vertexes.Count];
            int index = 0;
            foreach (gPoint vertex in vertexes)
                theigaPoints[index++] = vertex.AsTeighaPoint();

            return theigaPoints;
        }

        public static Teigha.Geometry.Matrix3d AsTheigaMatrix(this Matrix matrix)
        {
            // Elements are listed row by row, A00 to A03 first, and passed to Matrix3d as one flat
            // array of sixteen.
            double[] matrixElements = new[]
            {
                matrix.A00, matrix.A01, matrix.A02, matrix.A03,
                matrix.A10, matrix.A11, matrix.A12, matrix.A13,
                matrix.A20, matrix.A21, matrix.A22, matrix.A23,
                matrix.A30, matrix.A31, matrix.A32, matrix.A33
            };

            return new Teigha.Geometry.Matrix3d(matrixElements);
        }
    }
}
