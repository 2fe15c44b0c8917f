/*
 * Finds a position for a connection of a pipe network component: the connection's own node
 * position if the component owns it, otherwise the midpoint between the node positions of two
 * external connections.
 */
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Extensions
{
  public static class RohrnetzBauteilExtensions
  {
    public static Point3D? TryGetAnschlussPosition(this IRohrnetzBauteil bauteil, Anschluss anschluss, Anschluss extern1, Anschluss extern2)
    {
      if (bauteil.Anschlüsse.ToArray().Contains(anschluss))
      {
        return anschluss.Node?.Position;
      }
      
      Point3D? anschlussPositionExtern1 = extern1?.Node?.Position;
      Point3D? anschlussPositionExtern2 = extern2?.Node?.Position;

      // Null if either external connection, its node or its position is missing; no midpoint is
      // formed from a single point.
      if (!anschlussPositionExtern1.HasValue || !anschlussPositionExtern2.HasValue)
      {
        return null;
      }

      return new Point3D(anschlussPositionExtern1.Value.X + (anschlussPositionExtern2.Value.X - anschlussPositionExtern1.Value.X) / 2,
                         anschlussPositionExtern1.Value.Y + (anschlussPositionExtern2.Value.Y - anschlussPositionExtern1.Value.Y) / 2,
                         anschlussPositionExtern1.Value.Z + (anschlussPositionExtern2.Value.Z - anschlussPositionExtern1.Value.Z) / 2);
    }
  }
}
