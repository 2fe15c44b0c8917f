/*
 * A node of the isometric tree with the subtrees that hang from it. IsoTreeBuilder grows it from the
 * start component, IsoWalk is a tree with at most one child per node, and Scaled gives the tree with
 * the pipe lines redrawn at the lengths that the solver chose.
 */
using System.Linq;

namespace Talrovel.Core.Isometric.Model
{
    public class IsoTree
    {
        public IsoTreeNode Node { get; }
        public IsoTree[] Children { get; }

        public IsoTree(IsoTreeNode node, IsoTree[] children)
        {
            Node = node;
            Children = children;
        }

        /// <summary>
        /// Every line node whose CAD handle has a factor keeps its direction and gets that factor as its drawn length (the
        /// choices are lengths in the drawing: 0.075 for short lines, up to 10). Other nodes are kept as they are.
        /// </summary>
        public IsoTree Scaled(ScalingFactors scalingFactors)
        {
            var node = Node;

            if (node is IsoTreeNodeLine line && scalingFactors.TryGetValue(line.CadHandle, out var length) && line.Delta.Length > 0)
            {
                node = new IsoTreeNodeLine(line.ComponentId, line.CadHandle, line.CalculatedComponent, line.Delta.ScaledBy(length / line.Delta.Length));
            }

            return new IsoTree(node, Children.Select(c => c.Scaled(scalingFactors)).ToArray());
        }
    }
}
