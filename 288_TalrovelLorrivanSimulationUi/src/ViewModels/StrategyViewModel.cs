/*
 * Pairs a flushing strategy with a caller-supplied flag saying whether a result exists for it;
 * both are fixed at construction.
 */
using Talrovel.Lorrivan.Simulation.Strategies;

namespace Talrovel.Lorrivan.Simulation.Ui.ViewModels;

public class StrategyViewModel
{
    public IFlushingStrategy Strategy { get; }
    public bool IsResultAvailable { get; }

    public StrategyViewModel(IFlushingStrategy strategy, bool isResultAvailable)
    {
        Strategy = strategy;
        IsResultAvailable = isResultAvailable;
    }
}
