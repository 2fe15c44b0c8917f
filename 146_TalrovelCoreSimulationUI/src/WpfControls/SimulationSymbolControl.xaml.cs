/*
 * Shows the selected simulation symbol by putting the SelectedSymbol value directly into the
 * ContentControl. Neither SetControl nor SetSimulationCore is called here, so the inherited
 * refresh wiring is not used.
 */
using System.Windows;
using Talrovel.Core.Simulation.Symbols;

namespace Talrovel.Core.Simulation.UI.WpfControls;

/// <summary>
///     Interaction logic for SimulationSymbolControl.xaml
/// </summary>
public partial class SimulationSymbolControl : SimulationControl
{
    public static readonly DependencyProperty SelectedSymbolProperty = DependencyProperty.Register(
        nameof(SelectedSymbol), typeof(SimulationObject), typeof(SimulationSymbolControl), new FrameworkPropertyMetadata(default(SimulationObject), SelectSymbolCallback));

    public SimulationSymbolControl()
    {
        InitializeComponent();
    }

    public SimulationObject SelectedSymbol
    {
        get => (SimulationObject)GetValue(SelectedSymbolProperty);
        set => SetValue(SelectedSymbolProperty, value);
    }

    private static void SelectSymbolCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is SimulationSymbolControl control)
        {
            // Every property change replaces the content with the new value. A null value leaves
            // the ContentControl empty.
            control.ContentControl.Content = e.NewValue;
        }
    }
}
