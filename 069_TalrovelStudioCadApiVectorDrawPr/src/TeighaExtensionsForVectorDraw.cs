namespace Talrovel.Studio.CadApi.VectorDrawProvider
{
    using Talrovel.Studio.CadApi.GraphicPrimitives;

    using Teigha.Geometry;

    using VectorDraw.Geometry;

    /// <summary>
    /// Extension methods for transforming Teigha types to VectorDraw types
    /// </summary>
    public static class TeighaExtensionsForVectorDraw
    {
        /// <summary>
        /// Reads a teigha Point3d and returns a VectorDraw point
        /// </summary>
        public static gPoint AsVdrawPoint(this Point3d point3d)
        {
            return new gPoint(point3d.X, point3d.Y, point3d.Z);
        }

        /// <summary>
        /// Converts Teigha Point3d values to a VectorDraw point collection
        /// </summary>
        public static gPoints AsVdrawPoints(this Point3d[] points)
        {
            var numValues = points.Length;
            var vertexes = new gPoints(null, numValues, numValues);
            for (int i = 0; i < numValues; i++)
                vertexes.AddXY(points[i].X, points[i].Y);
            vertexes.nullOwner = false;
            return vertexes;
        }

        /// <summary>
        /// Converts a Teigha matrix. to a VectorDraw Matrix
        /// </summary>
        public static Matrix AsVdrawMatrix(this Matrix3d matrix3d)
        {
            Matrix matrix = new Matrix();
            matrix.m1 = matrix3d.CoordinateSystem3d.Xaxis.X;
            matrix.m2 = matrix3d.CoordinateSystem3d.Xaxis.Y;
            matrix.m3 = matrix3d.CoordinateSystem3d.Xaxis.Z;
            matrix.m4 = matrix3d.CoordinateSystem3d.Yaxis.X;
            matrix.m5 = matrix3d.CoordinateSystem3d.Yaxis.Y;
            matrix.m6 = matrix3d.CoordinateSystem3d.Yaxis.Z;
            matrix.m7 = matrix3d.CoordinateSystem3d.Zaxis.X;
            matrix.m8 = matrix3d.CoordinateSystem3d.Zaxis.Y;
            matrix.m9 = matrix3d.CoordinateSystem3d.Zaxis.Z;
            matrix.m10 = matrix3d.CoordinateSystem3d.Origin.X;
            matrix.m11 = matrix3d.CoordinateSystem3d.Origin.Y;
            matrix.m12 = matrix3d.CoordinateSystem3d.Origin.Z;
            matrix.m13 = 0;
            matrix.m14 = 0;
            matrix.m15 = 0;
            matrix.m16 = 1;
            
            return matrix;
        }


        /// <summary>
        /// Converts a CadApi BoundingBox to a VectorDraw Box
        /// </summary>
        public static Box AsVdrawBoundingBox(this BoundingBox boundingBox)
        {
            return new Box(boundingBox.MinPoint.X, boundingBox.MinPoint.Y,
                           boundingBox.MaxPoint.X, boundingBox.MaxPoint.Y);
        }
    }
}
