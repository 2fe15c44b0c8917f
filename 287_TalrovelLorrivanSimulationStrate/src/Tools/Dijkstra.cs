/*
 * Measures the distance along the pipes, in metres, from the network start point to each part.
 * Calculate turns every section into an undirected edge weighted by its length, and
 * FindShortestPaths runs a priority-queue search from network.Startpoint.
 */
using Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Strategies.Tools;

/// <summary>
/// This class provides methods to perform Dijkstra pathfinding within a network, enabling shortest-path calculations.
/// </summary>
internal class Dijkstra
{
	/// <summary>
	/// Only parts that are a section end get an entry. Parts not reachable from the start keep
	/// PositiveInfinity. A start point that belongs to no section makes the graph lookup throw
	/// KeyNotFoundException.
	/// </summary>
	public static Dictionary<PartId, double> Calculate(INetwork network)
	{
		Dictionary<PartId, List<(PartId to, double weight)>> graph = new();

		foreach (var section in network.Sections)
		{
			if (!graph.ContainsKey(section.StartingPart)) graph.Add(section.StartingPart, new List<(PartId to, double weight)>());
			var nextNodes = graph[section.StartingPart];
			// Both directions are added, so flow direction plays no part, and parallel sections
			// give a neighbour several entries.
			nextNodes.Add((section.EndingPart, section.Length.InMeter));

			if (!graph.ContainsKey(section.EndingPart)) graph.Add(section.EndingPart, new List<(PartId to, double weight)>());
			nextNodes = graph[section.EndingPart];
			nextNodes.Add((section.StartingPart, section.Length.InMeter));
		}

		return FindShortestPaths(graph, network.Startpoint.Id);
	}

	/// <summary>
	/// Executes Dijkstra's algorithm to calculate the shortest paths from a start node to all other nodes in the graph.
	/// </summary>
	private static Dictionary<PartId, double> FindShortestPaths(Dictionary<PartId, List<(PartId to, double weight)>> graph, PartId start)
	{
		Dictionary<PartId, double> shortestPaths = new();

		// Ties on distance are broken by ordinal PartId value. SortedSet treats a comparison of
		// zero as a duplicate and would drop a second node at the same distance.
		SortedSet<(double distance, PartId node)> priorityQueue = new(Comparer<(double, PartId)>.Create((a, b) =>
		{
			var distanceComparison = a.Item1.CompareTo(b.Item1);
			return distanceComparison != 0 ? distanceComparison : string.Compare(a.Item2.Value, b.Item2.Value, StringComparison.Ordinal);
		}));

		var visited = new HashSet<PartId>();

		foreach (var node in graph.Keys) shortestPaths[node] = double.PositiveInfinity;
		shortestPaths[start] = 0;
		priorityQueue.Add((0, start));

		while (priorityQueue.Count > 0)
		{
			var (currentDistance, currentNode) = GetAndRemoveMin(priorityQueue);

			// A node can be queued several times as shorter distances turn up. Only its first,
			// smallest entry is expanded, and later stale entries are skipped.
			if (visited.Contains(currentNode)) continue;
			visited.Add(currentNode);

			foreach (var (toNode, weightNode) in graph[currentNode])
			{
				var toDistance = currentDistance + weightNode;
				if (toDistance < shortestPaths[toNode])
				{
					shortestPaths[toNode] = toDistance;
					priorityQueue.Add((toDistance, toNode));
				}
			}
		}

		return shortestPaths;
	}

	private static (double distance, PartId node) GetAndRemoveMin(SortedSet<(double distance, PartId node)> set)
	{
		// SortedSet enumerates in comparer order, so the first element is the minimum.
		foreach (var min in set)
		{
			set.Remove(min);
			return min;
		}

		throw new InvalidOperationException("Priority queue is empty.");
	}
}
