/*
 * A pipe between two nodes that carries a signed flow, a pressure loss and a direction constraint,
 * with equality based on Id alone. GerichteterVolumenstrom signs the flow relative to a node:
 * positive when the flow arrives there, negative when it leaves.
 */
using System.Diagnostics;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.HardyCross.Model
{
    [DebuggerDisplay("{Id}: vs={Volumenstrom}, h={Druckverlust}, dir={FluidDirection}")]
    public class Pipe
    {
        public FluidDirection FluidDirection { get; set; } = FluidDirection.TwoWay;

        public Pipe(string id)
        {
            this.Id = id;
            // Every new pipe, including copies made by Without, starts with these fixed values
            // until they are overwritten.
            Druckverlust = DruckVerlust.FromHPa(17.42);
            Volumenstrom = Volumenstrom.FromLtrProSek(0.05);
        }

        public string Id { get; }

        public Volumenstrom Volumenstrom { get; set; }

        public DruckVerlust Druckverlust { get; set; }

        public Node StartNode { get; set; }
        public Node EndNode { get; set; }

        public override bool Equals(object obj)
        {
            if (!(obj is Pipe p))
                return false;

            // Nodes, flow and loss are ignored, so two pipes with the same id are equal.
            return p.Id.Equals(this.Id);
        }
        
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public bool IsConnectedTo(Node node)
        {
            // Requires StartNode and EndNode to be set, or this throws NullReferenceException.
            if (StartNode.Equals(node))
                return true;
            if (EndNode.Equals(node))
                return true;
            return false;
        }

        public override string ToString()
        {
            return $"[id:'{Id}'] {StartNode}->{EndNode}";
        }
    }

    public static class PipeExtensions
    {
        public static Volumenstrom GerichteterVolumenstrom(this Pipe pipe, Node referenceNode)
        {
            // Example: a 0.4 l/s pipe gives +0.4 at its EndNode, -0.4 at its StartNode and 0 at an
            // unconnected node; EndNode is checked first.
            var gerichteterVolumenstrom = pipe.EndNode.Equals(referenceNode) ? 1 :
                pipe.StartNode.Equals(referenceNode) ? -1 : 0;
            return pipe.Volumenstrom * gerichteterVolumenstrom;
        }
    }
}
