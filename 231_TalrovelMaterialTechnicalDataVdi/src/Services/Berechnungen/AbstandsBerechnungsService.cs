/*
 * Computes the center point of a pipe fitting from the positions and normal directions of its
 * connections, and the distance from each connection to that center, reduced by the connection's
 * insertion depth. The public TryGetZentrum overloads build the center with the private vector
 * helpers, the nested Line3d and Plane types, and the closest-point and line-plane intersection
 * routines. TryGetAbstand then takes that center and measures each connection against it. Inputs
 * are cast to GeometrieAnschlussDatenAdapterBase, and a missing position or normal yields null
 * instead of a value.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.RohreFormstücke;

using System;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Services.Berechnungen
{

    public static class AbstandsBerechnungsService
    {

        private static Vector3d Normalize(Vector3d v)
        {
            double length = GetLength(v);
            // Vectors shorter than 1e-8 (the literal 10e-9) have no usable direction, so a fixed
            // unit Y vector is returned instead of dividing by almost zero; a zero normal
            // therefore becomes (0,1,0).
            if (length < 10e-9)
            {
                return new Vector3d(0d, 1d, 0d);
            }

            return new Vector3d(v.X / length, v.Y / length, v.Z / length);
        }

        /// <summary>
        /// Point overloads exist because the code treats differences of points as Point3d and
        /// normalizes or scales them directly.
        /// </summary>
        private static Point3d Normalize(Point3d p)
        {
            return ToPoint3d(Normalize(ToVector3d(p)));
        }

        private static Vector3d ToVector3d(Point3d p)
        {
            return new Vector3d(p.X, p.Y, p.Z);
        }

        private static Point3d ToPoint3d(Vector3d v)
        {
            return new Point3d(v.X, v.Y, v.Z);
        }

        private static Vector3d ScaleBy(double s, Vector3d v)
        {
            return new Vector3d(s * v.X, s * v.Y, s * v.Z);
        }

        private static Point3d ScaleBy(double s, Point3d p)
        {
            return ToPoint3d(ScaleBy(s, ToVector3d(p)));
        }

        private static double GetLength(Vector3d v)
        {
            return Math.Sqrt(GetLengthSquared(v));
        }

        private static double GetLengthSquared(Vector3d v)
        {
            return v.X * v.X + v.Y * v.Y + v.Z * v.Z;
        }

        private static Vector3d GetOrthogonalVector(Vector3d v)
        {
            return new Vector3d(
                v.Y,
                v.X,
                v.Z);
        }

        /// <summary>
        /// Removes the component of p - PointOnPlane along the normal; this is an orthogonal
        /// projection because Plane stores a unit normal.
        /// </summary>
        internal static Point3d ProjectPointOntoPlane(Plane plane, Point3d p)
        {
            var normal = plane.Normal;
            var diff = p - plane.PointOnPlane;
            var dot = DotProduct(normal, new Vector3d(diff.X, diff.Y, diff.Z));
            return new Point3d(
                p.X - normal.X * dot,
                p.Y - normal.Y * dot,
                p.Z - normal.Z * dot);
        }

        public static Länge? TryGetAbstand(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2, Point3d? zentrum)
        {
            // With only the first connection the result is its distance or null; once a second
            // connection is present, a null first distance is replaced by zero before the second
            // is added, so the sum may cover only one side.
            Länge? result = default;

            if (anschluss1 is not null)
            {
                result = TryGetAbstand(anschluss1, zentrum);
            }

            if (anschluss2 is not null)
            {
                result ??= Länge.Zero;
                result = result + TryGetAbstand(anschluss2, zentrum);
            }

            return result;
        }

        /// <summary>
        /// Die Methode bestimmt das Zentrum des Rohrleitungsteils, wenn dieses einen Abzweig hat, so dass
        /// der Berechnung der lage der SK bestimmt werden kann
        /// </summary>
        public static Point3d? TryGetZentrum(
            IGeometrieAnschlussDaten anschlussDaten1Durchgang, IGeometrieAnschlussDaten anschlussDaten2Durchgang, IGeometrieAnschlussDaten anschlussDatenAbzweig)
        {
            // Null inputs pass the cast and lead to a null result, while an interface
            // implementation of another type throws InvalidCastException.
            var a1 = (GeometrieAnschlussDatenAdapterBase)anschlussDaten1Durchgang;
            var a2 = (GeometrieAnschlussDatenAdapterBase)anschlussDaten2Durchgang;
            var a3 = (GeometrieAnschlussDatenAdapterBase)anschlussDatenAbzweig;
            if (a1?.PositionInMeter is null || a2?.PositionInMeter is null || a3?.PositionInMeter is null)
            {
                return null;
            }

            var p1 = a1.PositionInMeter.Value;
            var p2 = a2.PositionInMeter.Value;
            var p3 = a3.PositionInMeter.Value;

            // Foot point p on the through-run axis nearest the branch position; the plane through
            // p facing the branch contains the run axis, and the branch axis pierces it at the
            // center. If the branch position lies on the run axis, p3 - p is zero and the plane
            // normal falls back to (0,1,0).
            var line = new Line3d(p1, p2);
            var p = GetClosestPointTo(line, p3);
            var normale = Normalize(p3 - p);
            var plane = new Plane(p, ToVector3d(normale));
            if (a3.Normale == null)
            {
                return null;
            }
            var dirAbzweig = a3.Normale.Value;
            var zentrum = Intersect(plane, new Line3d(p3, dirAbzweig));
            return zentrum;
        }

        internal static Point3d Intersect(Plane plane, Line3d line)
        {
            // Solves (PointOnLine + t·Direction - PointOnPlane)·Normal = 0 for a unit direction,
            // giving t = -fac. Example: plane through the origin with normal (0,0,1), line through
            // (1,2,5) with direction (0,0,1): dot = 1, dot2 = 5, fac = 5, result (1,2,0). A line
            // parallel to the plane gives dot = 0 and infinite or NaN coordinates, not an
            // exception.
            var dot = DotProduct(line.Direction, plane.Normal);
            var f = 1d / dot;

            var vec = ToVector3d(line.PointOnLine - plane.PointOnPlane);

            var dot2 = DotProduct(vec, plane.Normal);
            var fac = dot2 * f;

            var intersectionPoint = line.PointOnLine - ToPoint3d(ScaleBy(fac / GetLength(line.Direction), line.Direction));
            return intersectionPoint;
        }

        private static double DotProduct(Vector3d v1, Vector3d v2)
        {
            return v1.X * v2.X + v1.Y * v2.Y + v1.Z * v2.Z;
        }

        public static Point3d? TryGetZentrum(IGeometrieAnschlussDaten anschlussDaten1, IGeometrieAnschlussDaten anschlussDaten2)
        {
            var a1 = (GeometrieAnschlussDatenAdapterBase)anschlussDaten1;
            var a2 = (GeometrieAnschlussDatenAdapterBase)anschlussDaten2;

            if (a1?.PositionInMeter is null || a1.Normale == null)
            {
                return null;
            }
            if (a2?.PositionInMeter is null || a2.Normale == null)
            {
                return null;
            }

            var n1 = a1.Normale.Value;
            var n2 = a2.Normale.Value;
            var p1 = a1.PositionInMeter.Value;
            var p2 = a2.PositionInMeter.Value;

            Point3d zentrum;
            // Parallel or opposite normals have no single crossing point, so the midpoint is used:
            // p1 (0,0,0) and p2 (2,0,0) give (1,0,0).
            if (IsParallelTo(n1, n2))
            {
                zentrum = p1 + ScaleBy(0.5, p2 - p1);
            }
            else
            {
                // Same construction as the three-connection overload, with the first connection's
                // own axis in place of the run axis: the plane through the foot point facing p2 is
                // cut by the second connection's axis.
                var line = new Line3d(p1, n1);
                var p = GetClosestPointTo(line, p2);
                var normale = Normalize(p2 - p);
                var plane = new Plane(p, ToVector3d(normale));

                zentrum = Intersect(plane, new Line3d(p2, n2));
            }

            return zentrum;
        }

        private static Point3d GetClosestPointTo(Line3d line, Point3d p)
        {
            // A plane through p perpendicular to the line meets the line at the perpendicular
            // foot, which is the closest point.
            var plane = new Plane(p, line.Direction);
            var intersectionPoint = Intersect(plane, line);
            return intersectionPoint;
        }

        private static bool IsParallelTo(Vector3d v1, Vector3d v2)
        {
            var nv1 = Normalize(v1);
            var nv2 = Normalize(v2);
            // The absolute value makes opposite directions count as parallel; the threshold allows
            // about 0.008 degrees of deviation. Two zero vectors both normalize to (0,1,0) and
            // also count as parallel.
            return Math.Abs(DotProduct(nv1, nv2)) > 0.99999999d;
        }

        internal class Line3d
        {
            public Point3d PointOnLine
            {
                get;
            }
            public Vector3d Direction
            {
                get;
            }

            /// <summary>
            /// Direction is normalized here but not in the other constructor, so lines built from a
            /// connection normal keep that vector's length.
            /// </summary>
            public Line3d(Point3d startPoint, Point3d endPoint)
                : this(startPoint, Normalize(ToVector3d(endPoint - startPoint)))
            {
            }

            public Line3d(Point3d pointOnLine, Vector3d direction)
            {
                PointOnLine = pointOnLine;
                Direction = direction;
            }
        }

        internal class Plane
        {
            public Point3d PointOnPlane
            {
                get;
            }
            public Vector3d Normal
            {
                get;
            }

            public Plane(Point3d pointOnPlane, Vector3d normal)
            {
                PointOnPlane = pointOnPlane;
                // Normalizing here lets ProjectPointOntoPlane use the normal without dividing by
                // its length.
                Normal = Normalize(normal);
            }
        }

        private static Länge? TryGetAbstand(IGeometrieAnschlussDaten anschlussDaten, Point3d? zentrum)
        {
            var da = (GeometrieAnschlussDatenAdapterBase)anschlussDaten;
            if (da?.PositionInMeter is null || da.Normale == null)
            {
                return default;
            }

            if (!zentrum.HasValue)
            {
                return default;
            }

            var normale = da.Normale.Value;
            var p1 = da.PositionInMeter.Value;
            // The distance from the position to its projection equals |(p1 - center)·normal|, the
            // offset along the connection axis only, ignoring sideways offset. Example: center
            // (0,0,0), position (0.3,0.1,0), normal (1,0,0) give projection (0,0.1,0) and 0.3 m.
            var plane = new Plane(zentrum.Value, normale);
            var pointOnPlane = ProjectPointOntoPlane(plane, p1);
            var abstand = Länge.FromMeter(GetLength(ToVector3d(p1 - pointOnPlane)));

            abstand = GetUmEinschubtiefeKorrigiertenAbstand(anschlussDaten, abstand);

            return abstand;
        }

        private static Länge GetUmEinschubtiefeKorrigiertenAbstand(IGeometrieAnschlussDaten anschluss, Länge abstand)
        {
            // Insertion depth is subtracted when set, e.g. 0.3 m minus 0.05 m gives 0.25 m; the
            // result is not bounded at zero.
            if (anschluss.Einschubtiefe.HasValue)
            {
                abstand -= anschluss.Einschubtiefe.Value;
            }

            return abstand;
        }
    }
}
