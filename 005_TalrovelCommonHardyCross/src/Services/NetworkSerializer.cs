/*
 * Converts networks to and from JSON through Dto. Deserializing recreates only the nodes and the
 * pipes between them, on a new network using the default head-loss calculation; the loop lists in
 * the JSON are not read.
 */
namespace Talrovel.Common.HardyCross.Services {
    using Model;
    using Newtonsoft.Json;

    public class NetworkSerializer {
        public const string Arrow = " -> ";

        public static string Serialize(string calculationId, Network network) {
            var dto = new Dto(calculationId, network);
            return JsonConvert.SerializeObject(dto);
        }

        public static Network Deserialize(string s) {
            var dto = JsonConvert.DeserializeObject<Dto>(s);
            if (dto == null) return null;

            var tmpNetwork = new Network(Network.CalculateDefaultHeadLoss);
            var nodes = new System.Collections.Generic.Dictionary<string, Node>();
            // A repeated node id makes Dictionary.Add throw, and a pipe naming an unknown id fails
            // on lookup.
            foreach (var nodeId in dto.NodeIds) {
                nodes.Add(nodeId, tmpNetwork.CreateNode(nodeId));
            }

            foreach (var dtoPipe in dto.Pipes) {
                var (startNodeId, endNodeId) = Parse(dtoPipe);
                tmpNetwork.CreatePipe(nodes[startNodeId], nodes[endNodeId]);
            }

            return tmpNetwork;
        }

        static (string startNodeId, string endNodeId) Parse(string dtoPipe) {
            // Example: the text "A" -> "B" splits at the first arrow, and trimming the double
            // quotes yields start A and end B.
            int pos = dtoPipe.IndexOf(Arrow);
            var startId = dtoPipe.Substring(0, pos).Trim('"');
            var endId = dtoPipe.Substring(pos + Arrow.Length).Trim('"');
            return (startId, endId);
        }
    }
}
