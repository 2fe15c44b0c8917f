/*
 * Returns a fixed flushing time given at construction and ignores the step result, network,
 * parameters and flushedSections, so nothing is calculated, capped or written to that dictionary.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Lorrivan.Simulation.Strategies.TerminationConditions;

public class FlushingTableTimeCalculator : IFlushingTimeCalculator
{
	private readonly TimeSpan _timeSpan;

	public FlushingTableTimeCalculator(TimeSpan timeSpan)
	{
		_timeSpan = timeSpan;
	}
	
	public TimeSpan Calculate(IFlushingStepResult flushingStepResult, INetwork network, SimulationParams simulationParams, Dictionary<PartId, Volumen> flushedSections)
	{
		return _timeSpan;
	}
}
