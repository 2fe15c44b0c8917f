/*
 * Extension methods for the network. They find loops by passing pipes as edges to LoopFinder and
 * mapping the returned node cycles back to pipes. They copy a network without chosen pipes,
 * keeping its ids, its external node flows and the loops that are still intact. They check the
 * flow balance at nodes and wrap a head-loss function so that one pipe gets its own calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Exceptions;

namespace Talrovel.Common.HardyCross.Model
{
    public static class NetworkExtensions
    {
        /// <summary>
        /// Finds the loops of the network.
        /// </summary>
        /// <param name="network"></param>
        /// <param name="excludedPipes">An optional list of pipes to exclude from the loop search</param>
        /// <returns></returns>
        public static IEnumerable<Loop> GetLoops(this Network network, IEnumerable<Pipe> excludedPipes = null)
        {
            // A null network or a network with no pipes gives an empty result.
            if (network?.Pipes == null || !network.Pipes.Any())
                return Array.Empty<Loop>();

            var excludedSet = excludedPipes != null ? new HashSet<Pipe>(excludedPipes) : new HashSet<Pipe>();
            // Lazy; it is evaluated only when the edges are built below.
            var includedPipes = network.Pipes.Where(p => !excludedSet.Contains(p));

            // Create a lookup dictionary for pipes by their connected nodes
            var pipeLookup = new Dictionary<(Node, Node), Pipe>();
            // Built from the included pipes only, in both orientations so that a cycle
            // can be walked either way. With parallel pipes between the same nodes, the later pipe
            // overwrites the earlier one, so each node pair maps to a single pipe.
            foreach (var pipe in includedPipes)
            {
                pipeLookup[(pipe.StartNode, pipe.EndNode)] = pipe;
                pipeLookup[(pipe.EndNode, pipe.StartNode)] = pipe; // Add reverse direction
            }

            // Create and use the modified graph implementation
            var edges = includedPipes.Select(pi => new LoopFinder<Node>.Edge(pi.StartNode, pi.EndNode)).ToArray();
            var loopFinder = new LoopFinder<Node>(edges);

            var loops = new List<Loop>();

            foreach (var loopPath in loopFinder.Loops)
            {
                // Find the corresponding pipes based on the node pairs
                var loopPipes = new List<Pipe>(loopPath.Length);
                // A cycle of n nodes yields n-1 pipes from consecutive pairs, plus the closing
                // pipe handled below.
                for (int i = 0; i < loopPath.Length - 1; i++)
                {
                    if (!pipeLookup.TryGetValue((loopPath[i], loopPath[i + 1]), out var pipe))
                    {
                        throw new InvalidOperationException($"Pipe nicht gefunden zwischen {loopPath[i].Id} und {loopPath[i + 1].Id}");
                    }
                    loopPipes.Add(pipe);
                }
                // Also look along the found loop from the last to the first
                if (!pipeLookup.TryGetValue((loopPath[loopPath.Length - 1], loopPath[0]), out var lastPipe))
                {
                    throw new InvalidOperationException($"Pipe nicht gefunden zwischen {loopPath[loopPath.Length - 1].Id} und {loopPath[0].Id}");
                }

                // This happens for a two-node cycle such as [A, B], where A->B and B->A resolve to
                // the same lookup pipe. Example: with parallel pipes "A->B" and "A->B'", the
                // lookup holds only "A->B'", so the search picks "A->B", the pipe that was
                // overwritten in the lookup. SingleOrDefault throws if more than one such pipe
                // matches.
                if (loopPipes.Contains(lastPipe))
                {
                    // Aktuell wird versucht wird einen nicht genutzten Graph zu finden.
                    lastPipe = includedPipes.SingleOrDefault(p =>
                        !pipeLookup.Values.Contains(p) &&
                        (Equals(p.StartNode, lastPipe.StartNode) && Equals(p.EndNode, lastPipe.EndNode) ||
                        Equals(p.StartNode, lastPipe.EndNode) && Equals(p.EndNode, lastPipe.StartNode)));
                    if (lastPipe == null)
                        throw new InvalidOperationException($"Pipe nicht gefunden zwischen {loopPath[loopPath.Length - 1].Id} und {loopPath[0].Id}");
                }
                loopPipes.Add(lastPipe);

                loops.Add(new Loop(loopPipes));
            }

            return loops;
        }

        public static Network Clone(this Network network) => network.Without(Array.Empty<Pipe>());       

        /// <summary>
        /// Gibt eine Kopie des Netzwerkes ohne die übergebenen Rohre zurück.
        /// </summary>
        /// <param name="network"></param>
        /// <param name="pipes"></param>
        /// <returns></returns>
        public static Network Without(this Network network, Pipe[] pipes)
        {
            // A set gives constant-time checks for each pipe.
            var ausgeschlosseneRohre = new HashSet<Pipe>(pipes);
            // The copy shares the same head-loss function instance.
            var clone = new Network(network.CalculateHeadLossFunc);

            var dictNewNodes = new Dictionary<string, Node>();
            foreach (var node in network.Nodes)
            {
                var newNode = clone.CreateNode(node.Id);
                // Only the external flow is copied to nodes. Copied pipes are built by CreatePipe
                // and so start with the Pipe constructor defaults for flow, loss and
                // FluidDirection.
                newNode.ExternalVolumeFlow = node.ExternalVolumeFlow;
                // Keyed by Id so that each copied pipe can be attached to the copied nodes instead
                // of the originals.
                dictNewNodes[newNode.Id] = newNode;
            }

            foreach (var pipe in network.Pipes)
            {
                if(ausgeschlosseneRohre.Contains(pipe))
                    continue;
                
                var newStartNode = dictNewNodes[pipe.StartNode.Id];
                var newEndNode = dictNewNodes[pipe.EndNode.Id];

                // Keeping the id means Pipe.Equals and GetPipe match original and copy.
                clone.CreatePipe(newStartNode, newEndNode, pipe.Id);
            }

            // Loops that touch any removed pipe are dropped; Intersect compares pipes by id. The
            // rest are rebuilt on the copy's pipes.
            clone.Loops = network.Loops
                .Where(l => !l.Pipes.Intersect(pipes).Any())
                .Select(l => CloneLoop(clone, l))
                .ToArray();

            return clone;
        }

        private static Loop CloneLoop(Network clonedNetwork, Loop l) => new Loop(l.Pipes.Select(p => clonedNetwork.GetPipe(p.Id)));

        public static void CheckNodeEquations(this Network network)
        {
            foreach (var node in network.Nodes)
                CheckNodeEquation(node);
        }

        public static void CheckNodeEquation(Node node)
        {
            // Tolerance is 1e-6 l/s on the sum of pipe flows plus the external flow; any larger
            // imbalance throws.
            if(Math.Abs((node.SummeDerVolumenströmeAmKnoten()).InLtrProSek)>1e-6)
                throw new HardyCrossException($"Knotengleichung ist nach dem Initialisieren der Volumenströme nicht erfüllt in Knoten '{node.Id}'.");
        }

        public static Func<IDictionary<Pipe, Volumenstrom>, IDictionary<Pipe, DruckVerlust>> WithPipeCalculation(
            this Func<IDictionary<Pipe, Volumenstrom>, IDictionary<Pipe, DruckVerlust>> calcFunc, Pipe pipe, Func<Volumenstrom, DruckVerlust> headLossFunc)
        {
            // Runs the wrapped function first, then overwrites the entry for this pipe if that
            // pipe was in the input, so the returned dictionary must allow writes. When wrappers
            // are chained for the same pipe, the outermost one wins.
            return dictVolumenstrom =>
            {
                var result = calcFunc(dictVolumenstrom);
                if (dictVolumenstrom.TryGetValue(pipe, out var volumenstrom))
                {
                    result[pipe] = headLossFunc(volumenstrom);
                }
                return result;
            };
        }
    }
}
