/*
 * A single root-to-leaf path, stored as a chain of IsoTree nodes where each has at most one child.
 * GetWalks lazily yields one walk per leaf of a tree in depth-first order. Each recursion level
 * copies the path into a fresh list, so sibling branches never share or change each other's
 * prefix.
 */
namespace Talrovel.Core.Isometric.Model
{
    using Talrovel.Core.Isometric.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Talrovel.Core.EntityModel.Pipework;

    public class IsoWalk : IsoTree
    {
        public IsoWalk(IsoTreeNode node)
            : base(node, Array.Empty<IsoTree>())
        {
        }

        public IsoWalk(IsoTreeNode node, IsoWalk child)
            : base(node, new IsoTree[] { child })
        {
        }

        /// <summary>
        /// Counts edges, not nodes: a single node gives 0 and a chain A→B→C gives 2.
        /// </summary>
        public int Length => Children.Length == 0 ? 0 : 1 + ((IsoWalk)Children[0]).Length;

        public static IEnumerable<IsoWalk> GetWalks(IsoTree tree) => GetWalksInternal(tree, null);

        private static IEnumerable<IsoWalk> GetWalksInternal(IsoTree tree, List<IsoTreeNode> nodes)
        {
            if (tree.Children.Length == 0)
                yield return BuildIsoWalk(tree.Node, nodes);

            var path = (nodes ?? Enumerable.Empty<IsoTreeNode>()).Concat(new[] { tree.Node }).ToList();

            var walks = tree.Children.SelectMany(isoTree => GetWalksInternal(isoTree, path));

            foreach (IsoWalk walk in walks)
                yield return walk;
        }

        private static IsoWalk BuildIsoWalk(IsoTreeNode treeNode, List<IsoTreeNode> nodes)
        {
            var nextNode = new IsoWalk(treeNode);

            if (nodes == null)
            {
                return nextNode;
            }

            // The chain is built from the back. For the path [A,B] and leaf C it gives IsoWalk(A,
            // IsoWalk(B, IsoWalk(C))).
            foreach (var node in Enumerable.Reverse(nodes))
            {
                nextNode = new IsoWalk(node, nextNode);
            }

            return nextNode;
        }

        /// <summary>
        /// Returns the walk node whose child is the last node, so for A→B→C it returns the B node.
        /// A single-node walk returns null.
        /// </summary>
        public IsoWalk TryGetSecondButLast()
        {
            if (Children.Length == 0)
            {
                return null;
            }

            var cn = (IsoWalk)Children[0];
            if (cn.Children.Length == 0)
            {
                return this;
            }
            return cn.TryGetSecondButLast();
        }
    }
}
