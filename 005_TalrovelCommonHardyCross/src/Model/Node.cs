/*
 * A network node with identity and hashing based only on Id. Its connected pipes are listed so
 * that the flow balance can be formed as the sum of signed pipe flows plus the node's external
 * flow.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Newtonsoft.Json;

namespace Talrovel.Common.HardyCross.Model
{
    [DebuggerDisplay("{Id}: {SummeVolumenströme} [ext: {ExternalVolumeFlow}]")]
    public class Node
    {
        public Node(string id)
        {
            this.Id = id;
            this.Pipes = new List<Pipe>();
        }

        public Volumenstrom ExternalVolumeFlow { get; set; }

        [JsonIgnore]
        public List<Pipe> Pipes { get; }

        public string Id { get; }

        /// <summary>
        /// Used only by the DebuggerDisplay and, unlike SummeDerVolumenströmeAmKnoten, leaves out
        /// the external flow.
        /// </summary>
        private Volumenstrom SummeVolumenströme => Pipes.Sum(ts => ts.GerichteterVolumenstrom(this));

        public override bool Equals(object obj)
        {
            if (!(obj is Node n)) return false;

            return Id.Equals(n.Id);
        }

        public override int GetHashCode() => Id.GetHashCode();

        public override string ToString() => Id;
    }

    public static class NodeExtensions
    {
        public static Volumenstrom SummeDerVolumenströmeAmKnoten(this Node node)
        {
            // Example: a 0.3 l/s pipe ending here counts +0.3, a 0.5 l/s pipe starting here counts
            // -0.5, and with external +0.2 the sum is 0, which balances.
            var sumInclFlows = node.Pipes.Select(teilstrecke => teilstrecke.GerichteterVolumenstrom(node)).Sum();
            var sum = sumInclFlows + node.ExternalVolumeFlow;
            return sum;
        }
    }
}
