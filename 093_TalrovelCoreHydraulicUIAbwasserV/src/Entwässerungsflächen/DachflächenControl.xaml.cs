/*
 * Keeps three things aligned in both directions: a grid of roof areas, a view model rebuilt from
 * the rain options, and a shared selection object. When the selection or options dependency
 * property changes, UpdateView builds a fresh view model, loads the available areas into it,
 * selects rows in the grid, and then writes the grid's selection back. Every sync pass sets
 * _isUpdatingSelectedDachflächen. While it is set, the grid SelectionChanged handler and the
 * selection PropertyChanged handler return early, so the writes a pass makes do not bounce back
 * and forth. Edit and rename events from whichever view model is current are re-raised as this
 * control's own events.
 */
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;
using DachflächenControlViewModel = Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen.DachflächenControlViewModel;
using DachflächeViewModel = Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen.DachflächeViewModel;
using Telerik.Windows.Controls;
using Talrovel.Ui.PropertyGrids;
using Talrovel.Common.WpfTelerik;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Entwässerungsflächen;

/// <summary>
/// Interaktionslogik für DachflächenControl.xaml
/// </summary>
public partial class DachflächenControl : INotifyPropertyChanged
{
    private DachflächenControlViewModel _viewModel;
    /// <summary>
    /// True while a sync pass is writing to the grid, the view model or the shared selection. Each
    /// pass resets it in a finally block, so an exception cannot leave syncing switched off.
    /// </summary>
    private bool _isUpdatingSelectedDachflächen;
    private readonly EntwässerungsflächenControl _entwässerungsflächenControl;

    public event EntwässerungsflächenEditedHandler DachflächenEdited;

    public event EntwässerungsflächeRenamedHandler DachflächeRenamed;

    public static readonly DependencyProperty RadTabControlProperty = DependencyProperty.Register("RadTabControl",
        typeof(RadTabControl),
        typeof(DachflächenControl),
        new PropertyMetadata(default(RadTabControl)));

    public DachflächenControl()
    {
        InitializeComponent();

        DachflächenGridView.CanUserSortColumns = true;

        // Created after InitializeComponent because the DachflächenGridView field is only assigned
        // by that call.
        _entwässerungsflächenControl = new EntwässerungsflächenControl(DachflächenGridView);
    }

    public RadTabControl RadTabControl
    {
        get { return (RadTabControl)GetValue(RadTabControlProperty); }
        set { SetValue(RadTabControlProperty, value); }
    }

    public static readonly DependencyProperty DachflächenSelectionProperty =
        DependencyProperty.Register("DachflächenSelection",
            typeof(DachflächenSelection),
            typeof(DachflächenControl),
            new PropertyMetadata(default(DachflächenSelection), OnDachflächenSelectionChanged));

