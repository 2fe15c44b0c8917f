/*
 * Describes a joint where two pipe segments meet. The constructor shortens both pipes back from
 * the joint point and stores the resulting positions. TryGetBendRoatationAngle uses the original,
 * unshortened segments to derive a rotation angle for the bend placed at the joint.
 */
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Studio.CadApi.DocumentHandling;
using Teigha.Geometry;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.CreateBendsCommand
{
    internal class VerbindungsInfo
    {
        public VerbindungsInfo(Point3d verbindungsPosition, double verbindungsLänge, RohrEntityInfo rohrEntityInfo1, RohrEntityInfo rohrEntityInfo2, string layer)
        {
            Layer = layer;
            VerbindungsPosition = verbindungsPosition;
            RohrEntityInfo1 = rohrEntityInfo1;
            RohrEntityInfo2 = rohrEntityInfo2;

            // Both shortenings run once, here, using the same joint point and length.
            // ChangedPosition1 and ChangedPosition2 are fixed for the lifetime of the instance.
            ChangedPosition1 = rohrEntityInfo1.KürzeRohrVonVerbindungsPunktAus(verbindungsPosition, verbindungsLänge);
            ChangedPosition2 = rohrEntityInfo2.KürzeRohrVonVerbindungsPunktAus(verbindungsPosition, verbindungsLänge);

        }

        public string Layer { get; }

        public Point3d VerbindungsPosition { get; }
        public RohrEntityInfo RohrEntityInfo1 { get; }
        public RohrEntityInfo RohrEntityInfo2 { get; }

        public Point3d ChangedPosition1 { get; }

        public Point3d ChangedPosition2 { get; }

        public double? TryGetBendRoatationAngle(ICadDocument doc)
        {
            var comparer = new Point3dComparer();

            Vector3d direction1;

            // The sign is flipped when the joint is the end point, so both directions are measured
            // the same way relative to the joint. The method returns null if the joint matches
            // neither end of a segment under Point3dComparer.
            if (comparer.Equals(RohrEntityInfo1.OriginalLineSegment.StartPoint, VerbindungsPosition))
            {
                direction1 = RohrEntityInfo1.OriginalLineSegment.AsVector().GetNormal(); 
            }
            else if (comparer.Equals(RohrEntityInfo1.OriginalLineSegment.EndPoint, VerbindungsPosition))
            {
                direction1 = -RohrEntityInfo1.OriginalLineSegment.AsVector().GetNormal();
            }
            else
            {
                return null;
            }

            Vector3d direction2;

            if (comparer.Equals(RohrEntityInfo2.OriginalLineSegment.StartPoint, VerbindungsPosition))
            {
                direction2 = RohrEntityInfo2.OriginalLineSegment.AsVector().GetNormal();
            }
            else if (comparer.Equals(RohrEntityInfo2.OriginalLineSegment.EndPoint, VerbindungsPosition))
            {
                direction2 = -RohrEntityInfo2.OriginalLineSegment.AsVector().GetNormal();
            }
            else
            {
                return null;
            }

            // Adding the two unit vectors gives the bisector of the two pipe directions. For
            // example, +X and +Y give (1,1,0).
            var avgDirection = new Vector3d(direction1.X + direction2.X, direction1.Y + direction2.Y, direction1.Z + direction2.Z);

            // The angle is measured about -Z and converted to degrees, then offset by 45. For
            // (1,1,0) this gives 45 - 45 = 0.
            var angle = avgDirection.GetAngleTo(Vector3d.XAxis, -Vector3d.ZAxis) * 180 / System.Math.PI - 45;

            return angle;
        }

    }
}
