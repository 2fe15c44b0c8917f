/*
 * Entry point that runs the flushing simulation for a network and a flushing table and returns one
 * ISimulationResult.
 */
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation
{
    public interface ISimulation
    {
        ISimulationResult Simulate(
            INetwork network,
            FlushingTable.FlushingTable flushingTable);
    }
}
