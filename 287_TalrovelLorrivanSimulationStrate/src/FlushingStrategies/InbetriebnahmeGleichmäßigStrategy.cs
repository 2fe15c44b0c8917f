/*
 * Builds a commissioning flushing table that walks the reachable endpoints one at a time and
 * concatenates the sequences SequenceFactory produces for each, with descending set to false. The
 * endpoints are ordered by EndpointScorer score, then by medium, then by increasing Dijkstra
 * distance. Endpoints missing from the distance map are skipped. No hint or success message is
 * supplied, and the table gets no explicit simulation parameters.
 */
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.Messages;
using Talrovel.Lorrivan.Simulation.Strategies.Properties;
using Talrovel.Lorrivan.Simulation.Strategies.Tools;
using System.Linq;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies
{
    public class InbetriebnahmeGleichmäßigStrategy : FlushingStrategy
    {
        public override string Description => Resources.InbetriebnahmeGleichmäßigStrategy_Description;

        public override string Id => nameof(InbetriebnahmeGleichmäßigStrategy);

        public override string Name => Resources.InbetriebnahmeGleichmäßigStrategy_Name;

        public override string Hint => null;

        public override StrategyMessageGenerator StrategyMessageGenerator =>
            new StrategyMessageGenerator(Name, flushCirculationPipes: false, null);

        public override FlushingTable GetFlushingTable(NetworkRoot network, Map map)
        {
            var dijkstra = Dijkstra.Calculate(network);
            var endPointsOrdered = network.Endpoints
                                .Where(ep => dijkstra.ContainsKey(ep.Id))
                                .OrderBy(ep => EndpointScorer.GetScore(ep))
                                .ThenBy(ep => ep.EndPointMedium)
                                .ThenBy(ep => dijkstra[ep.Id]);
            var flushingTable = new FlushingTable(
                endPointsOrdered.SelectMany(ep => SequenceFactory.GetSequences4EndPoint(ep, network, dijkstra, false)));

            return flushingTable;
        }
    }
}
