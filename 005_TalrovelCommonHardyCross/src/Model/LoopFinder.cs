/*
 * Finds loops in an undirected graph given as edges. The constructor builds a two-way adjacency
 * map and grows a depth-first spanning tree from the first edge's From node. Every edge that
 * reaches an already visited node is recorded as a shortcut. Each shortcut becomes a loop by
 * walking up the tree, and loops that other shortcuts cut across are split into shorter ones. All
 * work runs once in the constructor, and Loops only exposes the result.
 */
using System;

using System.Collections.Generic;

using System.Diagnostics;

using System.Linq;



namespace Talrovel.Common.HardyCross.Model
{
    /// <summary>
    /// Findes die Schleifen aus einem Gerüst von Knoten und Edges.
    /// </summary>
    public class LoopFinder<TNode>
    {
        private readonly List<TreeNode> _flattenTree = new List<TreeNode>();
        private readonly Edge[] _edges;

        /// <summary>
        /// Non-tree edges, stored from the node being analysed towards the already visited
        /// neighbour; the reversed form of a stored edge is not added again.
        /// </summary>
        private readonly List<Edge> _shortcuts = new List<Edge>();
        private readonly HashSet<TNode> _visitedNodes = new HashSet<TNode>();
        private readonly TreeNode _root;
        /// <summary>
        /// Maps every visited node to its tree node, so FindCycles can walk parents from either end
        /// of a shortcut.
        /// </summary>
        private readonly Dictionary<TNode, TreeNode> _nodeLookup = new Dictionary<TNode, TreeNode>();

        private readonly Dictionary<TNode, List<TNode>> _adjacency = new Dictionary<TNode, List<TNode>>();
        public LoopFinder(params Edge[] edges)
        {
            _edges = edges;

            BuildAdjacency();
            // An empty edge array makes First throw here, and nodes that cannot be reached from
            // this root are never visited and belong to no loop.
            _root = new TreeNode(_edges.First().From, null);
            _flattenTree.Add(_root);
            _nodeLookup[_root.Node] = _root;
            _visitedNodes.Add(_root.Node);

            Loops = FindCycles();
        }


        /// <summary>
        /// Baut eine Adjazenz-Map in beide Richtungen auf, um alle Nachbarn schnell abzurufen.
        /// </summary>
        private void BuildAdjacency()
        {
            foreach (var edge in _edges)
            {
                // Verbindung von A → B
                if (!_adjacency.TryGetValue(edge.From, out var out1))
                {
                    out1 = new List<TNode>();
                    _adjacency[edge.From] = out1;
                }

                // Verbindung von B → A
                if (!_adjacency.TryGetValue(edge.To, out var out2))
                {
                    out2 = new List<TNode>();
                    _adjacency[edge.To] = out2;
                }

                // Each edge is entered in both directions, so the graph is undirected; a repeated
                // edge leaves a repeated neighbour, which Analyse later records as a shortcut.
                out1.Add(edge.To);
                out2.Add(edge.From);
            }
        }


        /// <summary>
        /// Each inner array lists the nodes of one loop in path order, and the loop closes from the
        /// last node back to the first.
        /// </summary>
        public TNode[][] Loops { get; }

        [DebuggerDisplay("{From} - {To}")]
        public class Edge
        {
            public Edge(TNode from, TNode to)
            {
                From = from;
                To = to;
            }

            public TNode From { get; }

            public TNode To { get; }
        }

        private class TreeNode
        {
            public TreeNode(TNode node, TreeNode parent)
            {
                Node = node;
                Parent = parent;
            }

            public TNode Node { get; }

            public TreeNode Parent { get; }
        }

        /// <summary>
        /// An entry is dropped when every one of its nodes also appears in some later entry, so of
        /// two equal loops only the last one survives. For example, [A,B,C] placed before [C,A,B,D]
        /// is dropped. Only later entries are compared, so a subset that comes after its superset
        /// is kept.
        /// </summary>
        private static TNode[][] RemoveDuplicates(List<TNode[]> result)
        {
            var filteredResult = new List<TNode[]>();

            for (var i = 0; i < result.Count; i++)
            {
                var shouldSkip = false;

                for (var j = i + 1; j < result.Count; j++)
                {
                    // Prüfe, ob result[i] eine Teilmenge von result[j] ist
                    bool isSubSet = true;
                    foreach (var element in result[i])
                    {
                        // LINQ Contains(...) gibt true, wenn [element] in result[j] vorkommt
                        if (!result[j].Contains(element))
                        {
                            isSubSet = false;
                            break;
                        }
                    }
                    if (isSubSet)
                    {
                        shouldSkip = true;
                        break;
                    }
                }

                if (!shouldSkip)
                    filteredResult.Add(result[i]);
            }

            return filteredResult.ToArray();
        }


