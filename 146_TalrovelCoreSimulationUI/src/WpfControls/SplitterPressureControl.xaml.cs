/*
 * Follows the same pattern as SplitterControl for a second view. The selected FlowSplitter is
 * handed to View, which is redrawn at once and again on every event of the core that owns the
 * splitter's section.
 */
using System.Windows;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.UI.WpfControls;

/// <summary>
///     Interaction logic for SplitterPressureControl.xaml
/// </summary>
public partial class SplitterPressureControl : SimulationControl
{
    public static readonly DependencyProperty SelectedSplitterProperty = DependencyProperty.Register(
        nameof(SelectedSplitter), typeof(FlowSplitter), typeof(SplitterPressureControl), new FrameworkPropertyMetadata(default(FlowSplitter), SelectSplitterCallback));

    public SplitterPressureControl()
    {
        InitializeComponent();
    }

    public FlowSplitter SelectedSplitter
    {
        get => (FlowSplitter)GetValue(SelectedSplitterProperty);
        set => SetValue(SelectedSplitterProperty, value);
    }

    private static void SelectSplitterCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SplitterPressureControl control)
        {
            control.View.Branch = (FlowSplitter)e.NewValue;
            control.View.Refresh();
            // A null splitter short-circuits the ?. chain to a null core, which only detaches the
            // previous core's handlers. SetControl is repeated on each change with the same View.
            control.SetSimulationCore(((FlowSplitter)e.NewValue)?.Section.SimulationCore);
            control.SetControl(control.View);
        }
    }
}
