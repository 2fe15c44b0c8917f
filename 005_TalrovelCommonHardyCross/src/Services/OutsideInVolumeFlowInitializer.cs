/*
 * Assigns starting pipe flows node by node, beginning with nodes that have the fewest unassigned
 * pipes. Run zeroes all pipes and counts each node's pipes, then repeatedly removes the node with
 * the lowest count and splits its unbalanced flow evenly over its still-unassigned pipes. Each
 * assignment lowers the count of the pipe's other node, so leaf-like nodes are settled before
 * inner ones, and _visitedPipes marks pipes whose flow is final.
 */
namespace Talrovel.Common.HardyCross.Services {
    using Domaintypes.Hydraulik;
    using Domaintypes.Thermodynamik;
    using Model;
    using System.Collections.Generic;
    using System.Linq;

    public class OutsideInVolumeFlowInitializer {
        private readonly Network _network;
        private readonly HashSet<Node> _nodesToProcess;
        private readonly Dictionary<Node, int> _degreesOfFreedom;
        private readonly HashSet<Pipe> _visitedPipes = new HashSet<Pipe>();

        public OutsideInVolumeFlowInitializer(Network network) {
            _network = network;
            _degreesOfFreedom = new Dictionary<Node, int>(_network.Nodes.Count());
            _nodesToProcess = new HashSet<Node>(_network.Nodes);
        }

        public void Run() {
            Play(_network.Clone());
            Clear();
            UpdateDegreesOfFreedom();

            while (_nodesToProcess.Count > 0) {
                // The count is the number of a node's pipes still without a flow, so a node with
                // one left gives that pipe its entire balance.
                var node = _nodesToProcess.OrderBy(n => _degreesOfFreedom[n]).First();
                _nodesToProcess.Remove(node);

                InitVolumeFlowsForNode(node);
            }
        }

        private void Play(Network network) {
            // Create a new node to represent all external flows.
            Node externalNode = network.CreateNode("External");
            
            // Connect the external flow node with all nodes feeding or consuming
            // an external volume flow.
            foreach (var node in network.Nodes.Where(n => n.ExternalVolumeFlow != Volumenstrom.Zero)) {
                network.CreatePipe(node, externalNode);
            }
        }

        /// <summary>
        /// Degree of freedom equals the number of pipes for a node.
        /// </summary>
        private void UpdateDegreesOfFreedom() {
            foreach (var node in _network.Nodes) {
                var df = node.Pipes.Count;
                _degreesOfFreedom[node] = df;
            }
        }

        private void InitVolumeFlowsForNode(Node node) {
            var pipes = node.Pipes;
            var alreadyProcessedPipes = pipes.Where(_visitedPipes.Contains);
            // The balance is the node's external flow plus the directed flow of each pipe already
            // assigned at this node.
            var vol = node.ExternalVolumeFlow + alreadyProcessedPipes.Sum(p => p.GerichteterVolumenstrom(node)); // Summe des Volumenstroms für den Knoten

            var unvisitedPipes = pipes.Where(p => !_visitedPipes.Contains(p)).ToArray();
            var unvisitedPipesCount = unvisitedPipes.Length;
            // Example: a balance of 6 over 3 unassigned pipes gives 2 each; pipes starting at this
            // node get +2 and pipes ending here get -2.
            var volPerPipe = vol / unvisitedPipesCount;

            foreach (var pipe in unvisitedPipes) {
                var fw = node.Equals(pipe.StartNode) ? +1 : -1;
                pipe.Volumenstrom = volPerPipe * fw;
                _visitedPipes.Add(pipe);

                var otherNode = OtherNode(pipe, node);
                // Only the other node's count drops, because this node has already left the set to
                // process.
                _degreesOfFreedom[otherNode]--;
            }
        }

        private static Node OtherNode(Pipe pipe, Node node) {
            if (pipe.StartNode.Equals(node)) return pipe.EndNode;
            if (pipe.EndNode.Equals(node)) return pipe.StartNode;
            throw new System.ArgumentException($"Pipe '{pipe.Id}' does not contain node '{node.Id}'.");
        }

        private void Clear() {
            foreach (var p in _network.Pipes) {
                p.Volumenstrom = Volumenstrom.Zero;
                p.Druckverlust = DruckVerlust.Zero;
            }
        }
    }
}
