/*
 * Builds the flushing steps for one endpoint, lazily. An ordinary endpoint yields one step timed
 * by AllFlushedTimeCalculator. A FlushValveB endpoint yields one step per A-valve section that
 * names the endpoint, ordered by the distance map at each section's start part.
 */
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.TerminationConditions;

namespace Talrovel.Lorrivan.Simulation.Strategies.Tools;

public static class SequenceFactory
{
	public static IEnumerable<FlushingStep> GetSequences4EndPoint(NetworkEndpoint endPoint, NetworkRoot networkRoot, IReadOnlyDictionary<PartId, Double> dijkstra, Boolean descending)
	{
		if (endPoint.EndpointType != EndpointType.FlushValveB)
		{
			yield return new FlushingStep(endPoint, new AllFlushedTimeCalculator(), null);
		}
		else
		{
			var aValveSections = networkRoot.Sections.Where(section => section.ShutOffValve.Type == ShutOffValveType.A_Valve && Equals(section.ShutOffValve.CorrespondingEndpoint, endPoint.Id));

			// The distance map must hold every such StartingPart, or the indexer throws during
			// enumeration. When descending is set, the farthest section comes first.
			aValveSections = descending ? aValveSections.OrderByDescending(s => dijkstra[s.StartingPart]) : aValveSections.OrderBy(s => dijkstra[s.StartingPart]);

			foreach (NetworkSection networkSection in aValveSections)
			{
				yield return new FlushingStep([endPoint], new AllFlushedTimeCalculator(), [networkSection.Id]);
			}
		}
	}
}
