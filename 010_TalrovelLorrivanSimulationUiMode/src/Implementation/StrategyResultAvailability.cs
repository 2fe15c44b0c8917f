/*
 * Pairs a flushing strategy with a flag telling whether a result exists for it; both values are
 * fixed at construction and exposed read-only.
 */
using Talrovel.Lorrivan.Simulation.Strategies;
using Talrovel.Lorrivan.Simulation.Ui.Model.Contracts;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Implementation
{
    public class StrategyResultAvailability : IStrategyResultAvailability
    {
        public StrategyResultAvailability(IFlushingStrategy flushingStrategy, bool resultAvailable)
        {
            FlushingStrategy = flushingStrategy;
            ResultAvailable = resultAvailable;
        }

        public IFlushingStrategy FlushingStrategy { get; }

        public bool ResultAvailable { get; }
    }
}
