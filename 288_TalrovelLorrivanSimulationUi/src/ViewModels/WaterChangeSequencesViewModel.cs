/*
 * Holds the flushing result view models it is given; the array reference is stored, not copied.
 */
namespace Talrovel.Lorrivan.Simulation.Ui.ViewModels;

public class WaterChangeSequencesViewModel
{
    public FlushingResultViewModel[] FlushingResultViewModels { get; }

    public WaterChangeSequencesViewModel(FlushingResultViewModel[] flushingResultViewModels)
    {
        FlushingResultViewModels = flushingResultViewModels;
    }
}
