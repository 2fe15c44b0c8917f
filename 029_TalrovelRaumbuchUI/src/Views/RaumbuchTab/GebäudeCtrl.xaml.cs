/*
 * Hosts an editable Telerik grid of the buildings of a Raumbuch. Setting the Raumbuch dependency
 * property builds a new GebäudeCtrlViewModel, hooks its change and edit events, and selects the
 * first building. Selection is mirrored both ways: grid SelectionChanged pushes the grid selection
 * into the view model, and a SelectedGebäude change reported by the view model rewrites the grid
 * selection. The shared _isRecursiveSelect flag keeps each direction from re-entering the other.
 * Add, edit and delete events of the grid go to the view model, and the context menu is rebuilt on
 * each open with one duplicate entry for the clicked row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.UI.ViewModels.RaumbuchTab;
using Talrovel.Raumbuch.UI.Views.NutzungTab;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Image = System.Windows.Controls.Image;

namespace Talrovel.Raumbuch.UI.Views.RaumbuchTab;

using Raumbuch = Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch;

public partial class GebäudeCtrl : UserControl, INotifyPropertyChanged
{
    /// <summary>
    /// Replace only through the ViewModel setter, so the event subscriptions move with the
    /// instance.
    /// </summary>
    private GebäudeCtrlViewModel? _viewModel;
    /// <summary>
    /// True while either sync direction runs; reset in finally so an exception cannot leave syncing
    /// blocked.
    /// </summary>
    private bool _isRecursiveSelect;
    private RadMenuItem? _duplicateMenuItem;

    /// <summary>
    /// Set by the host; events from the view model are relayed to this handler.
    /// </summary>
    public static readonly DependencyProperty RaumbuchEditedProperty = DependencyProperty.Register(
        nameof(RaumbuchEdited), typeof(RaumbuchEditedHandler), typeof(GebäudeCtrl), new PropertyMetadata(null));

    /// <summary>
    /// Every change builds a fresh view model, discarding the previous one and its selection.
    /// </summary>
    public static readonly DependencyProperty RaumbuchProperty = DependencyProperty.Register(
        nameof(Raumbuch), typeof(Raumbuch), typeof(GebäudeCtrl), new PropertyMetadata(null, OnRaumbuchPropertyChanged));

    public RaumbuchEditedHandler? RaumbuchEdited
    {
        get => (RaumbuchEditedHandler?)GetValue(RaumbuchEditedProperty);
        set => SetValue(RaumbuchEditedProperty, value);
    }

    private static void OnRaumbuchPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var ctrl = (GebäudeCtrl)d;
        ctrl.CreateViewModel();
    }

    public Raumbuch? Raumbuch
    {
        get => (Raumbuch?)GetValue(RaumbuchProperty);
        set => SetValue(RaumbuchProperty, value);
    }

    public IEnumerable<GebäudeViewModel> SelectedGebäude
    {
        // Empty when there is no view model; the setter still raises PropertyChanged in that case.
        get => ViewModel?.SelectedGebäude ?? [];
        set
        {
            if (ViewModel is not null)
                ViewModel.SelectedGebäude = value;
            OnPropertyChanged();
        }
    }

    public GebäudeCtrlViewModel? ViewModel
    {
        get => _viewModel;
        private set
        {
            // The old view model is unhooked before the new one is hooked, so a replaced instance
            // no longer drives this control.
            if (Equals(value, _viewModel)) return;
            if (_viewModel is not null)
            {
                _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
                _viewModel.RaumbuchEdited -= ViewModelOnRaumbuchEdited;
            }

            _viewModel = value;
            if (_viewModel is not null)
            {
                _viewModel.PropertyChanged += ViewModel_PropertyChanged;
                _viewModel.RaumbuchEdited += ViewModelOnRaumbuchEdited;
            }

            OnPropertyChanged();
        }
    }

    public GebäudeCtrl()
    {
        InitializeComponent();
        // Manager is static, so this applies to Telerik controls process-wide and each new
        // instance replaces it.
        LocalizationManager.Manager = new GridViewLocalizationManager();
    }

    private void ViewModelOnRaumbuchEdited(object? sender, RaumbuchEditedArgs args)
    {
        RaumbuchEdited?.Invoke(sender, args);
    }

    private void CreateViewModel()
    {
        // A null Raumbuch leaves no view model; an empty building list leaves the selection at the
        // view model's own default.
        ViewModel = Raumbuch is not null ? new GebäudeCtrlViewModel(Raumbuch) : null;

        if (ViewModel?.AvailableGebäude.FirstOrDefault() is { } firstGebäude)
        {
            SelectedGebäude = [firstGebäude];
        }
    }

    private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(GebäudeCtrlViewModel.SelectedGebäude))
        {
            UpdateSelectedItemsOfView();
        }
    }

    private void RadGridView_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        if (_isRecursiveSelect || ViewModel is null) return;
        try
        {
            _isRecursiveSelect = true;
            // Copies the grid selection into an array, so later grid changes do not alter the view
            // model's selection.
            SelectedGebäude = GridView?.SelectedItems.Cast<GebäudeViewModel>().ToArray() ?? [];
        }
        finally
        {
            _isRecursiveSelect = false;
        }
    }

    /// <summary>
    /// Rebuilds the grid selection in AvailableGebäude order and keeps only buildings present
    /// there. With available A, B, C and selection C, A, the grid selects A then C and scrolls to
    /// C.
    /// </summary>
    private void UpdateSelectedItemsOfView()
    {
        if (_isRecursiveSelect || ViewModel is null) return;

        try
        {
            _isRecursiveSelect = true;
            var selection = SelectedGebäude.ToHashSet();
            GridView.SelectedItems.Clear();
            foreach (var gebäudeViewModel in ViewModel.AvailableGebäude)
            {
                if (selection.Contains(gebäudeViewModel))
                    GridView.SelectedItems.Add(gebäudeViewModel);
            }

            if (GridView.SelectedItems.Any())
            {
                GridView.ScrollIntoView(GridView.SelectedItems.Last());
            }

            // Reassigning raises this control's PropertyChanged for SelectedGebäude; any
            // notification this triggers in the view model returns early because the flag is still
            // set.
            SelectedGebäude = SelectedGebäude.ToArray();
        }
        finally
        {
            _isRecursiveSelect = false;
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    private void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    private void GebäudeGridView_AddingNewDataItem(object sender, GridViewAddingNewEventArgs e)
    {
        // Grid edit events do nothing while there is no view model.
        ViewModel?.AddingNewDataItem(e);
    }

    private void GebäudeGridView_RowEditEnded(object sender, GridViewRowEditEndedEventArgs e)
    {
        ViewModel?.RowEditEnded(e);
    }

    private void GebäudeGridView_Deleting(object sender, GridViewDeletingEventArgs e)
    {
        ViewModel?.Deleting(e);
    }

    private void GebäudeGridView_Deleted(object sender, GridViewDeletedEventArgs e)
    {
        ViewModel?.Deleted(e);
    }

    private void GridView_OnContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
        // Hooks the menu's Opening so its items are built for the row that was clicked.
        RadContextMenu.Opening -= OnMenuOpening;
        RadContextMenu.Opening += OnMenuOpening;
    }
    
    private void OnMenuOpening(object? sender, RadRoutedEventArgs e)
    {
        var contextMenu = (RadContextMenu)sender!;
        var clickedRow = contextMenu.GetClickedElement<GridViewRow>();
        // A click outside a building row leaves the menu items as they were.
        if (clickedRow?.DataContext is not GebäudeViewModel item) return;

        _duplicateMenuItem = new RadMenuItem
        {
            Header = $"'{item.Name}' duplizieren",
            Command = ViewModel?.DuplicateGebäudeCommand,
            Icon = new Image { Source = new BitmapImage(new Uri("pack://application:,,,/Talrovel.Raumbuch.UI;component/Images/copy_16.png")) }
        };
        // Clearing first leaves the duplicate entry as the only item.
        contextMenu.Items.Clear();
        contextMenu.Items.Add(_duplicateMenuItem);
    }

}
