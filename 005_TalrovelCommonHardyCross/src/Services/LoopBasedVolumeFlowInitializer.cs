/*
 * Builds a starting flow distribution by pairing nodes: after zeroing every pipe, it repeatedly
 * takes a node with positive remaining external flow, asks PathFinder for a path to any node with
 * negative remaining flow, and pushes as much flow along that path as both ends allow. Remaining
 * flows live in a dictionary, so each pass shrinks them until no positive balance is left.
 */
namespace Talrovel.Common.HardyCross.Services {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Domaintypes.Hydraulik;
    using Domaintypes.Thermodynamik;
    using Model;

    /// <summary>
    /// This class implements the first step of the HardyCross algorithm. It assigns
    /// volume flows to pipes depending on the nodes' requirements.
    /// </summary>
    public class LoopBasedVolumeFlowInitializer : IVolumeFlowInitializer {
        static void Clear(Network network) {
            foreach (var p in network.Pipes) {
                p.Volumenstrom = Volumenstrom.Zero;
                p.Druckverlust = DruckVerlust.Zero;
            }
        }

        public void InitVolumeFlows(Network network) {
            // 1. Set all pipes' volume flows to 0.
            Clear(network);

            // 2. Find a node where there is an external volume flow.
            var pathFinder = new PathFinder();

            // Nodes ordered by their external volume flow.
            var nodes = network.Nodes.OrderByDescending(n => n.ExternalVolumeFlow).ToArray();
            // Working copy of each node's external flow; the nodes' own values stay untouched.
            var remainingExternalVolumes = nodes.ToDictionary(n => n, n => n.ExternalVolumeFlow);

            while (true) {
                // Candidates are ordered by their original external flow, not by what remains.
                var nodesWithVolumeToConsume = remainingExternalVolumes
                                               .Where(r => r.Value > Volumenstrom.Zero)
                                               .Select(x => x.Key)
                                               .OrderByDescending(a => a.ExternalVolumeFlow.InLtrProH)
                                               .ToArray();

                if (nodesWithVolumeToConsume.Length == 0) return;
                var startNode = nodesWithVolumeToConsume[0];

                var nodesWithExternalVolumeFlows = remainingExternalVolumes
                                                   .Where(r => r.Value < Volumenstrom.Zero)
                                                   .Select(x => x.Key)
                                                   .ToArray();

                var path = pathFinder.FindPath(network, startNode, nodesWithExternalVolumeFlows);
                // A null path stops the whole initialization with an exception naming the start
                // node and all targets.
                if (path == null) throw new ArgumentException($"Cannot find a path between start node '{startNode.Id}' and target node(s) {string.Join(", ", nodesWithExternalVolumeFlows.Select(t => $"'{t.Id}'"))}.");

                AdjustVolumes(network, remainingExternalVolumes, path);
            }
        }

        private static void AdjustVolumes(Network network, Dictionary<Node, Volumenstrom> remainingExternalVolumes, NodePath path) {
            var start = path.StartNode;
            var v1 = remainingExternalVolumes[start];

            var end = path.Steps.Last().NextNode;
            var v2 = remainingExternalVolumes[end];

            // The pushed amount is limited by both ends: start +5 and end -3 give 3, leaving the
            // start at +2 and the end at 0, so each pass zeroes at least one end.
            var volPerPipe = Volumenstrom.FromLtrProH(Math.Min(v1.InLtrProH, -v2.InLtrProH));

            foreach (var step in path.Steps) {
                // A pipe walked from its start to its end node gets positive flow, and one walked
                // against its direction gets negative flow.
                var fw = step.NextNode.Equals(step.Pipe.EndNode) ? 1 : -1;

                step.Pipe.Volumenstrom += volPerPipe * fw;
            }

            remainingExternalVolumes[start] -= volPerPipe;
            remainingExternalVolumes[end] += volPerPipe;
        }
    }
}
