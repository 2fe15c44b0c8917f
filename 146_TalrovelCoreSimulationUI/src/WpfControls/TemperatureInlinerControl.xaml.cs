/*
 * Passes the selected flow path to the hosted View and refreshes it. It then subscribes to that
 * path's simulation core, so the view is redrawn on progress, state changes and stop.
 */
using System.Windows;
using Talrovel.Core.Simulation.Network;

namespace Talrovel.Core.Simulation.UI.WpfControls;

/// <summary>
///     Interaction logic for TemperatureInlinerControl.xaml
/// </summary>
public partial class TemperatureInlinerControl : SimulationControl
{
    /// <summary>
    /// Binds two-way by default, so a binding on SelectedFlowpath writes back without Mode=TwoWay.
    /// </summary>
    public static readonly DependencyProperty SelectedFlowpathProperty = DependencyProperty.Register(
        nameof(SelectedFlowpath), typeof(Flowpath), typeof(TemperatureInlinerControl), new FrameworkPropertyMetadata(default(Flowpath), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, SelectFlowpathCallback));

    public TemperatureInlinerControl()
    {
        InitializeComponent();
    }

    public Flowpath SelectedFlowpath
    {
        get => (Flowpath)GetValue(SelectedFlowpathProperty);
        set => SetValue(SelectedFlowpathProperty, value);
    }

    private static void SelectFlowpathCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is TemperatureInlinerControl control)
        {
            control.View.Flowpath = (Flowpath)e.NewValue;
            control.View.Refresh();
            // A null path yields a null core, which detaches the previous core without attaching
            // another.
            control.SetSimulationCore(((Flowpath)e.NewValue)?.SimulationCore);
            control.SetControl(control.View);
        }
    }
}
