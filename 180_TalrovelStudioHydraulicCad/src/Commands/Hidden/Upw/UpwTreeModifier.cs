/*
 * Rebuilds a UpwTree so that every PipeSegment node is lengthened or shortened by a factor s of
 * its own length. Other nodes are copied, and s passes unchanged to all subtrees. Only the segment
 * end away from where the tree enters it moves, and Offset records that end's shift.
 */
using System.Linq;
using Talrovel.Api.Upw;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.Upw;

public static class UpwTreeModifier {
    private static string GetPositionAsString(UpwPosition p) {
        // Uses three decimals in the current culture, so 1.0004 and 1.0 both give 1.000 and
        // compare equal.
        return $"({p.X:0.000}; {p.Y:0.000}; {p.Z:0.000})";
    }

    public static UpwTree ShrinkLines(UpwTree d, double s) {
        var node = d.Node;
        d.ToString();
        if ( !d.Node.SymbolId.Equals( "PipeSegment" )) {
            return new UpwTree(
                node,
                d.StartPosition,
                d.Children.Select(t => ShrinkLines(t, s)).ToArray()
                );
        }
        
        var connections = node.Connections.ToArray();
        // Finds the connection at the tree's start position. First throws if none matches at three
        // decimals.
        var from = node.Connections.First(c => GetPositionAsString(c.Position).Equals(GetPositionAsString(d.StartPosition)));
        var connectionFrom = connections.First();
        var connectionFromPosition = connectionFrom.Position;
        var connectionTo = connections.Last();
        var connectionToPosition = connectionTo.Position;
        // Delta runs from the first to the last connection. With first (0,0,0), last (10,0,0) and
        // s = -0.1, entering at the first moves the last to (9,0,0) with Offset (-1,0,0). Entering
        // at the last moves the first to (1,0,0) with Offset (1,0,0).
        var deltaX = connectionToPosition.X - connectionFromPosition.X;
        var deltaY = connectionToPosition.Y - connectionFromPosition.Y;
        var deltaZ = connectionToPosition.Z - connectionFromPosition.Z;
        var extendedAtEnd = new UpwComponent(node.Id, node.SymbolId, node.Medium, new[] {connectionFrom, connectionTo.WithPosition(new UpwPosition(connectionToPosition.X+ s *deltaX , connectionToPosition.Y + s * deltaY , connectionToPosition.Z + s * deltaZ))}, null);
        var extendedAtStart = new UpwComponent(node.Id, node.SymbolId, node.Medium, new[] {connectionFrom.WithPosition(new UpwPosition(connectionFromPosition.X- s *deltaX , connectionFromPosition.Y - s * deltaY , connectionFromPosition.Z - s * deltaZ)), connectionTo}, null);
        var startsAtFirst = from.Id.Equals(connectionFrom.Id);
        var component = startsAtFirst ? extendedAtEnd : extendedAtStart;
        // When the segment is entered from its last connection, the first connection moves
        // instead. The sign flip makes Offset point the way that end moved; the children get the
        // original s.
        var childFactor = s;
        if ( !startsAtFirst) {
            s *= -1;
        }
        return new UpwTree(
            component,
            d.StartPosition,
            d.Children.Select(t => ShrinkLines(t, childFactor)).ToArray()
            ){Offset = new Offset(s*deltaX, s*deltaY, s*deltaZ)};
    }
}
