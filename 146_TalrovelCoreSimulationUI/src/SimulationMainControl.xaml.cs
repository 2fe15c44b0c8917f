/*
 * WPF control that holds its SimulationViewModel in a dependency property so XAML bindings can set
 * it; the constructor only loads the markup.
 */
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Simulation.UI.ViewModels;

namespace Talrovel.Core.Simulation.UI
{
  /// <summary>
  /// Interaction logic for SimulationMainControl.xaml
  /// </summary>
  public partial class SimulationMainControl : UserControl
  {
    /// <summary>
    /// Registered without metadata, so the view model is null until set and no change callback
    /// runs.
    /// </summary>
    public static DependencyProperty ViewModelProperty =
      DependencyProperty.Register(nameof(ViewModel), typeof(SimulationViewModel), typeof(SimulationMainControl));

    public SimulationMainControl()
    {
      InitializeComponent();
    }

    public SimulationViewModel ViewModel
    {
      get { return (SimulationViewModel)GetValue(ViewModelProperty); }
      set { SetValue(ViewModelProperty, value); }
    }
  }
}
