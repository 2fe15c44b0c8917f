/*
 * Converts VectorDraw vertex lists and matrices into Teigha points and matrices, the inverse of
 * the Teigha-to-VectorDraw extensions.
 */
using Talrovel.Core.CadApi.TeighaExtensions;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods
{
    public static class VectorDrawExtensionsForTeigha
    {
        public static Teigha.Geometry.Point3d[] AsTheigaPointArray(this VectorDraw.Geometry.Vertexes vertexes)
        {
            // das geht auch per linq aber ist hier mehr overhead!!!
            var points = new Teigha.Geometry.Point3d[vertexes.Count];
            // The array is sized from Count and filled in enumeration order, so an empty list
            // gives an empty array.
            int count = 0;
            foreach(var gPoint in vertexes)
            {
                points[count++] = gPoint.AsTeighaPoint();
            }
            return points;
        }
        public static Teigha.Geometry.Matrix3d AsTheigaMatrix(this  VectorDraw.Geometry.Matrix matrix)
        {
            // Row-major packing: field Arc goes to data[r * 4 + c], so A21 lands at 9 and A30 at
            // 12, and the array is handed to the Matrix3d array constructor.
            var data = new double[16];
            data[0] = matrix.A00;
            data[1] = matrix.A01;
            data[2] = matrix.A02;
            data[3] = matrix.A03;

            data[4] = matrix.A10;
            data[5] = matrix.A11;
            data[6] = matrix.A12;
            data[7] = matrix.A13;

            data[8] = matrix.A20;
            data[9] = matrix.A21;
            data[10] = matrix.A22;
            data[11] = matrix.A23;

            data[12] = matrix.A30;
            data[13] = matrix.A31;
            data[14] = matrix.A32;
            data[15] = matrix.A33;

            return new Teigha.Geometry.Matrix3d(data);
        }
    }
}
