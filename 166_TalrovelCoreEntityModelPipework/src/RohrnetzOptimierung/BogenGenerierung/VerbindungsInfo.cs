/*
 * Describes one corner between two pipes. Its constructor shortens both RohrEntityInfos by
 * verbindungsLänge at the corner and keeps the two new endpoints, which ZeichneFasen joins as the
 * chamfer line.
 */
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.RohrnetzOptimierung.BogenGenerierung
{
    internal class VerbindungsInfo
    {
        public VerbindungsInfo(Point3d verbindungsPosition, double verbindungsLänge, RohrEntityInfo rohrEntityInfo1, RohrEntityInfo rohrEntityInfo2, string layer)
        {
            Layer = layer;
            VerbindungsPosition = verbindungsPosition;
            RohrEntityInfo1 = rohrEntityInfo1;
            RohrEntityInfo2 = rohrEntityInfo2;
            // The shared RohrEntityInfo objects are changed here, so creating a VerbindungsInfo
            // records the cut even before anything is drawn.
            ChangedPosition1 = rohrEntityInfo1.KürzeRohrVonVerbindungsPunktAus(verbindungsPosition, verbindungsLänge);
            ChangedPosition2 = rohrEntityInfo2.KürzeRohrVonVerbindungsPunktAus(verbindungsPosition, verbindungsLänge);
        }

        public string Layer { get; }

        public Point3d VerbindungsPosition { get; }

        public RohrEntityInfo RohrEntityInfo1 { get; }

        public RohrEntityInfo RohrEntityInfo2 { get; }

        public Point3d ChangedPosition1 { get;  }

        public Point3d ChangedPosition2 { get;  }

    }
}
