/*
 * Summary of a whole flushing strategy: the network content split into circulating, replaced and
 * unchanged volumes, plus the total time and the water withdrawn.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

public interface IStrategyResult
{
	Volumen PipeNetworkContent { get; }
	Volumen CirculatingPipeNetworkContent { get; }
	Volumen ReplacedPipeNetworkContent { get; }
	Volumen UnchangedPipeNetworkContent { get; }
	TimeSpan TotalTime { get; }
	Volumen WaterWithdrawn { get; }
}
