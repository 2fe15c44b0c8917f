namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    using Talrovel.Studio.CadApi.Colors;

    using Teigha.Geometry;

    using VectorDraw.Geometry;

    /// <summary>
    /// Extension methods for transforming VectorDraw types to Teigha types
    /// </summary>
    public static class VectorDrawExtensionsForTeigha
    {
        public static Point3d AsTheigaPoint(this gPoint point3d)
        {
            return new Point3d(point3d.X, point3d.Y, point3d.Z);
        }

        /// <summary>
        /// Converts VectorDraw vertexes to a Teigha Point3d array
        /// </summary>
        public static Teigha.Geometry.Point3d[] AsTheigaPointArray(this Vertexes vertexes)
        {
            return vertexes.AsPoints();
        }

        /// <summary>
        /// Converts a VectorDraw Matrix to a Teigha matrix.
        /// </summary>
        public static Matrix3d AsTheigaMatrix(this Matrix matrix)
        {
            double[] values =
                new double[]
                    {
                        matrix.m1,
                        matrix.m4,
                        matrix.m7,
                        matrix.m10,

                        matrix.m2,
                        matrix.m5,
                        matrix.m8,
                        matrix.m11,

                        matrix.m3,
                        matrix.m6,
                        matrix.m9,
                        matrix.m12,

                        matrix.m13,
                        matrix.m14,
                        matrix.m15,
                        matrix.m16,
                    };
            var returnResult=new Matrix3d(values);
            return returnResult;
        }


    }
}
