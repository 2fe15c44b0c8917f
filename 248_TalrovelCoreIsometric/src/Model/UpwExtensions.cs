/*
 * Extension helpers for drawing connections and positions, plus a flattening of an IsoTree into
 * its nodes in pre-order. The traversal adds each node's Delta to the offset inherited from its
 * parent. It hands that total to OffsetNode, which returns the node itself.
 */
using Talrovel.Api.Upw;
using Talrovel.Core.Isometric.Model;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Isometric.Model
{
    public static class UpwExtensions
    {
        public static UpwConnection WithPosition(this UpwConnection c, UpwPosition p)
        {
            return new UpwConnection(c.Id, p, c.Geoheight);
        }

        public static IEnumerable<IsoTreeNode> GetComponents(this IsoTree tree, Vec3d startOffset)
        {
            return GetComponents1(tree, startOffset);
        }

        private static IEnumerable<IsoTreeNode> GetComponents1(IsoTree tree, Vec3d offset)
        {
            // Offsets add up down the tree. With start offset zero, a child line with delta
            // (1,0,0) and a grandchild with (0,2,0), the grandchild's total is (1,2,0).
            var completeOffset = tree.Node.Delta + offset;

            yield return OffsetNode(tree.Node, completeOffset);

            foreach (var child in tree.Children)
            {
                // Each child's nodes are materialised before they are yielded, so a parent always
                // comes before its whole subtree.
                var children = GetComponents(child, completeOffset).ToArray();

                foreach (var childX in children)
                {
                    yield return childX;
                }
            }
        }

        private static IsoTreeNode OffsetNode(IsoTreeNode treeNode, Vec3d offset)
        {
            return treeNode;
        }

        private static UpwComponent Offset(UpwComponent component, Vec3d offset)
        {
            return new UpwComponent(component.Id,
                component.SymbolId,
                component.Medium,
                component.Connections.Select(c => OffsetConnection(c, offset)).ToArray(),
                component.Data);
        }

        /// <summary>
        /// Builds a connection moved by offset, with geoheight 0. WithPosition, by contrast, keeps
        /// the geoheight.
        /// </summary>
        private static UpwConnection OffsetConnection(UpwConnection c, Vec3d offset)
        {
            var oldPos = c.Position;
            return new UpwConnection(c.Id,
                    new UpwPosition(oldPos.X + offset.X,
                            oldPos.Y + offset.Y,
                            oldPos.Z + offset.Z),
                    0);
        }

        public static UpwPosition ToUpwPosition(this Vec3d o)
        {
            return new UpwPosition(o.X, o.Y, o.Z);
        }

        public static UpwPosition ScaledBy(this UpwPosition p, double s)
        {
            return new UpwPosition(s * p.X, s * p.Y, s * p.Z);
        }
    }
}
