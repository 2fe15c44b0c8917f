/*
 * Hosts the room grid of the room book and keeps it in step with a RäumeCtrlViewModel. That view
 * model is rebuilt whenever the requirement repository or the chosen storeys change. Selection
 * flows both ways: grid selection changes are pushed into the view model, and view model selection
 * changes are written back into the grid, with a shared flag stopping the two paths from
 * re-triggering each other. Grid add, edit and delete events go to the view model, its room edits
 * are passed on through the RaumbuchEdited callback, and the context menu gains a duplicate entry
 * for the clicked room.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.UI.Annotations;
using Talrovel.Raumbuch.UI.Views.NutzungTab;
using Talrovel.Raumbuch.UI.ViewModels.RaumbuchTab;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Talrovel.Raumbuch.UI.Views.RaumbuchTab
{
    public partial class RäumeCtrl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Set while one selection direction is being applied; RadGridView_SelectionChanged and
        /// UpdateSelectedItemsOfView both return at once while it is true, so writing the selection
        /// into the grid or into the view model does not bounce back.
        /// </summary>
        private bool _isRecursiveSelect;
        /// <summary>
        /// The one duplicate entry currently built for the context menu, kept so it can be removed
        /// before a new one is built and added only once after the menu opens.
        /// </summary>
        private RadMenuItem _duplicateMenuItem;

        /// <summary>
        /// Holds a callback rather than a CLR event so it can be bound; it is invoked with fresh
        /// empty args whenever the view model reports edited rooms.
        /// </summary>
        public static readonly DependencyProperty RaumbuchEditedProperty = DependencyProperty.Register(
            nameof(RaumbuchEdited), typeof(RaumbuchEditedHandler), typeof(RäumeCtrl), new PropertyMetadata(default(RaumbuchEditedHandler)));

        public RaumbuchEditedHandler RaumbuchEdited
        {
            get => (RaumbuchEditedHandler)GetValue(RaumbuchEditedProperty);
            set => SetValue(RaumbuchEditedProperty, value);
        }

        /// <summary>
        /// Changing the repository rebuilds the view model; while it is null the control shows an
        /// empty model with no storeys.
        /// </summary>
        public static readonly DependencyProperty AnforderungsRepositoryProperty = DependencyProperty.Register(
            nameof(AnforderungsRepository), typeof(RaumanforderungsRepository), typeof(RäumeCtrl), new PropertyMetadata(default(RaumanforderungsRepository), OnAnforderungsRepositoryPropertyChanged));

        private static void OnAnforderungsRepositoryPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var @this = (RäumeCtrl)d;
            @this.UpdateViewModel();
        }

        public RaumanforderungsRepository AnforderungsRepository
        {
            get => (RaumanforderungsRepository)GetValue(AnforderungsRepositoryProperty);
            set => SetValue(AnforderungsRepositoryProperty, value);
        }

        /// <summary>
        /// The default is a shared empty array, so the property is not null unless set so; each new
        /// value rebuilds the view model.
        /// </summary>
        public static readonly DependencyProperty SelectedGeschosseProperty = DependencyProperty.Register(
            nameof(SelectedGeschosse), typeof(IEnumerable<GeschossViewModel>), typeof(RäumeCtrl), new PropertyMetadata(Array.Empty<GeschossViewModel>(), OnSelectedGeschossePropertyChanged));

        private static void OnSelectedGeschossePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var @this = (RäumeCtrl)d;
            @this.UpdateViewModel();
        }

        public IEnumerable<GeschossViewModel> SelectedGeschosse
        {
            get => (IEnumerable<GeschossViewModel>)GetValue(SelectedGeschosseProperty);
            set => SetValue(SelectedGeschosseProperty, value);
        }

        public static readonly DependencyProperty NutzungstypCollectionProperty = DependencyProperty.Register(
            nameof(NutzungstypCollection), typeof(IEnumerable<Nutzung>), typeof(RäumeCtrl), new PropertyMetadata(default(IEnumerable<Nutzung>)));

        public IEnumerable<Nutzung> NutzungstypCollection
        {
            get => (IEnumerable<Nutzung>)GetValue(NutzungstypCollectionProperty);
            set => SetValue(NutzungstypCollectionProperty, value);
        }

        public static readonly DependencyProperty KlimaAnforderungenProperty = DependencyProperty.Register(
            nameof(KlimaAnforderungen), typeof(IEnumerable<KlimaAnforderung>), typeof(RäumeCtrl), new PropertyMetadata(default(IEnumerable<KlimaAnforderung>)));

        public IEnumerable<KlimaAnforderung> KlimaAnforderungen
        {
            get => (IEnumerable<KlimaAnforderung>)GetValue(KlimaAnforderungenProperty);
            set => SetValue(KlimaAnforderungenProperty, value);
        }

        public static readonly DependencyProperty TrinkwasserAnforderungenProperty = DependencyProperty.Register(
            nameof(TrinkwasserAnforderungen), typeof(IEnumerable<TrinkwasserAnforderung>), typeof(RäumeCtrl), new PropertyMetadata(default(IEnumerable<TrinkwasserAnforderung>)));

        public IEnumerable<TrinkwasserAnforderung> TrinkwasserAnforderungen
        {
            get => (IEnumerable<TrinkwasserAnforderung>)GetValue(TrinkwasserAnforderungenProperty);
            set => SetValue(TrinkwasserAnforderungenProperty, value);
        }

        public static readonly DependencyProperty RaumAusstattungenProperty = DependencyProperty.Register(
            nameof(RaumAusstattungen), typeof(IEnumerable<RaumAusstattung>), typeof(RäumeCtrl), new PropertyMetadata(default(IEnumerable<RaumAusstattung>)));

        public IEnumerable<RaumAusstattung> RaumAusstattungen
        {
            get => (IEnumerable<RaumAusstattung>)GetValue(RaumAusstattungenProperty);
            set => SetValue(RaumAusstattungenProperty, value);
        }

        /// <summary>
        /// Stellt die aktuell in der View ausgewählten Räume dar.
        /// </summary>
        public IEnumerable<RaumViewModel> SelectedRäume
        {
            get => ViewModel.SelectedRäume;
            set
            {
                ViewModel.SelectedRäume = value;
                OnPropertyChanged();

            }
        }

        /// <summary>
        /// Starts as an empty model so DataContext and bindings have a target before any repository
        /// or storeys arrive.
        /// </summary>
        private RäumeCtrlViewModel _viewModel = new RäumeCtrlViewModel(Array.Empty<GeschossViewModel>(), null);
        public RäumeCtrlViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                // The handlers move from the old instance to the new one, so a discarded view
                // model no longer drives selection or edit notifications.
                if (Equals(value, _viewModel)) return;
                _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
                _viewModel.RoomsEdited -= ViewModelOnRoomsEdited;
                _viewModel = value;
                _viewModel.PropertyChanged += ViewModel_PropertyChanged;
                _viewModel.RoomsEdited += ViewModelOnRoomsEdited;

                OnPropertyChanged();
            }
        }

        public RäumeCtrl()
        {
            // Assigned before InitializeComponent so the bindings created from the markup resolve
            // against the initial empty view model.
            this.DataContext = ViewModel;

            InitializeComponent();
            // Replaces Telerik's static localization manager, so every grid in the application,
            // not only this one, shows the German hint for the new-row line.
            LocalizationManager.Manager = new GridViewLocalizationManager();
        }

        private void ViewModelOnRoomsEdited(object sender, IEnumerable<Raum> rooms)
        {
            // The list of rooms is not passed on; listeners only learn that the room book changed.
            RaumbuchEdited?.Invoke(sender, new RaumbuchEditedArgs());
        }

        private void UpdateViewModel()
        {
            // Every call creates a new view model, so the current selection and any other state of
            // the old one are dropped. DataContext is reassigned because the ViewModel setter does
            // not touch it.
            ViewModel = AnforderungsRepository == null
                ? new RäumeCtrlViewModel(Array.Empty<GeschossViewModel>(), null)
                : new RäumeCtrlViewModel(SelectedGeschosse, AnforderungsRepository);
            this.DataContext = ViewModel;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Compared with the control's own property name, which must match the name the view
            // model uses for its selection property.
            if (e.PropertyName == nameof(SelectedRäume))
                UpdateSelectedItemsOfView();
        }

        private void RadGridView_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            if (_isRecursiveSelect) return;
            try
            {
                _isRecursiveSelect = true;
                // The grid field can still be null if the event fires while the markup is loading;
                // the selection is copied to an array so later grid changes do not alter it.
                var selectedItems = RäumeGridView?.SelectedItems.Cast<RaumViewModel>().ToArray();
                selectedItems ??= Array.Empty<RaumViewModel>();
                // Goes through the control's setter, which stores the array in the view model and
                // notifies; if the view model raises its change in turn, UpdateSelectedItemsOfView
                // returns at once because the flag is set.
                SelectedRäume = selectedItems;
            }
            finally
            {
                _isRecursiveSelect = false;
            }
        }

        void UpdateSelectedItemsOfView()
        {
            if (_isRecursiveSelect) return;
            try
            {
                _isRecursiveSelect = true;
                // A hash set gives constant-time lookups in the loop below.
                var viewModels = this.SelectedRäume.ToHashSet();
                RäumeGridView.SelectedItems.Clear();
                // Walking RaumCollection keeps the grid's order and skips selected rooms that are
                // not in the collection: with SelectedRäume {A, X} and only A listed, only A is
                // selected. Clear and Add raise SelectionChanged, which the flag ignores.
                foreach (var raum in ViewModel.RaumCollection)
                {
                    if (viewModels.Contains(raum))
                        RäumeGridView.SelectedItems.Add(raum);
                }

                // Scrolls to the last selected room in collection order so at least one selected
                // row is visible.
                if (RäumeGridView.SelectedItems.Any())
                    RäumeGridView.ScrollIntoView(RäumeGridView.SelectedItems.Last());

                // The control's setter was bypassed, so the control's own SelectedRäume
                // notification is raised here for bindings on it.
                OnPropertyChanged(nameof(SelectedRäume));
            }
            finally
            {
                _isRecursiveSelect = false;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// The grid's add, edit-end and delete events go straight to the view model, which owns the
        /// room list.
        /// </summary>
        private void RäumeGridView_AddingNewDataItem(object sender, GridViewAddingNewEventArgs e)
        {
            ViewModel.AddingNewDataItem(e);
        }

        private void RäumeGridView_RowEditEnded(object sender, GridViewRowEditEndedEventArgs e)
        {
            ViewModel.RowEditEnded(e);
        }

        private void RäumeGridView_Deleting(object sender, GridViewDeletingEventArgs e)
        {
            ViewModel.Deleting(e);
        }

        private void RäumeGridView_Deleted(object sender, GridViewDeletedEventArgs e)
        {
            ViewModel.Deleted(e);
        }

        private void RäumeGridView_OnContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            var contextMenu = RadContextMenu.GetContextMenu(sender as RadGridView);

            //be sure the ContextMenu is initialized before adding options to it
            contextMenu.Opening -= OnMenuOpening;
            // Each handler is removed before it is added, so opening the menu many times leaves
            // exactly one subscription of each.
            contextMenu.Opening += OnMenuOpening;
            contextMenu.Opened -= OnMenuOpened;
            contextMenu.Opened += OnMenuOpened;
        }

        private void OnMenuOpening(object sender, RadRoutedEventArgs e)
        {
            // add options before the ContextMenu is opened
            var radContextMenu = (RadContextMenu)sender;
            RadContextMenu contextMenu = radContextMenu;
            // The row under the click. A click outside any row gives no room, and then the
            // existing duplicate entry is left as it is.
            GridViewRow row = contextMenu.GetClickedElement<GridViewRow>();

            RaumViewModel raum = (row as FrameworkElement)?.DataContext as RaumViewModel;
            if (raum != null)
            {
                // The old entry is removed and a new one built, so the header names the room just
                // clicked; the new entry is added only once the menu has opened.
                if (_duplicateMenuItem != null)
                    contextMenu.Items.Remove(_duplicateMenuItem);
                _duplicateMenuItem =
                    new RadMenuItem()
                    {
                        Header = $"'{raum.RaumName}' duplizieren",
                        Command = ViewModel.DuplicateRaumCommand,
                        Icon = new Image() { Source = new BitmapImage(new Uri("pack://application:,,,/Talrovel.Raumbuch.UI;component/Images/copy_16.png")) },
                    };
            }
        }

        private void OnMenuOpened(object sender, RoutedEventArgs e)
        {
            RadContextMenu contextMenu = (RadContextMenu)sender;
            bool isItemPresent = contextMenu.Items.Contains(_duplicateMenuItem);
            // Contains guards against adding the same entry twice when the menu opens again
            // without a new entry having been built.
            if (_duplicateMenuItem != null && !isItemPresent)
                contextMenu.Items.Add(_duplicateMenuItem);
        }
    }




}
