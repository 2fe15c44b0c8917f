/*
 * Provides small conversion and comparison helpers between Teigha geometry types, WPF Media3D
 * vectors and VectorDraw points. The gPoint methods build a new gPoint from the input and
 * transform it with one of the document's view, world or user matrices. FromViewToUserCoordinate
 * chains the view-to-world step with world-to-user.
 */
using System;
using System.Windows.Media.Media3D;
using Teigha.Geometry;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Core.CadApi.TeighaExtensions
{
    public static class Vector3dExtensions
    {
        /// <summary>
        /// Uses the vector's components as point coordinates, that is, the point reached from the
        /// origin.
        /// </summary>
        public static Point3d ToPoint3d(this Vector3d vector3d)
        {
            return new Point3d(vector3d.ToArray());
        }

        public static Point2d ToPoint2d(this Vector2d vector2d)
        {
            return new Point2d(vector2d.ToArray());
        }

        public static Vector2d GetVectorXY(this Vector3d vector3d)
        {
            return new Vector2d(vector3d.X, vector3d.Y);
        }

        public static Vector3D AsVector3D(this Vector3d vector)
        {
            return new Vector3D(vector.X, vector.Y, vector.Z);
        }

        public static Vector3d AsVector3d(this Vector3D vector)
        {
            return new Vector3d(vector.X, vector.Y, vector.Z);
        }

        public static Vector3d Abs(this Vector3d vector3d)
        {
            return new Vector3d(Math.Abs(vector3d.X), Math.Abs(vector3d.Y), Math.Abs(vector3d.Z));
        }

        public static bool IsZeroLength(this Vector3d vector3d)
        {
            // Uses a fixed absolute threshold of 0.001, independent of any Tolerance. Example:
            // (0.0005,0,0) counts as zero length, while (0.002,0,0) does not.
            return vector3d.Length < 0.001;
        }

        public static gPoint FromViewToWorldCoordinate(this gPoint pointInViewCoordinates, vdDocument vdDoc)
        {
            gPoint pointInWorldCoordinates = new gPoint(pointInViewCoordinates);
            return vdDoc.View2WorldMatrix.Transform(pointInWorldCoordinates);
        }

        public static gPoint FromWorldToViewCoordinate(this gPoint pointInWorldCoordinates, vdDocument vdDoc)
        {
            gPoint pointInViewCoordinates = new gPoint(pointInWorldCoordinates);
            return vdDoc.World2ViewMatrix.Transform(pointInViewCoordinates);
        }

        public static gPoint FromViewToUserCoordinate(this gPoint pointInViewCoordinates, vdDocument vdDoc)
        {
            gPoint pointinWorldCoordinates = pointInViewCoordinates.FromViewToWorldCoordinate(vdDoc);
            return vdDoc.World2UserMatrix.Transform(pointinWorldCoordinates);
        }

        public static gPoint FromUserToWorldCoordinate(this gPoint pointInUserCoordinates, vdDocument vdDoc)
        {
            gPoint pointInWorldCoordinates = new gPoint(pointInUserCoordinates);
            return vdDoc.User2WorldMatrix.Transform(pointInWorldCoordinates);
        }

        public static gPoint FromWorldToUserCoordinate(this gPoint pointInWorldCoordinates, vdDocument vdDoc)
        {
            gPoint pointinUserCoordinates = new gPoint(pointInWorldCoordinates);
            return vdDoc.World2UserMatrix.Transform(pointinUserCoordinates);
        }

        /// <summary>
        /// Flattens onto the XY plane by setting z to 0 while keeping x and y.
        /// </summary>
        public static gPoint ConvertTo2DPoint(this gPoint point)
        {
            return new gPoint(point.x, point.y, 0);
        }

        /// <summary>
        /// Compares the vectors as points with IsEqualTo's default tolerance.
        /// </summary>
        public static bool IsEqual(this Vector3d vector3d, Vector3d other)
        {
            return vector3d.ToPoint3d()
                .IsEqualTo(other.ToPoint3d());
        }
    }
}
