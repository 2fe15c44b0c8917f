/*
 * Converts Teigha point arrays and matrices into their VectorDraw counterparts, one element or
 * entry at a time.
 */
using Talrovel.Core.CadApi.TeighaExtensions;
using VectorDraw.Geometry;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.ExtensionMethods
{
    public static class TeighaExtensionsForVectorDraw
    {
        /// <summary>
        /// The gPoints list is created with the array length as its size and filled in order, so an
        /// empty array gives an empty list.
        /// </summary>
        public static gPoints AsVdrawPoints(this Teigha.Geometry.Point3d[] points)
        {
            var length = points.GetLength(0);
            // das geht auch per linq aber ist hier mehr overhead!!!
            var gPoints = new gPoints(length);
            for( int i = 0; i < length; i++)
            {
                gPoints.Add(points[i].AsVdrawPoint());
            }
            return gPoints;
        }

        public static VectorDraw.Geometry.Matrix AsVdrawMatrix(this  Teigha.Geometry.Matrix3d matrix3d)
        {
            // Element (row, column) of the Teigha matrix goes to field A{row}{column}, so the
            // layout is copied without transposing. For example, element (2, 1) becomes A21.
            return new VectorDraw.Geometry.Matrix
            {
                A00 = matrix3d.get_ElementAt(0, 0),
                A01 = matrix3d.get_ElementAt(0, 1),
                A02 = matrix3d.get_ElementAt(0, 2),
                A03 = matrix3d.get_ElementAt(0, 3),
                A10 = matrix3d.get_ElementAt(1, 0),
                A11 = matrix3d.get_ElementAt(1, 1),
                A12 = matrix3d.get_ElementAt(1, 2),
                A13 = matrix3d.get_ElementAt(1, 3),
                A20 = matrix3d.get_ElementAt(2, 0),
                A21 = matrix3d.get_ElementAt(2, 1),
                A22 = matrix3d.get_ElementAt(2, 2),
                A23 = matrix3d.get_ElementAt(2, 3),
                A30 = matrix3d.get_ElementAt(3, 0),
                A31 = matrix3d.get_ElementAt(3, 1),
                A32 = matrix3d.get_ElementAt(3, 2),
                A33 = matrix3d.get_ElementAt(3, 3) 
            };
        }
    }
}
