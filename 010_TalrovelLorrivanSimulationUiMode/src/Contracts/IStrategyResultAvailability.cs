using Talrovel.Lorrivan.Simulation.Strategies;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Contracts
{
    /// <summary>
    /// A flushing strategy and whether a simulation result exists for it.
    /// </summary>
    public interface IStrategyResultAvailability
    {
        IFlushingStrategy FlushingStrategy { get; }

        bool ResultAvailable { get; }
    }
}