    private static void OnDachflächenSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((DachflächenControl)d).OnDachflächenSelectionChanged(e);
    }

    public DachflächenSelection DachflächenSelection
    {
        get { return (DachflächenSelection)GetValue(DachflächenSelectionProperty); }
        set { SetValue(DachflächenSelectionProperty, value); }
    }

    public static readonly DependencyProperty RegenwasserOptionsProperty =
        DependencyProperty.Register("RegenwasserOptions",
            typeof(Hydraulic.Abwasser.Contracts.Optionen.Immutable.RegenwasserOptionen),
            typeof(DachflächenControl),
            new PropertyMetadata(default(Hydraulic.Abwasser.Contracts.Optionen.Immutable.RegenwasserOptionen),
                OnRegenwasserOptionsChanged));

    /// <summary>
    /// Any options change throws away the current view model and builds a new one with the new
    /// options.
    /// </summary>
    private static void OnRegenwasserOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((DachflächenControl)d).UpdateView();
    }

    public Hydraulic.Abwasser.Contracts.Optionen.Immutable.RegenwasserOptionen RegenwasserOptions
    {
        get { return (Hydraulic.Abwasser.Contracts.Optionen.Immutable.RegenwasserOptionen)GetValue(RegenwasserOptionsProperty); }
        set { SetValue(RegenwasserOptionsProperty, value); }
    }

    public static readonly DependencyProperty IsFlächeReadOnlyProperty = DependencyProperty.Register("IsFlächeReadOnly",
        typeof(bool),
        typeof(DachflächenControl),
        new PropertyMetadata(default(bool)));

    public bool IsFlächeReadOnly
    {
        get { return (bool)GetValue(IsFlächeReadOnlyProperty); }
        set { SetValue(IsFlächeReadOnlyProperty, value); }
    }

    public DachflächenControlViewModel ViewModel
    {
        get => _viewModel;
        // Moves the edit and rename subscriptions from the old view model to the new one, so a
        // replaced model stops forwarding events. Raising PropertyChanged makes the XAML
        // ItemsSource binding re-read ViewModel.AvailableEntwässerungsflächen.
        set
        {
            if (_viewModel != null)
            {
                _viewModel.DachflächenEdited -= ViewModelOnDachflächenEdited;
                _viewModel.DachflächeRenamed -= ViewModelOnDachflächeRenamed;
            }

            _viewModel = value;

            if (_viewModel != null)
            {
                _viewModel.DachflächenEdited += ViewModelOnDachflächenEdited;
                _viewModel.DachflächeRenamed += ViewModelOnDachflächeRenamed;
            }

            OnPropertyChanged(nameof(ViewModel));
        }
    }

    private void ViewModelOnDachflächenEdited(IEnumerable<Hydraulic.Abwasser.Model.Entwässerungsfläche> dachflächen)
    {
        DachflächenEdited?.Invoke(dachflächen);
    }

    private void ViewModelOnDachflächeRenamed(Hydraulic.Abwasser.Model.Entwässerungsfläche dachfläche, string alterName)
    {
        DachflächeRenamed?.Invoke(dachfläche, alterName);
    }

    /// <summary>
    /// The old selection is detached before UpdateView and the new one attached after it. Writes
    /// that UpdateView makes to the new selection therefore do not reach OnSelectionPropertyChanged
    /// through this control.
    /// </summary>
    private void OnDachflächenSelectionChanged(DependencyPropertyChangedEventArgs args)
    {
        var oldSelection = args.OldValue as DachflächenSelection;
        var newSelection = args.NewValue as DachflächenSelection;

        if (oldSelection != null)
        {
            oldSelection.PropertyChanged -= OnSelectionPropertyChanged;
        }

        UpdateView();

        if (newSelection != null)
        {
            newSelection.PropertyChanged += OnSelectionPropertyChanged;
        }
    }

    /// <summary>
    /// Only the current non-null selection is ever subscribed, so DachflächenSelection is not null
    /// here. A changed selection list is applied to the grid first. The grid's resulting selection
    /// is then read back into both the view model and the shared selection, so all three hold what
    /// the grid actually selected.
    /// </summary>
    private void OnSelectionPropertyChanged(object sender, PropertyChangedEventArgs args)
    {
        if (_isUpdatingSelectedDachflächen)
            return;

        var selectedDachflächen = DachflächenSelection.SelectedEntwässerungsflächen.ToArray();

        if (args.PropertyName == nameof(DachflächenSelection.SelectedEntwässerungsflächen))
        {
            try
            {
                _isUpdatingSelectedDachflächen = true;
                UpdateSelectedDachflächenOfView(selectedDachflächen);
                UpdateSelectedDachflächenOfViewModelAndSelection();
            }
            finally
            {
                _isUpdatingSelectedDachflächen = false;
            }
        }
        else if (args.PropertyName == nameof(DachflächenSelection.AvailableEntwässerungsflächen)
            || string.IsNullOrEmpty(args.PropertyName)) // null/empty = all properties have changed
        {
            // A new list of available areas, or a blanket change notification, causes a full
            // reload of both the rows and the selection.
            UpdateDachflächenFromSelection();
        }
    }

    private void UpdateView()
    {
        // A view model exists only when both the selection and the options are set. Otherwise it
        // becomes null, which unhooks its events and leaves the grid's ItemsSource binding with no
        // source.
        ViewModel = DachflächenSelection != null && RegenwasserOptions != null
            ? new DachflächenControlViewModel(RegenwasserOptions)
            : null;

        if (ViewModel != null)
            UpdateDachflächenFromSelection();
    }

    /// <summary>
    /// Handles selection changes made by the user in the grid and passes them to the view model and
    /// the shared selection. The flag stops the selection's resulting PropertyChanged from being
    /// pushed back into the grid.
    /// </summary>
    private void RadGridView_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        if (_isUpdatingSelectedDachflächen)
            return;

        try
        {
            _isUpdatingSelectedDachflächen = true;
            UpdateSelectedDachflächenOfViewModelAndSelection();
        }
        finally
        {
            _isUpdatingSelectedDachflächen = false;
        }
    }

    private void UpdateDachflächenFromSelection()
    {
        try
        {
            _isUpdatingSelectedDachflächen = true;

            // A missing selection is treated as empty lists of available and selected areas.
            var availableDachflächen = DachflächenSelection?.AvailableEntwässerungsflächen.ToArray() ?? [];
            var selectedDachflächen = DachflächenSelection?.SelectedEntwässerungsflächen.ToArray() ?? [];

            // The available rows are loaded before the selection is applied, so the grid already
            // contains the items that will be selected.
            ViewModel?.UpdateAvailableDachflächen(availableDachflächen);

            UpdateSelectedDachflächenOfView(selectedDachflächen);
            UpdateSelectedDachflächenOfViewModelAndSelection();
        }
        finally
        {
            _isUpdatingSelectedDachflächen = false;
        }
    }

    /// <summary>
    /// Does nothing without a view model. The helper gets the areas to select, the view model's row
    /// items, and a callback that can switch to the roof tab.
    /// </summary>
    private void UpdateSelectedDachflächenOfView(Hydraulic.Abwasser.Model.Dachfläche[] flächenToSelect)
    {
        if (ViewModel == null)
            return;

        _entwässerungsflächenControl.UpdateSelectedFlächenOfView(
            flächenToSelect,
            ViewModel.AvailableEntwässerungsflächen,
            ActivateDachflächenTab);
    }

    private void ActivateDachflächenTab()
    {
        // 0 = Flächentyp Dach
        RadTabControl.SelectedIndex = 0;
    }

    private void UpdateSelectedDachflächenOfViewModelAndSelection()
    {
        // Reads the grid's selected rows as row view models. If the grid is missing, the result is
        // an empty array.
        var selectedItems = DachflächenGridView?.SelectedItems.Cast<DachflächeViewModel>().ToArray() ?? [];

        if (ViewModel != null)
            ViewModel.SelectedDachflächen = selectedItems;

        if (DachflächenSelection != null)
            DachflächenSelection.SelectedEntwässerungsflächen = selectedItems.Select(r => r.Entwässerungsfläche).ToArray();
    }

    /// <summary>
    /// Focus moving into a cell inside a row, for example when tabbing into an editor, makes that
    /// row the selected one.
    /// </summary>
    private void Control_GotFocus(object sender, RoutedEventArgs e)
    {
        var dep = (DependencyObject)e.OriginalSource;
        CheckUpdateSelectedRows(dep);
    }

    /// <summary>
    /// A mouse press inside a row selects that row in the same way as focus does.
    /// </summary>
    private void UserValueIndicatorBasicControl_OnPreviewMouseButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        var dep = (DependencyObject)e.OriginalSource;
        CheckUpdateSelectedRows(dep);
    }

    /// <summary>
    /// Walks up the visual tree from the element that raised the event, up to the root. When it
    /// meets a GridViewRow that is not selected, it clears the grid selection and selects only that
    /// row. A row that is already selected keeps the multi-selection as it is.
    /// </summary>
    private void CheckUpdateSelectedRows(DependencyObject dep)
    {
        while (dep != null)
        {
            dep = VisualTreeHelper.GetParent(dep);
            if (dep is GridViewRow gridViewRow
                && gridViewRow.IsSelected == false)
            {
                DachflächenGridView.SelectedItems.Clear();
                gridViewRow.IsSelected = true;
            }
        }
    }


    #region Implementation of INotifyPropertyChanged

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Wird aufgerufen, wenn sich eine Eigenschaft ändert.
    /// </summary>
    /// <param name="propertyName">Der Name der Eigenschaft, die sich ändert.</param>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion
    

    /// <summary>
    /// Rebuilds the view model from the current selection and options, then reloads the rows and
    /// the selection.
    /// </summary>
    public void Refresh()
    {
        UpdateView();
    }
}