        private void Analyse(TreeNode treeNode)
        {

            var connectedWith = ConnectedWith(treeNode.Node);
            foreach (var node in connectedWith)
            {
                if (_visitedNodes.Contains(node))
                {
                    //wurde noch nicht bearbeitet
                    if ((treeNode.Parent == null || !EqualityComparer<TNode>.Default.Equals(node, treeNode.Parent.Node)) &&
                        !_shortcuts.Any(b =>
                            EqualityComparer<TNode>.Default.Equals(b.From, node) && EqualityComparer<TNode>.Default.Equals(
                                b.To,
                                treeNode.Node)))
                    {
                        _shortcuts.Add(new Edge(treeNode.Node, node));
                    }
                }
                else
                {
                    //Neue Node
                    var newNode = new TreeNode(node, treeNode);
                    _flattenTree.Add(newNode);
                    _nodeLookup[node] = newNode; // ✅ Schnelles Lookup-Table aktualisieren
                    _visitedNodes.Add(node);
                    Analyse(newNode);
                }
            }
        }

        private TNode[] ConnectedWith(TNode node)
        {
            if (_adjacency.TryGetValue(node, out var neighbors))
                return neighbors.ToArray();

            // If no neighbors
            return Array.Empty<TNode>();
        }

        private TNode[][] FindCycles()
        {
            Analyse(_root);

            var result = new List<TNode[]>();
            foreach (var edge in _shortcuts)
            {
                var treeNodeFrom = _nodeLookup[edge.From];
                var treeNodeTo = _nodeLookup[edge.To];
                // A shortcut between a node and its own tree parent, as produced by a repeated
                // edge, gives a two-node loop.
                if ((treeNodeFrom.Parent != null && EqualityComparer<TNode>.Default.Equals(treeNodeFrom.Parent.Node, edge.To)) ||
                    (treeNodeTo.Parent != null && EqualityComparer<TNode>.Default.Equals(treeNodeTo.Parent.Node, edge.From)))
                {
                    result.Add(new[] { treeNodeFrom.Node, treeNodeTo.Node });
                }
                else
                {
                    var loopNodes = new List<TNode>();

                    // Walks up from edge.From, putting each node in front, until the next parent
                    // would be edge.To, then puts edge.To in front; a tree A-B-C-D with shortcut
                    // D→A gives [A,B,C,D].
                    loopNodes.Insert(0, treeNodeFrom.Node);
                    var parent = treeNodeFrom;
                    while (parent.Parent != null && !EqualityComparer<TNode>.Default.Equals(parent.Parent.Node, edge.To))
                    {
                        parent = parent.Parent;
                        loopNodes.Insert(0, parent.Node);
                    }
                    loopNodes.Insert(0, edge.To);

                    result.AddRange(FindShortWays(loopNodes.ToArray()));
                }
            }

            return result.ToArray();
        }

        private TNode[][] FindShortWays(TNode[] nodes)
        {
            var result = new List<TNode[]>();
            // A loop of three nodes has no inner pair to cut across, so it is returned unchanged.
            if (nodes.Length <= 3)
            {
                // nothing to optimize
                result.Add(nodes);
                return result.ToArray();
            }


            for (var i = nodes.Length - 1; i >= 0; i--)
            {
                var nodeA = nodes[i];
                for (var k = i - 2; k >= 0; k--)
                {
                    var nodeB = nodes[k];
                    // The first and last nodes are joined by the shortcut that formed this loop,
                    // so that pair is not treated as a chord.
                    if (k == 0 && i == nodes.Length - 1)
                        continue;
                    if (_shortcuts.Any(bw =>
                            EqualityComparer<TNode>.Default.Equals(bw.From, nodeA) && EqualityComparer<TNode>.Default.Equals(bw.To, nodeB) ||
                            EqualityComparer<TNode>.Default.Equals(bw.To, nodeA) && EqualityComparer<TNode>.Default.Equals(bw.From, nodeB)))
                    {
                        // Keeps the nodes up to k and from i onward; for [A,B,C,D,E] with a
                        // shortcut E-B this gives [A,B,E], and the recursion splits the result
                        // further.
                        var newNodes = new List<TNode>();
                        for (var j = 0; j < nodes.Length; j++)
                        {
                            if (j > k && j < i)
                                continue;
                            newNodes.Add(nodes[j]);
                        }

                        result.AddRange(FindShortWays(newNodes.ToArray()));
                    }
                }
            }

            // When no chord is found the loop itself is the result; otherwise only the shortened
            // paths are kept.
            if (result.Count == 0)
                result.Add(nodes);

            return RemoveDuplicates(result);
        }
    }
}
