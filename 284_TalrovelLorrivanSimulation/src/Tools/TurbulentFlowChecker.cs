using System.Linq;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Network;

namespace Talrovel.Lorrivan.Simulation.Tools
{
    internal static class TurbulentFlowChecker
    {
        /// <summary>
        /// Returns whether every section with at least the minimum volume flow
        /// is turbulent, circulating or fully flushed.
        /// </summary>
        public static bool GetValidEndpoints(IFlushingStepResult flushingStepResult, INetwork network)
        {
            return
                !flushingStepResult.SectionResults.Any(s => (!(s.Turbulent || s.IsCirculating || s.FullyFlushed) && s.Volumenstrom >= SimulationConstants.MinimumSectionVolumeFlow));
        }
    }
}
