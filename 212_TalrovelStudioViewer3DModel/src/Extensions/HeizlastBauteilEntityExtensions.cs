/*
 * Fits a roof polygon into an Entity3DBase. It finds the tilt and the turn of the roof plane
 * against XY and maps the vertices into plane-local 2D coordinates. It then places and extrudes
 * the entity, as a 0.01 slab or, for deduction objects, as a 0.2 slab. GetLocalPoly2D scores each
 * candidate tilt by how far the mapped points leave the local plane.
 */
using System;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Viewer3D.Model.Entities;
using Teigha.Geometry;

namespace Talrovel.Studio.Viewer3D.Model.Extensions
{
    internal static class HeizlastBauteilEntityExtensions
    {
        /// <summary>
        /// Thickness of a deduction object, also used to shift it by half its thickness.
        /// </summary>
        private const double dickeAbzugsObjectInM = 0.2;

        internal static void BuildDachGeometry(this DachBaseEntity dachBauteilEntity, Point2d[] polyline2d, Entity3DBase entity3d, bool asAbzugsEntity)
        {
            using (Plane plane = new Plane(Point3d.Origin, Vector3d.ZAxis))
            {
                var dachOrigin = new Point3d(polyline2d[0].X, polyline2d[0].Y, dachBauteilEntity.Points[0].Z);
                // Unit normal of the roof.
                var vNormal = dachBauteilEntity.GetNormal()/dachBauteilEntity.GetNormal().Length;

                double neigung = 0.0;
                double rotation = 0.0;
                Point2d[] lokalPoly2D = null;

                var first = true;
                var stop = false;
                // Runs at most twice. The first pass uses the normal as given, and the second
                // flips it. The loop stops early once either tilt sign leaves less than 0.01 total
                // out-of-plane deviation.
                while (!stop)
                {
                    if (!first)
                    {
                        vNormal = -1.0 * vNormal;
                    }

                    using (Plane plane2 = new Plane(dachOrigin, vNormal))
                    {
                        var line = plane.IntersectWith(plane2);

                        // A roof parallel to XY has no intersection line, so the direction of the
                        // first polygon edge is used instead.
                        if (line == null)
                        {
                            var v2d = polyline2d[1] - polyline2d[0];
                            line = new Line3d(dachOrigin, new Vector3d(v2d.X, v2d.Y, 0.0));
                        }

                        neigung = plane2.GetAngle(plane);
                        rotation = line.Direction.GetAngleTo(Vector3d.YAxis);
                        line.Dispose();

                        var lokalPoly2DPositiv = dachBauteilEntity.GetLocalPoly2D(polyline2d, dachOrigin, neigung, rotation, out var differenzPositiv);
                        var lokalPoly2DNegativ = dachBauteilEntity.GetLocalPoly2D(polyline2d, dachOrigin, -neigung, rotation, out var differenzNegativ);

                        // Keeps the tilt sign whose local projection has the smaller summed |z|.
                        if (differenzNegativ < differenzPositiv)
                        {
                            neigung = -neigung;
                            lokalPoly2D = lokalPoly2DNegativ;
                        }
                        else
                        {
                            lokalPoly2D = lokalPoly2DPositiv;
                        }

                        if (differenzNegativ < 0.01 ||
                            differenzPositiv < 0.01 ||
                            !first)
                        {
                            stop = true;
                        }

                        first = false;
                    }
                }

                if (asAbzugsEntity)
                {
                    var dachheight = 1.0;
                    using (var polylineCurve = new PolylineCurve2d(new Point2dCollection(polyline2d)))
                    {
                        // The offset direction flips for outlines that are not clockwise. The
                        // shift is 0.2 / 2 = 0.1 along the upward-facing normal.
                        if (!polylineCurve.IsImUhrzeigersinn())
                        {
                            dachheight = -1.0;
                        }
                    }

                    entity3d.SetPositionZYX(
                        translation: dachOrigin.GetAsVector() + dachheight * dickeAbzugsObjectInM / 2.0 *
                                (vNormal.Z < 0.0 ? -vNormal : vNormal),
                        rotationZ: -rotation,
                        rotationY: -neigung,
                        rotationX: 0.0);

                    entity3d.CreatePolygon(lokalPoly2D, dickeAbzugsObjectInM);
                }
                else
                {
                    entity3d.SetPositionZYX(dachOrigin.GetAsVector(), -rotation, -neigung, 0);
                    entity3d.CreatePolygon(lokalPoly2D, 0.01);
                }
            }
        }

        /// <summary>
        /// Moves each vertex, using its Z from Points, relative to dachOrigin, then rotates it
        /// about Z by angle and about Y by neigung, and keeps X and Y. differenz sums |Z| and is 0
        /// when all points fall in the local plane. Points needs at least as many entries as
        /// polyline2d.
        /// </summary>
        public static Point2d[] GetLocalPoly2D(this DachBaseEntity dachBauteilEntity, Point2d[] polyline2d, Point3d dachOrigin, double neigung, double angle, out double differenz)
        {
            var rotY = Matrix3d.Rotation(neigung, Vector3d.YAxis, Point3d.Origin);
            var rotZ = Matrix3d.Rotation(angle, Vector3d.ZAxis, Point3d.Origin);

            var lokalPoly2D = new Point2d[polyline2d.Length];
            differenz = 0;
            for (int i = 0; i < lokalPoly2D.Length; i++)
            {
                var v = new Point3d(polyline2d[i].X, polyline2d[i].Y, dachBauteilEntity.Points[i].Z) - dachOrigin;
                v = v.TransformBy(rotZ);
                v = v.TransformBy(rotY);
                lokalPoly2D[i] = new Point2d(v.X, v.Y);
                differenz += Math.Abs(v.Z);
            }

            return lokalPoly2D;
        }
    }
}
