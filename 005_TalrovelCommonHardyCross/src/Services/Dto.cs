/*
 * Flattens a Network into plain arrays for Json.NET: each loop becomes a LoopDto of its pipes,
 * nodes become their ids, and every pipe becomes a string of its quoted start and end node ids
 * joined by an arrow. The private constructors marked JsonConstructor let deserialization rebuild
 * instances.
 */
namespace Talrovel.Common.HardyCross.Services {
    using Model;
    using Newtonsoft.Json;
    using System.Linq;

    public class Dto {
        [JsonProperty]
        public string CalculationId { get; private set; }

        [JsonConstructor]
        private Dto() { }

        public Dto(string calculationId, Network network) {
            CalculationId = calculationId;
            Loops = network.Loops.Select(loop => new LoopDto(loop)).ToArray();
            NodeIds = network.Nodes.Select(n => n.Id).ToArray();
            Pipes = network.Pipes.Select(p => "\"" + p.StartNode.Id + "\" -> \"" + p.EndNode.Id + "\"").ToArray();
        }

        public LoopDto[] Loops { get; set; }
        public string[] NodeIds { get; set; }
        public string[] Pipes { get; set; }
    }

    public class LoopDto {
        [JsonConstructor]
        private LoopDto() { }

        public LoopDto(Loop loop) {
            Pipes = loop.Pipes.Select(p => "\"" + p.StartNode.Id + "\" -> \"" + p.EndNode.Id + "\"").ToArray();
        }

        public string[] Pipes { get; set; }
    }
}
