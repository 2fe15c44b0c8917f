/*
 * Estimates how long a flushing step must run until every endpoint is flushed, and records the
 * volume added per section. For each endpoint, GetFlushingTime4Node follows FlowTo against the
 * flow, takes the longest parallel upstream branch and adds the section's own volume divided by
 * its flow rate. A per-endpoint visitedSections map caches section times and breaks loops.
 * _flushedSections is shared across endpoints and with the caller.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Lorrivan.Simulation.Strategies.Tools;

internal class FlushingTimeCalculator
{
	private readonly SimulationParams                _simulationParams;
	private readonly Dictionary<PartId, Volumen>     _flushedSections;
	/// <summary>
	/// A 10 ms threshold: upstream time below this counts as no upstream flushing and selects the
	/// reduced-volume formula.
	/// </summary>
	private readonly TimeSpan                        _minimalFlushingTime = new(0, 0, 0, 0, 10);

	public FlushingTimeCalculator(IFlushingStepResult flushingStepResult, INetwork network, SimulationParams simulationParams, Dictionary<PartId, Volumen> flushedSections)
	{
		_simulationParams = simulationParams;
		_flushedSections = flushedSections;
		FlushingStepResult = flushingStepResult;
		Network = network;
	}

	public IFlushingStepResult FlushingStepResult { get; }
	public INetwork            Network            { get; }

	public TimeSpan CalculateFlushingTime()
	{
		var networkEndpoints = Network.Endpoints;

		// Volumes from an earlier call are dropped here, so the caller's dictionary holds only
		// this run's additions.
		_flushedSections.Clear();

		TimeSpan maxFlushingTime = TimeSpan.Zero;
		foreach (var endpoint in networkEndpoints)
		{
			// A fresh map for each endpoint means shared sections are recomputed for the next
			// endpoint, and each recomputation adds its volume again.
			var visitedSections = new Dictionary<PartId, TimeSpan>();
			try
			{
				var flushingTime = GetFlushingTime4Node(endpoint.Id, visitedSections);
				if (flushingTime > maxFlushingTime) maxFlushingTime = flushingTime;
			}
			catch (Exception ex)
			{
				// The first failing endpoint aborts the whole calculation, for example when a
				// section has no entry, or several, in SectionResults.
				throw new FlushingTimeDeterminingException("Die Spülzeit konnte nicht ermittelt werden: " + ex.Message, ex);
			}
		}

		return maxFlushingTime;
	}

	/// <summary>
	/// Provides the network section or sections connected to a node, depending on the flow
	/// </summary>
	/// <param name="output">The point of the network</param>
	/// <returns>The <see cref="INetworkSection"/> matching the connection </returns>
	private IEnumerable<INetworkSection> FlowTo(PartId output)
	{
		var sections = Network.Sections.Where(s => Equals(s.EndingPart, output) || Equals(s.StartingPart, output));

		foreach (var networkSection in sections)
		{
			var flushingSection = FlushingStepResult.SectionResults.Single(fs => fs.Id == networkSection.Id);

			// A section feeds output when output is its start and the flow runs backward, or when
			// output is its end and the flow runs forward. CanFlowThrough must also allow that
			// direction at zero pressures.
			if (networkSection.StartingPart == output && flushingSection.Direction == FlowDirection.Backward && networkSection.CanFlowThrough(FlowDirection.Backward, Druck.Zero, Druck.Zero)) yield return networkSection;
			
			else if (networkSection.EndingPart == output && flushingSection.Direction == FlowDirection.Forward && networkSection.CanFlowThrough(FlowDirection.Forward, Druck.Zero, Druck.Zero)) yield return networkSection;
		}
	}

	/// <summary>
	/// Recursion to calculate the flushing time of a node
	/// </summary>
	/// <param name="startingPart">The element of the network</param>
	/// <param name="visitedSections"> Abschnitte die bereits besucht wurden </param>
	/// <param name="flushingSection"> Das derzeitige Spülsegment</param>
	private TimeSpan GetFlushingTime4Node(PartId startingPart, Dictionary<PartId, TimeSpan> visitedSections, ISectionResult? flushingSection = null)
	{
		var flowableSections = FlowTo(startingPart);

		// FlowTo is a lazy iterator, so returning here skips querying the upstream sections of a
		// section without flow.
		if (flushingSection is not null && flushingSection.Volumenstrom == Volumenstrom.Zero) return TimeSpan.Zero;

		TimeSpan maximalParallelTime = TimeSpan.Zero;
		foreach (var networkSection in flowableSections)
		{
			var flushingSubSection = FlushingStepResult.SectionResults.Single(fs => fs.Id == networkSection.Id);

			TimeSpan flushingTime = TimeSpan.Zero;
			if (visitedSections.ContainsKey(flushingSubSection.Id))
			{
				flushingTime = visitedSections[flushingSubSection.Id];
			}
			else
			{
				visitedSections[flushingSubSection.Id] = TimeSpan.Zero; //<-- verhindert endlose Rekursion bei Schleifen im Netzwerk
				var otherSide = networkSection.StartingPart == startingPart? networkSection.EndingPart : networkSection.StartingPart;
				flushingTime = GetFlushingTime4Node(otherSide, visitedSections, flushingSubSection);
			}

			if (flushingTime > maximalParallelTime) maximalParallelTime = flushingTime;
		}

		TimeSpan flushingSectionTime = TimeSpan.Zero;
		Volumen  addVolume           = Volumen.Zero;
		if (flushingSection is not null)
		{
			var flushedVolume = _flushedSections.TryGetValue(flushingSection.Id, out var acc) ? acc : Volumen.Zero;

			// A circulating section is skipped unless FlushCirculationPipes is set. Its upstream
			// time is discarded, and neither map receives its result.
			if (flushingSection.IsCirculating && !_simulationParams.FlushCirculationPipes) return TimeSpan.Zero;

			if (flushingSection.Volumenstrom != Volumenstrom.Zero)
				if (maximalParallelTime < _minimalFlushingTime)
				{
					// Volume the section already received is subtracted. Inhalt 10, factor 3,
					// Spülvolumen 4 and 5 already flushed give 30 − 4 − 5 = 21, which is then
					// divided by Volumenstrom.
					addVolume = flushingSection.Inhalt * _simulationParams.TargetWaterChangeFactor - flushingSection.Spülvolumen - flushedVolume ;
					flushingSectionTime = addVolume / flushingSection.Volumenstrom;
				}
				else
				{
					// Behind a flushing upstream path, the full target volume is counted.
					addVolume = flushingSection.Inhalt * _simulationParams.TargetWaterChangeFactor;
					flushingSectionTime = addVolume / flushingSection.Volumenstrom;
				}
		}

		// Upstream branches run in parallel, so only the longest one adds to this section's own
		// time.
		TimeSpan totalFlushingTime = maximalParallelTime + flushingSectionTime;
		if (flushingSection is not null)
		{
			visitedSections[flushingSection.Id] = totalFlushingTime;
			_flushedSections[flushingSection.Id] = (_flushedSections.TryGetValue(flushingSection.Id, out var prev) ? prev : Volumen.Zero) + addVolume;
		}
		return totalFlushingTime;
	}
}
