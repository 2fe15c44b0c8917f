/*
 * The stored tap-flushing results of a calculated drinking-water installation: one entry per
 * flushing strategy and network, written from the DPNI drinking-water trade's calls (103).
 */
using System;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Network;

namespace Talrovel.Lorrivan.Simulation.Persistence
{
    [Serializable]
    public class LorrivanSimulationResultContainer
    {
        public StrategyNetworkResultContainer[] Results { get; set; } = Array.Empty<StrategyNetworkResultContainer>();
    }

    /// <summary>
    ///     Das Ergebnis einer Spülstrategie auf einem Netz; ohne Ergebnis die Ausnahme der Simulation.
    /// </summary>
    [Serializable]
    public class StrategyNetworkResultContainer
    {
        public StrategyNetworkResultContainer(string flushingStrategyId, NetworkRoot network)
        {
            FlushingStrategyId = flushingStrategyId;
            Network = network;
        }

        public string FlushingStrategyId { get; }

        public NetworkRoot Network { get; }

        public ISimulationResult Result { get; set; }

        public Exception SimulationException { get; set; }
    }
}
