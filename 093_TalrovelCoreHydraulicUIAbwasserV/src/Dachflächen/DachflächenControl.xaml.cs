/*
 * Keeps a roof-area grid, a view model and a shared DachflächenSelection object agreeing on which
 * items are selected. Setting DachflächenSelection or RegenwasserOptions goes through UpdateView.
 * UpdateView builds a fresh view model, loads the available items into it, selects the matching
 * rows, then writes the grid's selection back to the view model and the selection object. Later
 * changes come either from the user in the grid or from the selection object's PropertyChanged,
 * and each takes one of those same paths. A shared flag stops these writes from echoing back and
 * forth. Edit and rename events from the view model are passed on unchanged to the host.
 */
#nullable disable
using Talrovel.Common.WpfTelerik.Controls;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dachflächen
{
  public partial class DachflächenControl : UserControl, INotifyPropertyChanged
  {
    /// <summary>
    /// A change unhooks PropertyChanged from the old selection object, rebuilds the view and then
    /// hooks the new object.
    /// </summary>
    public static readonly DependencyProperty DachflächenSelectionProperty = DependencyProperty.Register(nameof (DachflächenSelection), typeof (DachflächenSelection), typeof (DachflächenControl), new PropertyMetadata(null, new PropertyChangedCallback(DachflächenControl.OnDachflächenSelectionChanged)));
    /// <summary>
    /// Any change, including to null, rebuilds the view model through UpdateView.
    /// </summary>
    public static readonly DependencyProperty RegenwasserOptionsProperty = DependencyProperty.Register(nameof (RegenwasserOptions), typeof (RegenwasserOptionen), typeof (DachflächenControl), new PropertyMetadata(null, new PropertyChangedCallback(DachflächenControl.OnRegenwasserOptionsChanged)));
    /// <summary>
    /// Defaults to false and has no change callback, so setting it never rebuilds the view.
    /// </summary>
    public static readonly DependencyProperty IsFlächeReadOnlyProperty = DependencyProperty.Register(nameof (IsFlächeReadOnly), typeof (bool), typeof (DachflächenControl), new PropertyMetadata((object) false));
    private DachflächenControlViewModel _viewModel;
    /// <summary>
    /// True while code is writing a selection itself. The grid's SelectionChanged handler and the
    /// selection object's PropertyChanged handler return early while it is set, so their own writes
    /// do not start another round of syncing.
    /// </summary>
    private bool _isUpdatingSelectedDachflächen;

    public event DachflächenEditedHandler DachflächenEdited;

    public event DachflächeRenamedHandler DachflächeRenamed;

    public DachflächenControl()
    {
      this.InitializeComponent();
      ((GridViewDataControl) this.DachflächenGridView).CanUserSortColumns = true;
    }

    private static void OnDachflächenSelectionChanged(
      DependencyObject d,
      DependencyPropertyChangedEventArgs e)
    {
      ((DachflächenControl) d).OnDachflächenSelectionChanged(e);
    }

    public DachflächenSelection DachflächenSelection
    {
      get => (DachflächenSelection) this.GetValue(DachflächenControl.DachflächenSelectionProperty);
      set => this.SetValue(DachflächenControl.DachflächenSelectionProperty, (object) value);
    }

    private static void OnRegenwasserOptionsChanged(
      DependencyObject d,
      DependencyPropertyChangedEventArgs e)
    {
      ((DachflächenControl) d).UpdateView();
    }

    public RegenwasserOptionen RegenwasserOptions
    {
      get => (RegenwasserOptionen) this.GetValue(DachflächenControl.RegenwasserOptionsProperty);
      set => this.SetValue(DachflächenControl.RegenwasserOptionsProperty, (object) value);
    }

    public bool IsFlächeReadOnly
    {
      get => (bool) this.GetValue(DachflächenControl.IsFlächeReadOnlyProperty);
      set => this.SetValue(DachflächenControl.IsFlächeReadOnlyProperty, (object) value);
    }

    public DachflächenControlViewModel ViewModel
    {
      get => this._viewModel;
      // Unsubscribes from the old view model before replacing it, so a discarded view model no
      // longer forwards events. PropertyChanged is raised so that the XAML binding on
      // ViewModel.AvailableDachflächen re-reads the grid's ItemsSource.
      set
      {
        if (this._viewModel != null)
        {
          this._viewModel.DachflächenEdited -= new DachflächenEditedHandler(this.ViewModelOnDachflächenEdited);
          this._viewModel.DachflächeRenamed -= new DachflächeRenamedHandler(this.ViewModelOnDachflächeRenamed);
        }
        this._viewModel = value;
        if (this._viewModel != null)
        {
          this._viewModel.DachflächenEdited += new DachflächenEditedHandler(this.ViewModelOnDachflächenEdited);
          this._viewModel.DachflächeRenamed += new DachflächeRenamedHandler(this.ViewModelOnDachflächeRenamed);
        }
        this.OnPropertyChanged(nameof (ViewModel));
      }
    }

    /// <summary>
    /// With no subscriber the call is dropped; otherwise the same collection is passed on.
    /// </summary>
    private void ViewModelOnDachflächenEdited(IEnumerable<Dachfläche> dachflächen)
    {
      DachflächenEditedHandler dachflächenEdited = this.DachflächenEdited;
      if (dachflächenEdited == null)
        return;
      dachflächenEdited(dachflächen);
    }

    /// <summary>
    /// Passes on the renamed item together with its previous name.
    /// </summary>
    private void ViewModelOnDachflächeRenamed(Dachfläche dachfläche, string alterName)
    {
      DachflächeRenamedHandler dachflächeRenamed = this.DachflächeRenamed;
      if (dachflächeRenamed == null)
        return;
      dachflächeRenamed(dachfläche, alterName);
    }

    /// <summary>
    /// UpdateView runs even when the new value is null; it then leaves ViewModel null and the grid
    /// empty.
    /// </summary>
    private void OnDachflächenSelectionChanged(DependencyPropertyChangedEventArgs args)
    {
      DachflächenSelection oldValue = args.OldValue as DachflächenSelection;
      DachflächenSelection newValue = args.NewValue as DachflächenSelection;
      if (oldValue != null)
        oldValue.PropertyChanged -= new PropertyChangedEventHandler(this.OnSelectionPropertyChanged);
      this.UpdateView();
      if (newValue == null)
        return;
      newValue.PropertyChanged += new PropertyChangedEventHandler(this.OnSelectionPropertyChanged);
    }

    private void OnSelectionPropertyChanged(object sender, PropertyChangedEventArgs args)
    {
      if (this._isUpdatingSelectedDachflächen)
        return;
      // For SelectedDachflächen, only items that have a row can be reselected, and the grid's
      // result is then written back. Example: if the selection holds A and B but only A is
      // available, SelectedDachflächen ends up as [A].
      Dachfläche[] array = this.DachflächenSelection.SelectedDachflächen.ToArray<Dachfläche>();
      if (args.PropertyName == "SelectedDachflächen")
      {
        try
        {
          this._isUpdatingSelectedDachflächen = true;
          this.UpdateSelectedDachflächenOfView(array);
          this.UpdateSelectedDachflächenOfViewModelAndSelection();
        }
        finally
        {
          this._isUpdatingSelectedDachflächen = false;
        }
      }
      else
      {
        // A null or empty property name, meaning all properties changed, is treated like
        // AvailableDachflächen and reloads the items; other names are ignored.
        if (!(args.PropertyName == "AvailableDachflächen") && !string.IsNullOrEmpty(args.PropertyName))
          return;
        this.UpdateDachflächenFromSelection();
      }
    }

    private void UpdateView()
    {
      // A new view model is built on every call, even when the inputs are unchanged. It stays null
      // unless both the selection and the options are set.
      this.ViewModel = this.DachflächenSelection == null || this.RegenwasserOptions == null ? (DachflächenControlViewModel) null : new DachflächenControlViewModel(this.RegenwasserOptions);
      if (this.ViewModel == null)
        return;
      this.UpdateDachflächenFromSelection();
    }

    /// <summary>
    /// Runs for user-driven changes. While the flag is set, the change came from code that syncs
    /// afterwards itself.
    /// </summary>
    private void RadGridView_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
      if (this._isUpdatingSelectedDachflächen)
        return;
      try
      {
        this._isUpdatingSelectedDachflächen = true;
        this.UpdateSelectedDachflächenOfViewModelAndSelection();
      }
      finally
      {
        this._isUpdatingSelectedDachflächen = false;
      }
    }

    private void UpdateDachflächenFromSelection()
    {
      try
      {
        this._isUpdatingSelectedDachflächen = true;
        // Available items are loaded before reselecting so that the rows to select already exist.
        // A missing selection object gives empty arrays.
        Dachfläche[] array1 = this.DachflächenSelection?.AvailableDachflächen.ToArray<Dachfläche>() ?? new Dachfläche[0];
        Dachfläche[] array2 = this.DachflächenSelection?.SelectedDachflächen.ToArray<Dachfläche>() ?? new Dachfläche[0];
        this.ViewModel?.UpdateAvailableDachflächen((IEnumerable<Dachfläche>) array1);
        this.UpdateSelectedDachflächenOfView(array2);
        this.UpdateSelectedDachflächenOfViewModelAndSelection();
      }
      finally
      {
        this._isUpdatingSelectedDachflächen = false;
      }
    }

    /// <summary>
    /// Clears first, so items without a matching row end up unselected. Matching uses Contains on
    /// the underlying Dachfläche. The grid scrolls to the last selected row in view-model order.
    /// </summary>
    private void UpdateSelectedDachflächenOfView(Dachfläche[] dachflächenToSelect)
    {
      this.DachflächenGridView.SelectedItems.Clear();
      if (this.ViewModel == null)
        return;
      foreach (DachflächeViewModel availableDachfläche in (IEnumerable<DachflächeViewModel>) this.ViewModel.AvailableDachflächen)
      {
        if (((IEnumerable<Dachfläche>) dachflächenToSelect).Contains<Dachfläche>(availableDachfläche.Dachfläche))
          this.DachflächenGridView.SelectedItems.Add((object) availableDachfläche);
      }
      if (!this.DachflächenGridView.SelectedItems.Any<object>())
        return;
      ((GridViewDataControl) this.DachflächenGridView).ScrollIntoView(this.DachflächenGridView.SelectedItems.Last<object>());
    }

    private void UpdateSelectedDachflächenOfViewModelAndSelection()
    {
      // The grid is the source of truth here. Its selected rows are copied into a fresh array, and
      // a null grid gives an empty one.
      DachflächeViewModel[] array = this.DachflächenGridView?.SelectedItems.Cast<DachflächeViewModel>().ToArray<DachflächeViewModel>() ?? new DachflächeViewModel[0];
      if (this.ViewModel != null)
        this.ViewModel.SelectedDachflächen = (IEnumerable<DachflächeViewModel>) array;
      if (this.DachflächenSelection == null)
        return;
      // Callers set the flag before this write, so the selection object's PropertyChanged it
      // raises is ignored.
      this.DachflächenSelection.SelectedDachflächen = (IEnumerable<Dachfläche>) ((IEnumerable<DachflächeViewModel>) array).Select<DachflächeViewModel, Dachfläche>((Func<DachflächeViewModel, Dachfläche>) (r => r.Dachfläche)).ToArray<Dachfläche>();
    }

    private void Control_GotFocus(object sender, RoutedEventArgs e)
    {
      // When focus enters a cell editor, the row holding it is selected so the edit applies to
      // that row.
      DependencyObject originalSource = (DependencyObject) e.OriginalSource;
      this.CheckUpdateSelectedRows(originalSource);
    }

    private void UserValueIndicatorBasicControl_OnPreviewMouseButtonDown(
      object sender,
      MouseButtonEventArgs e)
    {
      // A left or right press on the indicator selects its row before the control handles the
      // click.
      DependencyObject originalSource = (DependencyObject) e.OriginalSource;
      this.CheckUpdateSelectedRows(originalSource);
    }

    /// <summary>
    /// Starts from the parent of the event source and walks the visual tree up to the root. An
    /// unselected row found on the way replaces the whole selection with itself, while an already
    /// selected row keeps a multi-selection intact.
    /// </summary>
    private void CheckUpdateSelectedRows(DependencyObject dep)
    {
      while (dep != null)
      {
        dep = VisualTreeHelper.GetParent(dep);
        if (dep is GridViewRow gridViewRow && !gridViewRow.IsSelected)
        {
          this.DachflächenGridView.SelectedItems.Clear();
          ((RadRowItem) gridViewRow).IsSelected = true;
        }
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
      if (propertyChanged == null)
        return;
      propertyChanged((object) this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Lets the host rebuild the view model and reload from the current selection and options.
    /// </summary>
    public void Refresh() => this.UpdateView();
  }
}
