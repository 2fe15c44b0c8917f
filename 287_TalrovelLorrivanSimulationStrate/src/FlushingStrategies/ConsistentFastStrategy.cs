/*
 * Orders the network's endpoints and expands each one into flushing sequences, concatenating them
 * in that order into one flushing table. Dijkstra.Calculate produces a lookup keyed by endpoint
 * id. Endpoints missing from that lookup are dropped, as are endpoints of type
 * MeetingPointForCalculation. The sort keys are the EndpointScorer score ascending, then the
 * medium, then the withdrawal flow descending, then the Dijkstra value ascending.
 */
using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.Messages;
using Talrovel.Lorrivan.Simulation.Strategies.Properties;
using Talrovel.Lorrivan.Simulation.Strategies.Tools;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies
{
	public class ConsistentFastStrategy : FlushingStrategy
	{
		public override string Description => Resources.ConsistentFastStrategy_Description;

		public override string Id => "ConsistentFastStrategy";

		public override string Name => Resources.ConsistentFastStrategy_Name;

		public override string? Hint => null;

		public override StrategyMessageGenerator StrategyMessageGenerator => new StrategyMessageGenerator(Name);

		public override Contract.Simulation.FlushingTable.FlushingTable GetFlushingTable(NetworkRoot network, Map map)
		{
			var dijkstra = Dijkstra.Calculate(network);
			// The ContainsKey filter must stay ahead of the last ThenBy, because dijkstra[ep.Id]
			// would throw for an endpoint without an entry.
			var sortedEndPoints = network.Endpoints
				.Where(ep => ep.EndpointType != EndpointType.MeetingPointForCalculation && dijkstra.ContainsKey(ep.Id))
				.OrderBy(ep => EndpointScorer.GetScore(ep))
				.ThenBy(ep => ep.EndPointMedium)
				.ThenByDescending(ep => ep.EntnahmeVolumenstrom)
				.ThenBy(ep => dijkstra[ep.Id]);
			// The sort runs only when the table constructor enumerates the sequences, and each
			// endpoint's sequences stay contiguous.
			return new Contract.Simulation.FlushingTable.FlushingTable(
				sortedEndPoints.SelectMany(ep => SequenceFactory.GetSequences4EndPoint(ep, network, dijkstra, false)));
		}
	}
}
