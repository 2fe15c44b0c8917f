/*
 * Mutable carrier of a strategy's summary figures: network volume, circulating, replaced and
 * unchanged content, water withdrawn and total time, filled by ExtendedSimulationResult through an
 * object initializer.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Implementation
{
    public class StrategyResult : IStrategyResult
    {
        public Volumen PipeNetworkContent { get; set; }

        public Volumen CirculatingPipeNetworkContent { get; set; }

        public Volumen ReplacedPipeNetworkContent { get; set; }

        public Volumen UnchangedPipeNetworkContent { get; set; }

        public TimeSpan TotalTime { get; set; }

        public Volumen WaterWithdrawn { get; set; }
    }
}
