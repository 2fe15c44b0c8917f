/*
 * Contract for a flushing strategy: text properties that describe it, a message generator, a check
 * whether it can simulate a network and map, and building a FlushingTable from them.
 */
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.Messages;

namespace Talrovel.Lorrivan.Simulation.Strategies
{
    public interface IFlushingStrategy
    {
        string Description { get; }
        string Id { get; }
        string Name { get; }
        string Hint { get; }
        StrategyMessageGenerator StrategyMessageGenerator { get; }
        FlushingTable GetFlushingTable(NetworkRoot network, Map map);
        /// <summary>
        /// Takes the same NetworkRoot and Map pair that GetFlushingTable uses.
        /// </summary>
        bool CanSimulate(NetworkRoot network, Map map);
    }
}
