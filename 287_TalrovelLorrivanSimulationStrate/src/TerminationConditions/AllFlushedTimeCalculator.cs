/*
 * Computes a step's flushing time by running FlushingTimeCalculator over every network endpoint
 * and capping the longest result at MaxFlushingTime, 24 hours. The flushedSections dictionary is
 * cleared and refilled by that calculator as a side effect.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Strategies.Tools;

namespace Talrovel.Lorrivan.Simulation.Strategies.TerminationConditions;

public class AllFlushedTimeCalculator : IFlushingTimeCalculator
{
	public TimeSpan MaxFlushingTime { get; } = new(24, 0, 0);

	public TimeSpan Calculate(IFlushingStepResult flushingStepResult, INetwork network, SimulationParams simulationParams, Dictionary<PartId, Volumen> flushedSections)
	{
		var calculator = new FlushingTimeCalculator(flushingStepResult, network, simulationParams, flushedSections);
		var max = calculator.CalculateFlushingTime();
		// A 30-hour result comes back as 24 hours; shorter results pass through unchanged.
		if (max > MaxFlushingTime) max = MaxFlushingTime;
		return max;
	}
}
