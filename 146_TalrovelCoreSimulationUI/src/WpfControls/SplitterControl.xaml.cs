/*
 * Shows the selected flow splitter in the hosted View and keeps it redrawn by the simulation core
 * of the splitter's section.
 */
using System.Windows;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.UI.WpfControls;

/// <summary>
///     Interaction logic for SplitterControl.xaml
/// </summary>
public partial class SplitterControl : SimulationControl
{
    public static readonly DependencyProperty SelectedSplitterProperty = DependencyProperty.Register(
        nameof(SelectedSplitter), typeof(FlowSplitter), typeof(SplitterControl), new FrameworkPropertyMetadata(default(FlowSplitter), SelectSplitterCallback));

    public SplitterControl()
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
        if (d is SplitterControl control)
        {
            // Each selection change assigns the branch and redraws once. It then attaches to the
            // section's core, so later progress, state and stop events refresh View. A null
            // splitter yields a null core through the ?. chain, which detaches the previous one.
            control.View.Branch = (FlowSplitter)e.NewValue;
            control.View.Refresh();
            control.SetSimulationCore(((FlowSplitter)e.NewValue)?.Section.SimulationCore);
            control.SetControl(control.View);
        }
    }
}
