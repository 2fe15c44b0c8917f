/*
 * Turns one flushing step's result into a duration from the network, the simulation parameters and
 * a dictionary of volumes keyed by PartId. Lookups in that dictionary rely on PartId value
 * equality, not on instance identity.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation
{
    public interface IFlushingTimeCalculator
    {
        TimeSpan Calculate(
            IFlushingStepResult flushingStepResult,
            INetwork network,
            SimulationParams simulationParams,
            Dictionary<PartId, Volumen> flushedSections);
    }
}
