/*
 * Helpers for the jigs: a two-argument arctangent and the signed angle of a segment measured in
 * the UCS plane.
 */
using System;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.BricsCad.EntityJigs
{
    internal class JigUtils
    {
        /// <summary>
        /// Atan() nach C#-Konvention und <see cref="Math.Atan(double)" />
        /// </summary>
        public static double Atan(double y, double x)
        {
            // Branches on the sign of x; when x is 0 the result depends only on the sign of y, and
            // when both are 0 it is 0.
            if (x > 0)
            {
                return Math.Atan(y / x);
            }

            if (x < 0)
            {
                return y >= 0 ? Math.Atan(y / x) + Math.PI : Math.Atan(y / x) - Math.PI; //-3.1415926535897931
            }

            if (y > 0)
            {
                return Math.PI / 2.0;
            }

            if (y < 0)
            {
                return 0.0 - Math.PI / 2.0;
            }

            return 0.0;
        }

        /// <summary>
        /// Measures the direction from startPoint to endPoint against xdir: x is its component
        /// along xdir, and crossProduct is its component along the UCS Z axis crossed with xdir,
        /// which lies in the UCS plane at right angles to xdir. Halving the vector scales both
        /// components alike, so the angle does not change.
        /// </summary>
        public static double ComputeAngle(Point3d startPoint, Point3d endPoint, Vector3d xdir,
            Matrix3d ucs)
        {
            // Drehwinkel 2D-Polylinie, um  auf xy-Ebene zu kommen
            var vec = new Vector3d(
                (endPoint.X - startPoint.X) / 2.0,
                (endPoint.Y - startPoint.Y) / 2.0,
                (endPoint.Z - startPoint.Z) / 2.0);

            double x = vec.DotProduct(xdir); // Ankathete

            var baseDirYAxis = Vector3d.ZAxis;
            baseDirYAxis = baseDirYAxis.TransformBy(ucs);

            var crossProduct = vec.DotProduct(baseDirYAxis.CrossProduct(xdir));

            double angle = Atan(crossProduct, x);

            return angle;
        }
    }
}
