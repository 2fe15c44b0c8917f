using Talrovel.Core.CadApi.TeighaExtensions;

using Teigha.Geometry;

using VectorDraw.Geometry;

namespace Talrovel.Core.CadApi.VectorDraw.ExtensionMethods
{
    /// <summary>
    /// Extension Methods für Geometrie-Teigha module.
    /// </summary>
    public static class TeighaExtensionsForVectorDraw
    {
        /// <summary>
        /// Liefert eine VectorDraw Punktliste aus dem übergeordneten Array.
        /// </summary>
        /// <param name="points">Das übergeordnete Array.</param>
        /// <returns>Die neue VectorDraw Punktliste.</returns>
        public static gPoints AsVdrawPoints(this Point3d[] points)
        {
            // The target list is allocated at the source length, and an empty array gives an empty
            // list.
            int length = points.GetLength(0);
            var vDrawpoints = new gPoints(length);
            for (int i = 0; i < length; i++)
            {
                vDrawpoints.Add(points[i].AsVdrawPoint());
            }

            return vDrawpoints;
        }

        /// <summary>
        /// Konverterter zu VectorDraw Matrix.
        /// </summary>
        /// <param name="matrix3d">The matrix3d.</param>
        /// <returns>The new VectorDraw's Matrix.</returns>
        public static Matrix AsVdrawMatrix(this Teigha.Geometry.Matrix3d matrix3d)
        {
            // Copied element by element, row then column, so both libraries share the same layout
            // and no transpose takes place.
            return new Matrix
            {
                A00 = matrix3d[0, 0],
                A01 = matrix3d[0, 1],
                A02 = matrix3d[0, 2],
                A03 = matrix3d[0, 3],
                A10 = matrix3d[1, 0],
                A11 = matrix3d[1, 1],
                A12 = matrix3d[1, 2],
                A13 = matrix3d[1, 3],
                A20 = matrix3d[2, 0],
                A21 = matrix3d[2, 1],
                A22 = matrix3d[2, 2],
                A23 = matrix3d[2, 3],
                A30 = matrix3d[3, 0],
                A31 = matrix3d[3, 1],
                A32 = matrix3d[3, 2],
                A33 = matrix3d[3, 3],
            };
        }
    }
}
