/*
 * Builds a flushing table with exactly one step that opens every endpoint of the network together.
 * The step's duration comes from an AllFlushedTimeCalculator, and it also receives the ids of all
 * sections whose shut-off valve is of type A_Valve.
 */
using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.Messages;
using Talrovel.Lorrivan.Simulation.Strategies.Properties;
using Talrovel.Lorrivan.Simulation.Strategies.TerminationConditions;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies
{
	public class AllAtTheSameTimeStrategy : FlushingStrategy
	{
		public override string Description => Resources.AllAtTheSameTimeStrategy_Description;

		public override string Id => "sametime_rule";

		public override string Name => Resources.AllAtTheSameTimeStrategy_Name;

		public override string?  Hint => null;

		public override StrategyMessageGenerator StrategyMessageGenerator => new StrategyMessageGenerator(Name);

		public override Contract.Simulation.FlushingTable.FlushingTable GetFlushingTable(NetworkRoot network, Map map)
		{
			NetworkEndpoint[] endpoints = network.Endpoints.ToArray();
			// The section-id query is deferred LINQ, so it is evaluated only when FlushingStep
			// enumerates it. The endpoint list, by contrast, is materialized into an array first.
			FlushingStep autoFillStep = new FlushingStep(endpoints, new AllFlushedTimeCalculator(), from s in network.Sections
				where s.ShutOffValve.Type == Contract.Network.ShutOffValveType.A_Valve
				select s.Id);
			return new Contract.Simulation.FlushingTable.FlushingTable(new[] { autoFillStep });
		}
	}
}
