/*
 * Builds a transform that turns world axes into a frame aligned with a given line, so that objects
 * drawn along X can be laid onto that line. GetEcsAusrichtung takes the line's unit direction and
 * asks GetNearestPositiveAxis which of the six signed world axes it lies closest to. When that
 * axis is negative it flips the direction, so the frame always points toward a positive axis. It
 * completes the frame with a perpendicular and their cross product, then adds an extra rotation
 * chosen by the nearest axis.
 */
using System;
using Teigha.Geometry;

namespace Talrovel.Core.CadApi.Services
{
    public static class EcsAusrichtungsService
    {
        /// <summary>
        /// Names the world axis, ignoring sign, that a direction lies nearest to; it chooses the
        /// extra rotation in GetEcsAusrichtung.
        /// </summary>
        private enum NearestAxis
        {
            X,
            Y,
            Z,
        }

        public static Matrix3d GetEcsAusrichtung(LineSegment3d lineSegment, bool isSchema)
        {
            var lineDirection = lineSegment.Direction.GetNormal();
            var tuple = GetNearestPositiveAxis(lineDirection);

            var nearestAxis = tuple.Item1;
            // Flipping makes lines drawn in opposite directions give the same frame; for example
            // (-1,0,0) and (1,0,0) both align to +X.
            if (tuple.Item2)
                lineDirection = lineDirection.Negate();

            var result = lineDirection;
            // GetPerpendicularVector picks the second axis, and the cross product of the two unit
            // vectors gives the third, so the three are mutually perpendicular.
            var perpendicular = result.GetPerpendicularVector();
            var crossProduct = result.CrossProduct(perpendicular);
            var eCsAusrichtung =
                Matrix3d.AlignCoordinateSystem(
                    Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis, Vector3d.ZAxis, 
                    Point3d.Origin, result, perpendicular, crossProduct);

            switch (nearestAxis)
            {
                case NearestAxis.Y:
                    // For schema drawings the rotation is a full turn, which leaves the frame
                    // unchanged; otherwise a half turn about Z is post-multiplied.
                    if (isSchema)
                        eCsAusrichtung *= Matrix3d.Rotation(2 * Math.PI, Vector3d.ZAxis, Point3d.Origin);
                    else
                        eCsAusrichtung *= Matrix3d.Rotation(Math.PI, Vector3d.ZAxis, Point3d.Origin);

                    break;
                case NearestAxis.Z:
                    // Lines nearest Z get a quarter turn about X post-multiplied onto the
                    // alignment.
                    eCsAusrichtung *= Matrix3d.Rotation(0.5 * Math.PI, Vector3d.XAxis, Point3d.Origin);
                    break;
                case NearestAxis.X:
                    break;
            }

            return eCsAusrichtung;
        }

        private static (NearestAxis, bool) GetNearestPositiveAxis(Vector3d lineDirection)
        {
            var shallFlipNegative = false;
            var nearestAxis = NearestAxis.X;
            // Candidates are checked in the order +X, -X, +Y, -Y, +Z, -Z with a strict less-than,
            // so a tie keeps the earlier axis. For example (1,1,0)/√2 is 45° from both +X and +Y
            // and yields X without a flip.
            var angleTo1 = lineDirection.GetAngleTo(Vector3d.XAxis);
            var angleTo2 = lineDirection.GetAngleTo(-Vector3d.XAxis);
            if (angleTo2 < angleTo1)
            {
                nearestAxis = NearestAxis.X;
                shallFlipNegative = true;
                angleTo1 = angleTo2;
            }
            var angleTo3 = lineDirection.GetAngleTo(Vector3d.YAxis);
            if (angleTo3 < angleTo1)
            {
                nearestAxis = NearestAxis.Y;
                shallFlipNegative = false;
                angleTo1 = angleTo3;
            }
            var angleTo4 = lineDirection.GetAngleTo(-Vector3d.YAxis);
            if (angleTo4 < angleTo1)
            {
                nearestAxis = NearestAxis.Y;
                shallFlipNegative = true;
                angleTo1 = angleTo4;
            }
            var angleTo5 = lineDirection.GetAngleTo(Vector3d.ZAxis);
            if (angleTo5 < angleTo1)
            {
                nearestAxis = NearestAxis.Z;
                shallFlipNegative = false;
                angleTo1 = angleTo5;
            }
            if (lineDirection.GetAngleTo(-Vector3d.ZAxis) < angleTo1)
            {
                nearestAxis = NearestAxis.Z;
                shallFlipNegative = true;
            }
            return (nearestAxis, shallFlipNegative);
        }
    }
}
