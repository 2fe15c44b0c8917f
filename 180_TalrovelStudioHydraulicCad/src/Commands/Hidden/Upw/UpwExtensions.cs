/*
 * Flattens an UpwTree into a list of components for an UpwDocument. Each component's connection
 * points are moved by the sum of its own tree offset and the offsets of all its ancestors. The
 * walk is depth first: a node comes before its children, and children are visited in array order.
 * Offset is the small immutable vector these sums are built from.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Upw;

namespace Talrovel.Studio.Hydraulic.Cad.Commands.Hidden.Upw
{
    public static class UpwExtensions
    {
        public static UpwConnection WithPosition(this UpwConnection c, UpwPosition p)
        {
            // Keeps the connection's id and geoheight and swaps only the position.
            return new UpwConnection( c.Id,   p, c.Geoheight);
        }
        
        public static UpwDocument ToUpwDocument(this UpwTree tree)
        {
            return new UpwDocument(tree.GetComponents().ToArray());
        }
        


        /// <summary>
        /// Gibt die Komponenten aller Subtrees inkl. Offset zurück.
        /// </summary>
        public static IEnumerable<UpwComponent> GetComponents(this UpwTree tree)
        {
            return GetComponents(tree, new Offset(0, 0, 0));
        }
        
        
        private static IEnumerable<UpwComponent> GetComponents(UpwTree tree, Offset offset)
        {
            // Offsets accumulate down the tree: a root offset of (1, 0, 0) and a child offset of
            // (0, 2, 0) move the child's connection points by (1, 2, 0).
            var completeOffset = tree.Offset + offset;

            yield return Offset(tree.Node, completeOffset);

            foreach (var aa in tree.Children)
                foreach (var item in GetComponents(aa, completeOffset).ToArray())
                    yield return item;
        }

        private static UpwComponent Offset(UpwComponent component, Offset offset)
        {
            return new UpwComponent(component.Id, component.SymbolId, component.Medium,
                component.Connections.Select(c => OffsetConnection(c, offset))
                    .ToArray(), component.Data);
        }

        private static UpwConnection OffsetConnection(UpwConnection c, Offset offset)
        {
            var orig = c.Position;
            var newP = new UpwPosition(orig.X + offset.X, orig.Y + offset.Y, orig.Z + offset.Z);
            // Unlike WithPosition, the moved connection always gets geoheight 0.
            return new UpwConnection(c.Id, newP, 0);
        }
        
        
        
    }

    /// <summary>
    /// Immutable; the + and - operators return new instances.
    /// </summary>
    public class Offset
    {
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public Offset(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Offset operator +(Offset a, Offset b)
        {
            return new Offset(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Offset operator -(Offset a, Offset b)
        {
            return new Offset(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }
    }
}
