/*
 * Holds the ordered flushing steps with shared parameters, using SimulationParams.Default when
 * none are given.
 */
using System.Collections.Generic;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;

public class FlushingTable
{
	public IEnumerable<FlushingStep> Sequences { get; }
	public SimulationParams Parameter { get; }

	public FlushingTable(IEnumerable<FlushingStep> sequences, SimulationParams parameter = null)
	{
		Sequences = sequences;
		Parameter = parameter ?? SimulationParams.Default;
		// Sets each step's back-reference so that a step without its own parameters inherits
		// these.
		foreach (var sequence in Sequences)
			sequence.FlushingTable = this;
	}
}
