/*
 * Serializable container for the parameter diffs that SimulationParameterManager writes and reads.
 */
using System;

namespace Talrovel.Core.Simulation.Parameter
{
    [Serializable]
    public class SimulationParameters
    {
        public SimulationParameters(ParameterDiff[] diffs)
        {
            Diffs = diffs;
        }

        public ParameterDiff[] Diffs { get; }
    }
}
