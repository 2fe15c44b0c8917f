using System.ComponentModel;
using System.Windows;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Simulation.Symbols;
using Talrovel.Core.Simulation.UI.ViewModels;
using Talrovel.Ui.Wpf.Dialogs;

namespace Talrovel.Core.Simulation.UI.WpfDialogs
{
  /// <seealso cref="TalrovelWindow" />
  /// <seealso cref="System.Windows.Markup.IComponentConnector" />
  public partial class PumpDialog : TalrovelWindow
  {
    private readonly SimulationPump _pump;
    private readonly PumpDialogViewModel _viewModel;
    private bool _apply;

    /// <summary>
    /// Initializes a new instance of the <see cref="PumpDialog" /> class.
    /// </summary>
    /// <param name="pump">The pump.</param>
    /// <param name="materialRepository">The material repository.</param>
    /// <param name="manufacturerRepository">The manufacturer repository.</param>
    public PumpDialog(SimulationPump pump,
      IMaterialRepository materialRepository,
      IManufacturerRepository manufacturerRepository)
    {
      // The pump is kept apart from the view model so edits are written back to it only on OK.
      _pump = pump;
      InitializeComponent();
      _viewModel = new PumpDialogViewModel(pump, materialRepository, manufacturerRepository);
      DataContext = _viewModel;
    }

    /// <summary>
    /// Raises the <see cref="E:System.Windows.Window.Closing" /> event.
    /// </summary>
    /// <param name="e">The <see cref="T:System.ComponentModel.CancelEventArgs" /> that contains the event data.</param>
    protected override void OnClosing(CancelEventArgs e)
    {
      // Changes are committed on closing, so closing the window by any means other than OK
      // discards them.
      if (_apply)
      {
        _viewModel.Commit(_pump);
      }

      base.OnClosing(e);
    }

    /// <summary>
    /// Called when [cancel].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
    private void OnCancel(object sender, RoutedEventArgs e)
    {
      // Cancel clears the flag explicitly so the closing handler never commits.
      _apply = false;
      Close();
    }

    /// <summary>
    /// Called when [ok].
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
    private void OnOk(object sender, RoutedEventArgs e)
    {
      // The flag must be set before Close, because Close raises Closing, where the commit takes
      // place.
      _apply = true;
      Close();
    }
  }
}
