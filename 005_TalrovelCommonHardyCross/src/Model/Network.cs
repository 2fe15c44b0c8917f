/*
 * Holds a pipe network as two dictionaries keyed by id, one for nodes and one for pipes, and links
 * each new pipe into the pipe lists of both its nodes so flows can be summed per node. A pipe id
 * built from node names is made unique by appending apostrophes, while an explicit id that already
 * exists is rejected. Loops can be assigned only when every pipe in them belongs to this network.
 * Head loss comes from an injected function that maps pipe flows to pressure losses;
 * CalculateHeadLoss writes its results back to the pipes, and AdjustVolumeFlows shifts a loop's
 * flows by a correction and then recalculates that loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Exceptions;
using Talrovel.Common.HardyCross.Persistence;
using Talrovel.Common.HardyCross.Persistence.Dto;
using Talrovel.Common.HardyCross.Services;

namespace Talrovel.Common.HardyCross.Model
{
    public class Network
    {
        /// <summary>
        /// Stays null until the Loops setter runs.
        /// </summary>
        private IEnumerable<Loop> _loops;

        public IEnumerable<Pipe> Pipes => _pipes.Values;

        public IEnumerable<Node> Nodes => _nodes.Values;

        /// <summary>
        /// Keyed by node Id; entries are added only through CreateNode.
        /// </summary>
        private readonly Dictionary<string, Node> _nodes = new Dictionary<string, Node>();
        /// <summary>
        /// Keyed by pipe Id; entries are added only through CreatePipe, which keeps the ids unique.
        /// </summary>
        private readonly Dictionary<string, Pipe> _pipes = new Dictionary<string, Pipe>();

        /// <summary>
        /// The function is stored as given and can be swapped later through CalculateHeadLossFunc.
        /// </summary>
        public Network(Func<IDictionary<Pipe, Volumenstrom>, IDictionary<Pipe, DruckVerlust>> calculateHeadLossFunc)
        {
            CalculateHeadLossFunc = calculateHeadLossFunc;
        }

        /// <summary>
        /// Kanten-Id ergibt sich hier aus den Namen der beiden Knoten ( z.B. "A->B")
        /// </summary>
        /// <param name="node1"></param>
        /// <param name="node2"></param>
        /// <returns></returns>
        public Pipe CreatePipe(Node node1, Node node2)
        {
            // Example: nodes "A" and "B" give "A->B"; if that id is taken the result is "A->B'",
            // then "A->B''".
            var id = CalculatePipeId(node1, node2);
            return CreatePipe(node1, node2, id);
        }

        public Pipe CreatePipe(string startNodeId, string endNodeId) => CreatePipe(_nodes[startNodeId], _nodes[endNodeId]);
        public Pipe CreatePipe(string startNodeId, string endNodeId, string id) => CreatePipe(_nodes[startNodeId], _nodes[endNodeId], id);

        public Pipe CreatePipe(Node node1, Node node2, string id)
        {
            if (id == null) throw new ArgumentNullException(nameof(id));

            var pipe = new Pipe(id);
            // DeriveUniqueId returns the id unchanged only when no pipe has it yet, so any
            // difference means the id is a duplicate.
            if (!id.Equals(DeriveUniqueId(id)))
                throw new ArgumentException($"Pipe '{id}' is already part of the network.");
            _pipes.Add(id, pipe);

            // Each pipe is added to the pipe lists of both end nodes, which is how node sums and
            // GerichteterVolumenstrom find it.
            pipe.StartNode = node1;
            node1.Pipes.Add(pipe);

            pipe.EndNode = node2;
            node2.Pipes.Add(pipe);
            return pipe;
        }

        private string CalculatePipeId(Node node1, Node node2)
        {
            var name = node1.Id + "->" + node2.Id;
            return DeriveUniqueId(name);
        }

        private string DeriveUniqueId(string id)
        {
            // Rebuilds the set of all pipe ids on every call, so the cost grows with the number of
            // pipes.
            var existingIds = new HashSet<string>(Pipes.Select(p => p.Id));
            while (existingIds.Contains(id))
            {
                id += "'";
            }

            return id;
        }

        public Node CreateNode(string nodeId)
        {
            // Duplicate ids throw; a null id makes ContainsKey throw ArgumentNullException.
            if (_nodes.ContainsKey(nodeId))
                throw new ArgumentException($"Der Knoten '{nodeId}' existiert bereits.");

            var node = new Node(nodeId);
            _nodes.Add(nodeId, node);
            return node;
        }

        public IEnumerable<Loop> Loops
        {
            get => _loops;
            set
            {
                // Validation runs before assignment, so a rejected set leaves the previous loops
                // in place.
                CheckLoops(value);

                _loops = value;
            }
        }
                
        private void CheckLoops(IEnumerable<Loop> loops)
        {
            var pipes = loops.SelectMany(loop => loop.Pipes);
            foreach (var pipe in pipes)
            {
                // ContainsValue compares with Pipe.Equals, which means by id, and scans all pipes
                // linearly.
                if (!_pipes.ContainsValue(pipe))
                    throw new HardyCrossException(
                        $"Interner Fehler: Loop ist nicht in Netzwerk enthalten (Detail: 'Pipe '{pipe.Id}' is not part of the network'");
            }
        }


        public bool HasNode(string nodeId)
        {
            return _nodes.ContainsKey(nodeId);
        }
        
        public bool HasPipe(string pipeId)
        {
            return _pipes.ContainsKey(pipeId);
        }

        public Node GetNode(string nodeId)
        {
            // Throws KeyNotFoundException for an unknown id; HasNode can be checked first.
            return _nodes[nodeId];
        }
        
        public Pipe GetPipe(string pipeId)
        {
            // Throws KeyNotFoundException for an unknown id; HasPipe can be checked first.
            return _pipes[pipeId];
        }

        public Func<IDictionary<Pipe, Volumenstrom>, IDictionary<Pipe, DruckVerlust>> CalculateHeadLossFunc { get; set; }

        /// <summary>
        /// Calculate the pressure loss for each pipe based on given volume flows.
        /// The result of the calculation is set to all pipes in the network.
        /// Whether other Rohre are included into the calculation depends on the implementation of the CalculateHeadLossFunc.
        /// </summary>
        /// <param name="pipes"></param>
        public void CalculateHeadLoss(IEnumerable<Pipe> pipes)
        {
            // Takes a snapshot of the current flows; a pipe listed twice makes ToDictionary throw
            // ArgumentException.
            var dictVolumenstrom = pipes.ToDictionary(pipe => pipe, pipe => pipe.Volumenstrom);

            var dictDruckVerlust = CalculateHeadLossFunc(dictVolumenstrom);

            // Only pipes present in the returned dictionary are updated, so it may cover more or
            // fewer pipes than were passed in.
            foreach (var kvp in dictDruckVerlust)
            {
                kvp.Key.Druckverlust = kvp.Value;
            }
        }

        /// <summary>
        /// A simple head loss calculation with: h = 100hPa * (V/l/s)^2
        /// </summary>
        /// <returns>Die Druckverluste für die übergebenen Leitungen inkl. Vorzeichen.</returns>
        public static IDictionary<Pipe, DruckVerlust> CalculateDefaultHeadLoss(
            IDictionary<Pipe, Volumenstrom> summenVolumenströme)
        {
            Dictionary<Pipe, DruckVerlust> headLosses = new Dictionary<Pipe, DruckVerlust>();
            foreach (var kvp in summenVolumenströme)
            {
                // Example: 0.2 l/s squares to 0.04 and gives 4 hPa; -0.2 l/s also squares to 0.04,
                // and Math.Sign restores the direction as -4 hPa; zero flow gives zero.
                var value = kvp.Value.InLtrProSek;
                var volumenstrom = value * value;
                var headLoss = DruckVerlust.FromHPa(100 * volumenstrom) * Math.Sign(value);
                headLosses.Add(kvp.Key, headLoss);
            }
            return headLosses;
        }

        public void AdjustVolumeFlows(Loop loop, Volumenstrom delta)
        {
            foreach (var pipe in loop.Pipes)
            {
                // A forward pipe gains delta and any other pipe loses it; example: delta 0.1 l/s
                // turns a backward pipe's 0.5 into 0.4.
                var sign = loop.GetDirection(pipe) == Loop.Direction.AsInPipe ? 1 : -1;
                pipe.Volumenstrom += delta * sign;
            }
            // Only this loop's pipes are recalculated, including pipes it shares with other loops.
            CalculateHeadLoss(loop.Pipes);
        }

        /// <summary>
        /// Rebuilt on every access.
        /// </summary>
        public string GraphVizGraph => GraphVizVisualizer.CreateGraph(this);

        /// <summary>
        /// Converted anew on every access.
        /// </summary>
        public NetworkDto Dto => this.ToDto();
    }
}
