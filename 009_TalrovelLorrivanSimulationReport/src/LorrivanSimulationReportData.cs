/*
 * Holds the inputs of one simulation report: the network, hydraulic map, simulation result and
 * flushing strategy, all fixed at construction, plus a display name.
 */
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies;

namespace Talrovel.Lorrivan.Simulation.Reporting
{
    public class LorrivanSimulationReportData
    {
        public NetworkRoot Network { get; }
        public Map Map { get; }
        public ISimulationResult SimulationResult { get; }
        public IFlushingStrategy Strategy { get; }
        
        /// <summary>
        /// Name is the only member with a public setter, so it can still be changed after
        /// construction.
        /// </summary>
        public string Name { get; set; }

        public LorrivanSimulationReportData(NetworkRoot network, Map map, ISimulationResult simulationResult, IFlushingStrategy strategy, string name)
        {
            Network = network;
            Map = map;
            SimulationResult = simulationResult;
            Strategy = strategy;
            Name = name;
        }
    }
}
