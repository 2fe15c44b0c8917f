/*
 * Describes one flushing step: the endpoints flushed together, the time calculator, the sections
 * whose valves are open, and optional parameters. A FlushingTable adopts its steps by setting each
 * step's back-reference, which Parameter consults when the step has no parameters of its own.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;

public class FlushingStep
{
	private readonly SimulationParams _parameter;

	public FlushingStep(IEnumerable<INetworkEndpoint> endPoints, IFlushingTimeCalculator flushingTimeCalculator, IEnumerable<PartId> openAValveSections = null, SimulationParams parameter = null)
	{
		EndPoints = endPoints;
		// A null argument becomes an empty array, so OpenAValveSections is never null.
		OpenAValveSections = openAValveSections ?? System.Array.Empty<PartId>();
		FlushingTimeCalculator = flushingTimeCalculator;
		_parameter = parameter;
	}

	/// <summary>
	/// Wraps the single endpoint in a one-element array and delegates to the main constructor.
	/// </summary>
	public FlushingStep(INetworkEndpoint endPoint, IFlushingTimeCalculator flushingTimeCalculator, IEnumerable<PartId> openAValveSections = null, SimulationParams parameter = null) : this(new[] { endPoint }, flushingTimeCalculator, openAValveSections, parameter)
	{
	}

	public IEnumerable<INetworkEndpoint> EndPoints { get; }
	public FlushingTable FlushingTable { get; internal set; }
	public IFlushingTimeCalculator FlushingTimeCalculator { get; }
	public IEnumerable<PartId> OpenAValveSections { get; }
	/// <summary>
	/// Falls back from the step's own parameters to those of the owning table, then to a new
	/// default. A table always sets its own parameters, so the last case arises only for a step no
	/// table has adopted.
	/// </summary>
	public SimulationParams Parameter => _parameter ?? FlushingTable?.Parameter ?? SimulationParams.Default;

	public override string ToString()
	{
		return "[" + string.Join(";", EndPoints) + "]";
	}
}
