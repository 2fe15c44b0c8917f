/*
 * A change of SelectionContainer is the only trigger: it takes the selected section and operating
 * case, asks the trade's factory for a collection holding that one section, and then clears,
 * replaces or keeps the component view model. Each replacement raises PropertyChanged and hands
 * both the old and the new view model to every nested TeilstreckenBauteileBasisControl. After any
 * update that leaves a view model, the nested views refresh their selection. SelectedBauteile
 * receives the nested view's choice as an array snapshot.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.UI.Common.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.Wpf.Services;

namespace Talrovel.Core.Hydraulic.UI.Common.Views.TeilstreckenBauteile
{
  /// <summary>
  /// Shows the components of the first selected section through the trade's section table factory;
  /// the component view inside (a TeilstreckenBauteileBasisControl) hands its selection back via SetSelectBauteile.
  /// </summary>
  public partial class TeilstreckenBauteileControl : UserControl, INotifyPropertyChanged
  {
    private TeilstreckenBauteileViewModel _teilstreckenBauteileViewModel;

    /// <summary>
    /// Defaults to false; nothing in this class reads or writes it.
    /// </summary>
    public static readonly DependencyProperty IstErgebnisUpToDateProperty = DependencyProperty.Register(
      nameof(IstErgebnisUpToDate), typeof(bool), typeof(TeilstreckenBauteileControl), new PropertyMetadata(false));

    public static readonly DependencyProperty SelectionContainerProperty = DependencyProperty.Register(
      nameof(SelectionContainer), typeof(SelectionContainer), typeof(TeilstreckenBauteileControl), new PropertyMetadata(null, OnSelectionContainerChanged));

    /// <summary>
    /// Has no change callback; SetSelectBauteile writes it.
    /// </summary>
    public static readonly DependencyProperty SelectedBauteileProperty = DependencyProperty.Register(
      nameof(SelectedBauteile), typeof(IEnumerable<IRohrnetzBauteil>), typeof(TeilstreckenBauteileControl), new PropertyMetadata(null));

    public TeilstreckenBauteileControl()
    {
      InitializeComponent();
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public bool IstErgebnisUpToDate
    {
      get => (bool)GetValue(IstErgebnisUpToDateProperty);
      set => SetValue(IstErgebnisUpToDateProperty, value);
    }

    public SelectionContainer SelectionContainer
    {
      get => (SelectionContainer)GetValue(SelectionContainerProperty);
      set => SetValue(SelectionContainerProperty, value);
    }

    public IEnumerable<IRohrnetzBauteil> SelectedBauteile
    {
      get => (IEnumerable<IRohrnetzBauteil>)GetValue(SelectedBauteileProperty);
      set => SetValue(SelectedBauteileProperty, value);
    }

    /// <summary>
    /// Read when SelectionContainer changes, so it has to be assigned before then to reach the
    /// factory.
    /// </summary>
    public TeilstreckenTabellenDependencies TeilstreckenTabellenDependencies { get; set; }

    public TeilstreckenBauteileViewModel TeilstreckenBauteileViewModel
    {
      get => _teilstreckenBauteileViewModel;
      private set
      {
        // The old value is kept so the nested views can detach from it when the new one arrives.
        var oldValue = _teilstreckenBauteileViewModel;
        _teilstreckenBauteileViewModel = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TeilstreckenBauteileViewModel)));
        foreach (var view in this.GetVisualChildrenOfType<TeilstreckenBauteileBasisControl>(true))
        {
          view.OnSetTeilstreckenBauteileErgebnisViewModel(oldValue, value);
        }
      }
    }

    public void SetSelectBauteile(IEnumerable<IRohrnetzBauteil> bauteile)
    {
      // ToArray makes a fixed copy, so later changes to the passed sequence do not alter the bound
      // value; an empty sequence gives an empty array.
      SelectedBauteile = bauteile.ToArray();
    }

    private static void OnSelectionContainerChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var control = (TeilstreckenBauteileControl)d;
      // With no container or no section, viewModels stays null and the view model is cleared
      // below.
      var teilstrecke = control.SelectionContainer?.Teilstrecke;
      // Set only through the out parameter of the create call, which is made only when a section
      // exists.
      ITeilstreckeErgebnisViewModelCollectionFactory factory = null;
      var viewModels = teilstrecke == null
        ? null
        : TeilstreckeErgebnisViewModelCollectionFactory.TryCreateTeilstreckeErgebnisViewModelCollection(
          new[] { teilstrecke }, control.SelectionContainer.BetriebsFall, control.TeilstreckenTabellenDependencies, out factory);
      // Only one section is passed in, so the first view model is the only one.
      var viewModel = viewModels?.TeilstreckenViewModels.FirstOrDefault();
      if (viewModel == null)
      {
        control.TeilstreckenBauteileViewModel = null;
        return;
      }

      // A null current view model also leads to creation. For the same section, the existing view
      // model is kept even if the operating case changed.
      if (control.TeilstreckenBauteileViewModel?.TeilstreckeErgebnisViewModel.Teilstrecke != teilstrecke)
      {
        control.TeilstreckenBauteileViewModel = factory.CreateTeilstreckenBauteileViewModel(viewModel);
      }

      // Runs both when the view model was replaced and when it was kept.
      foreach (var view in control.GetVisualChildrenOfType<TeilstreckenBauteileBasisControl>(true))
      {
        view.UpdateSelectionOfView();
      }
    }
  }
}
