/*
 * Whenever the result or the section model changes, OnModellChanged builds a new explorer view
 * model from both current values. The two selection properties pass their new values on to
 * whichever view model exists at that moment. The view model is exposed through a plain property
 * that raises PropertyChanged, so bindings on this control follow each replacement. Selections
 * made in the explorer go back to the drawing as object handles through
 * ComponentSelectionServiceFactory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.NetworkExplorer;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.NetworkExplorer
{
  /// <summary>
  /// The network explorer's view: the result, section model and selection the trade UI binds to it,
  /// and the drawing's component selection. A new result or section model creates the trade's explorer
  /// view model through NetworkExplorerViewModelFactory; its selections go to the drawing through the
  /// component selection service, and the drawing's selection comes back through SelectedBauteile.
  /// </summary>
  public partial class NetworkExplorerControl : UserControl, INotifyPropertyChanged
  {
    /// <summary>
    /// Replaced as a whole on each rebuild and never changed in place here.
    /// </summary>
    private NetworkExplorerViewModel _networkExplorerViewModel;

    /// <summary>
    /// The result and the section model share one callback, so assigning both causes two rebuilds;
    /// the first of them may still see the other value unset.
    /// </summary>
    public static readonly DependencyProperty AuslegungsErgebnisProperty = DependencyProperty.Register(
      nameof(AuslegungsErgebnis), typeof(IAuslegungsErgebnis), typeof(NetworkExplorerControl), new PropertyMetadata(null, OnModellChanged));

    public static readonly DependencyProperty TeilstreckenModellProperty = DependencyProperty.Register(
      nameof(TeilstreckenModell), typeof(TeilstreckenModell), typeof(NetworkExplorerControl), new PropertyMetadata(null, OnModellChanged));

    /// <summary>
    /// Because of the null-conditional call, a selection set before any view model exists is
    /// dropped, and OnModellChanged does not pass it on later.
    /// </summary>
    public static readonly DependencyProperty SelectedBauteileProperty = DependencyProperty.Register(
      nameof(SelectedBauteile), typeof(IEnumerable<IRohrnetzBauteil>), typeof(NetworkExplorerControl),
      new PropertyMetadata(null, (d, e) => ((NetworkExplorerControl)d).NetworkExplorerViewModel?.UpdateSelectedBauteile((IEnumerable<IRohrnetzBauteil>)e.NewValue)));

    /// <summary>
    /// Treated the same way as the component selection: it only reaches an existing view model.
    /// </summary>
    public static readonly DependencyProperty SelectedTeilstreckenProperty = DependencyProperty.Register(
      nameof(SelectedTeilstrecken), typeof(IEnumerable<Teilstrecke>), typeof(NetworkExplorerControl),
      new PropertyMetadata(null, (d, e) => ((NetworkExplorerControl)d).NetworkExplorerViewModel?.UpdateSelectedTeilstrecken((IEnumerable<Teilstrecke>)e.NewValue)));

    public NetworkExplorerControl()
    {
      InitializeComponent();
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Invoked again for each selection the explorer reports; if it or its result is null, that
    /// selection is not sent.
    /// </summary>
    public Func<IComponentSelectionService> ComponentSelectionServiceFactory { get; set; }

    public NetworkExplorerViewModel NetworkExplorerViewModel
    {
      get => _networkExplorerViewModel;
      // Raises PropertyChanged even when the same instance is assigned again.
      private set
      {
        _networkExplorerViewModel = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(NetworkExplorerViewModel)));
      }
    }

    /// <summary>
    /// Reads both current values no matter which property changed.
    /// </summary>
    private static void OnModellChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var control = (NetworkExplorerControl)d;
      var viewModel = NetworkExplorerViewModelFactory.TryCreateNetworkExplorerViewModel(control.TeilstreckenModell, control.AuslegungsErgebnis);
      if (viewModel != null)
      {
        // The lambda captures the control and reads the factory when it runs, so a factory
        // assigned later still takes effect; each component is reduced to its ObjectId handle.
        viewModel.SetSelectedBauteile = bauteile => control.ComponentSelectionServiceFactory?.Invoke()?.SetSelectedHandles(bauteile.Select(b => b.ObjectId).ToArray());
      }
      // Assigned even when the factory returned null, which clears the previous view model from
      // the bindings.
      control.NetworkExplorerViewModel = viewModel;
    }

    public IAuslegungsErgebnis AuslegungsErgebnis
    {
      get => (IAuslegungsErgebnis)GetValue(AuslegungsErgebnisProperty);
      set => SetValue(AuslegungsErgebnisProperty, value);
    }

    public TeilstreckenModell TeilstreckenModell
    {
      get => (TeilstreckenModell)GetValue(TeilstreckenModellProperty);
      set => SetValue(TeilstreckenModellProperty, value);
    }

    /// <summary>
    /// Setting this from the drawing's side triggers UpdateSelectedBauteile on the current view
    /// model.
    /// </summary>
    public IEnumerable<IRohrnetzBauteil> SelectedBauteile
    {
      get => (IEnumerable<IRohrnetzBauteil>)GetValue(SelectedBauteileProperty);
      set => SetValue(SelectedBauteileProperty, value);
    }

    public IEnumerable<Teilstrecke> SelectedTeilstrecken
    {
      get => (IEnumerable<Teilstrecke>)GetValue(SelectedTeilstreckenProperty);
      set => SetValue(SelectedTeilstreckenProperty, value);
    }
  }
}
