using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Ui.Wpf.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Talrovel.Core.Pipework.Drawing.Ui.Controls.RBZ
{
    /// <summary>
    /// Raised with the rooms whose data changed, either forwarded from the view model or produced
    /// when the available rooms are reapplied.
    /// </summary>
    public delegate void RoomsEditedHandler(IEnumerable<RbzRoomInfo> rooms);

    /// <summary>
    /// Benutzersteuerelement zum Bearbeiten der Räume, die für die raumbasierte Erfassung verwendet werden.
    /// </summary>
    public partial class OhneRaumbuchTabellenControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Changing the repository moves the RepositoryChanged subscription to the new instance and
        /// rebuilds the view model.
        /// </summary>
        public static readonly DependencyProperty RbzConfigurationRepositoryProperty =
            DependencyProperty.Register("RbzConfigurationRepository",
                typeof(RbzConfigurationRepository), typeof(OhneRaumbuchTabellenControl),
                new PropertyMetadata(null, OnRbzConfigurationRepositoryChanged));

        /// <summary>
        /// Any change rebuilds the view model, so rows and their edits are replaced and the grid
        /// selection is restored from RbzSelection.
        /// </summary>
        public static readonly DependencyProperty GewerkIdProperty =
            DependencyProperty.Register("GewerkId",
                typeof(GewerkId?), typeof(OhneRaumbuchTabellenControl),
                new PropertyMetadata(null, OnGewerkIdChanged));

        /// <summary>
        /// The shared selection whose SelectedRooms are kept in step with the grid in both
        /// directions.
        /// </summary>
        public static readonly DependencyProperty RbzSelectionProperty =
            DependencyProperty.Register("RbzSelection",
                typeof(RbzSelection), typeof(OhneRaumbuchTabellenControl),
                new PropertyMetadata(null, OnRbzSelectionChanged));

        public static readonly DependencyProperty AvailableConfigurationsProperty =
            DependencyProperty.Register("AvailableConfigurations",
                typeof(IEnumerable<RbzConfigurationData>),
                typeof(OhneRaumbuchTabellenControl),
                new PropertyMetadata(null));

        /// <summary>
        /// Swapped only through ViewModel, which moves the RoomsEdited subscription so a replaced
        /// view model no longer raises events here.
        /// </summary>
        private RbzRoomsTableViewModel _viewModel;

        /// <summary>
        ///     Flag damit während der Aktualisierung der Eigenschaft <see cref="RbzSelection"/> durch die
        ///     View oder das ViewModel die Methode <see cref="OnSelectionPropertyChanged"/> nicht ausgeführt
        ///     wird.
        /// </summary>
        private bool _isUpdatingSelectedRooms;

        /// <summary>
        /// The first grid SelectionChanged is taken as the grid's own initial state; the selection
        /// is pushed from RbzSelection into the grid instead of overwriting RbzSelection with it.
        /// </summary>
        private bool _isFirstCall = true;

        public OhneRaumbuchTabellenControl()
        {
            InitializeComponent();
        }

        private static void OnRbzConfigurationRepositoryChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((OhneRaumbuchTabellenControl)d).OnRbzConfigurationRepositoryChanged(e);
        }

        /// <summary>
        ///     Das Repository der RBZ-Konfigurationen.
        /// </summary>
        public RbzConfigurationRepository RbzConfigurationRepository
        {
            get { return (RbzConfigurationRepository)GetValue(RbzConfigurationRepositoryProperty); }
            set { SetValue(RbzConfigurationRepositoryProperty, value); }
        }

        private static void OnGewerkIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((OhneRaumbuchTabellenControl)d).UpdateView();
        }

        /// <summary>
        ///     Identifikation des Gewerkes zur Filterung der Räume, die in dieser Komponente
        ///     zu bearbeiten sind.
        /// </summary>
        public GewerkId? GewerkId
        {
            get { return (GewerkId?)GetValue(GewerkIdProperty); }
            set { SetValue(GewerkIdProperty, value); }
        }

        private static void OnRbzSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((OhneRaumbuchTabellenControl)d).OnRbzSelectionChanged(e);
        }

        /// <summary>
        ///     Die ausgewählten Räume für die alle Spalten dargestellt werden sollen.
        /// </summary>
        public RbzSelection RbzSelection
        {
            get { return (RbzSelection)GetValue(RbzSelectionProperty); }
            set { SetValue(RbzSelectionProperty, value); }
        }

        /// <summary>
        /// Liste der verfügbaren RBZ-Konfigurationen
        /// </summary>
        public IEnumerable<RbzConfigurationData> AvailableConfigurations
        {
            get { return (IEnumerable<RbzConfigurationData>)GetValue(AvailableConfigurationsProperty); }
            set { SetValue(AvailableConfigurationsProperty, value); }
        }

        /// <summary>
        ///     Das ViewModel für darzustellende Räume
        /// </summary>
        public RbzRoomsTableViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                if (_viewModel != null)
                {
                    _viewModel.RoomsEdited -= ViewModelOnRoomsEdited;
                }

                // Unsubscribe from the old instance before the swap, otherwise every view model
                // ever created would keep forwarding RoomsEdited.
                _viewModel = value;

                if (_viewModel != null)
                {
                    _viewModel.RoomsEdited += ViewModelOnRoomsEdited;
                }

                // Notifies the ItemsSource binding on ViewModel.AvailableRooms, so the grid shows
                // the rows of the new instance.
                OnPropertyChanged();
            }
        }

        private void ViewModelOnRoomsEdited(IEnumerable<RbzRoomInfo> rooms) =>
            RoomsEdited?.Invoke(rooms);

        /// <summary>
        ///     Wird aufgerufen, wenn sich der Wert der Abhängigkeitseigenschaft
        ///     <see cref="RbzConfigurationRepository"/> geändert hat.
        /// </summary>
        private void OnRbzConfigurationRepositoryChanged(DependencyPropertyChangedEventArgs args)
        {
            var oldValue = args.OldValue as RbzConfigurationRepository;
            if (oldValue != null)
            {
                oldValue.RepositoryChanged -= OnRepositoryChanged;
            }

            // Runs between unsubscribing and subscribing, so a repository event cannot call
            // UpdateView while it is rebuilding.
            UpdateView();

            var newValue = args.NewValue as RbzConfigurationRepository;
            if (newValue != null)
            {
                newValue.RepositoryChanged += OnRepositoryChanged;
            }
        }

        /// <summary>
        ///     Wird aufgerufen, wenn sich die Konfiguration geändert hat.
        /// </summary>
        private void OnRepositoryChanged(object sender, RepositoryChangedEventArgs args)
        {
            UpdateView();
        }

        /// <summary>
        ///     Wird aufgerufen, wenn sich der Wert der Abhängigkeitseigenschaft
        ///     <see cref="RbzSelection"/> geändert hat.
        /// </summary>
        private void OnRbzSelectionChanged(DependencyPropertyChangedEventArgs args)
        {
            RbzSelection oldSelection = args.OldValue as RbzSelection;
            if (oldSelection != null)
            {
                oldSelection.PropertyChanged -= OnSelectionPropertyChanged;
            }

            UpdateView();

            RbzSelection newSelection = args.NewValue as RbzSelection;
            if (newSelection != null)
            {
                newSelection.PropertyChanged += OnSelectionPropertyChanged;
            }
        }

        /// <summary>
        ///     Methode wird beim Ändern einer <see cref="RbzSelection" /> aufgerufen und aktualisiert die Ansicht (View)
        ///     und das ViewModel.
        /// </summary>
        /// <param name="sender">The selection.</param>
        /// <param name="args"><see cref="RbzSelection.SelectedRooms" />.</param>
        private void OnSelectionPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Writing RbzSelection.SelectedRooms from here raises PropertyChanged again; the flag
            // stops that loop.
            if (_isUpdatingSelectedRooms)
            {
                return;
            }

            // Copied before the grid is cleared, because rebuilding the grid selection writes back
            // into RbzSelection.SelectedRooms.
            RbzRoomInfo[] selectedRooms = RbzSelection.SelectedRooms.ToArray();
            if (args.PropertyName == nameof(RbzSelection.SelectedRooms))
            {
                try
                {
                    _isUpdatingSelectedRooms = true;
                    // View first, then view model and selection: the second step reads the grid,
                    // so it has to see the rooms just selected.
                    UpdateSelectedRoomsOfView(selectedRooms);
                    UpdateSelectedRoomsOfViewModelAndSelection();
                }
                finally
                {
                    _isUpdatingSelectedRooms = false;
                }
            }
            else if (args.PropertyName == nameof(RbzSelection.AvailableRooms) ||
                     string.IsNullOrEmpty(args.PropertyName))
            {
                UpdateRoomsFromSelection();
            }
        }

        private void UpdateView()
        {
            // A view model exists only when repository, Gewerk and selection are all set; if any
            // is missing the grid has no rows. The table has no building model, so the rooms get none.
            ViewModel = RbzConfigurationRepository == null || GewerkId == null || RbzSelection == null
                ? null
                : new RbzRoomsTableViewModel(RbzConfigurationRepository, GewerkId.Value, null);

            if (ViewModel != null)
            {
                UpdateRoomsFromSelection();
            }

            ValidateOks();
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        #endregion

        /// <summary>
        ///     Methode wird beim Ändern der Auswahl im Grid aufgerufen und aktualisiert das ViewModel und die Selection dieser Komponente.
        /// </summary>
        /// <param name="sender">Die Tabelle, deren Auswahl geändert wurde.</param>
        /// <param name="e">Die Event Argumente.</param>
        private void RadGridView_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Set while the code itself changes the grid selection, so those changes are not
            // mirrored back a second time.
            if (_isUpdatingSelectedRooms)
            {
                return;
            }

            try
            {
                _isUpdatingSelectedRooms = true;
                if (_isFirstCall)
                {
                    _isFirstCall = false;
                    RbzRoomInfo[] selectedRooms = this.RbzSelection?.SelectedRooms.ToArray() ?? new RbzRoomInfo[0];
                    UpdateSelectedRoomsOfView(selectedRooms);
                }
                else
                {
                    UpdateSelectedRoomsOfViewModelAndSelection();
                }
            }
            finally
            {
                _isUpdatingSelectedRooms = false;
            }
        }

        /// <summary>
        ///     Aktualisiert das ViewModel auf Basis der Anforderungen aus der UI.
        /// </summary>
        private void UpdateRoomsFromSelection()
        {
            try
            {
                _isUpdatingSelectedRooms = true;
                // A missing selection is treated as empty arrays, so the grid is cleared instead
                // of failing.
                RbzRoomInfo[] availableRooms = this.RbzSelection?.AvailableRooms.ToArray() ?? new RbzRoomInfo[0];
                RbzRoomInfo[] selectedRooms = this.RbzSelection?.SelectedRooms.ToArray() ?? new RbzRoomInfo[0];

                // Null when there is no view model; the event is raised only for a non-empty list
                // of edited rooms.
                RbzRoomInfo[] editedRooms = ViewModel?.UpdateAvailableRooms(availableRooms).ToArray();

                if (editedRooms?.Any() == true)
                {
                    RoomsEdited?.Invoke(editedRooms);
                }

                UpdateSelectedRoomsOfView(selectedRooms);
                UpdateSelectedRoomsOfViewModelAndSelection();
            }
            finally
            {
                _isUpdatingSelectedRooms = false;
            }
        }

        /// <summary>
        ///     Aktualisiert die Item selection im Grid.
        /// </summary>
        private void UpdateSelectedRoomsOfView(RbzRoomInfo[] roomsToSelect)
        {
            // Cleared even without a view model, so no stale rows stay selected.
            OhneRaumbuchGridView.SelectedItems.Clear();
            if (ViewModel == null)
            {
                return;
            }

            foreach (var room in ViewModel.AvailableRooms)
            {
                // Rooms are matched by the room object a row wraps, not by the row itself;
                // selected rooms with no row are ignored.
                if (roomsToSelect.Contains(room.Room))
                {
                    OhneRaumbuchGridView.SelectedItems.Add(room);
                }
            }

            if (OhneRaumbuchGridView.SelectedItems.Any())
            {
                // Scrolls to the last selected row so at least one selected room is visible after
                // a selection from outside.
                OhneRaumbuchGridView.ScrollIntoView(OhneRaumbuchGridView.SelectedItems.Last());
            }
        }

        /// <summary>
        /// Aktualisiert das ViewModel und die <see cref="RbzSelection"/> auf Basis der Selection des GridViews.
        /// </summary>
        private void UpdateSelectedRoomsOfViewModelAndSelection()
        {
            // All selected grid items are expected to be RoomViewModel; any other item type would
            // make Cast throw.
            var selectedModels =
                OhneRaumbuchGridView?.SelectedItems.Cast<RoomViewModel>().ToArray() ?? new RoomViewModel[0];
            if (ViewModel != null)
            {
                ViewModel.SelectedRooms = selectedModels;
            }

            if (RbzSelection != null)
            {
                RbzSelection.SelectedRooms = selectedModels.Select(r => r.Room).ToArray();
            }
        }

        /// <summary>
        ///     Methode wird aufgerufen, wenn das Control den Fokus erhält.
        /// </summary>
        /// <param name="sender">Die Checkbox, in der der Fokus ist/erhalten wird.</param>
        /// <param name="e">Die Fokusargumente.</param>
        private void Control_GotFocus(object sender, RoutedEventArgs e)
        {
            CheckUpdateSelectedRows(e);
        }

        /// <summary>
        ///     Wenn das Eingabesteuerelement, das den Fokus erhalten hat, eine <see cref="GridViewRow" /> ist, und dieses
        ///     noch nicht ausgewählt wurde, dann wird die Auswahl aktualisiert.
        /// </summary>
        /// <param name="e">Die Fokusargumente.</param>
        private void CheckUpdateSelectedRows(RoutedEventArgs e)
        {
            DependencyObject originalSource = (DependencyObject)e.OriginalSource;
            // Walks up to the visual root; a focused checkbox selects its unselected row alone, so
            // the edit applies to that room.
            while (originalSource != null)
            {
                originalSource = VisualTreeHelper.GetParent(originalSource);
                if (originalSource is GridViewRow row && !row.IsSelected)
                {
                    // Clear first so focusing a checkbox leaves exactly its own row selected
                    // instead of adding to a multi-selection.
                    OhneRaumbuchGridView.SelectedItems.Clear();
                    row.IsSelected = true;
                }
            }
        }
        private void ValidateOks()
        {
            ViewModel?.ValidateOks();
        }

        /// <summary>
        ///     Event wird von den Räumen gefeuert, wenn sich Daten eines Raumes geändert haben.
        /// </summary>
        /// <param name="sender">Die Tabelle.</param>
        /// <param name="e">Aktuell nicht verwendet.</param>
        private void RadGridView_OnRowValidating(object sender, GridViewRowValidatingEventArgs e) =>
            ValidateOks();

        public event RoomsEditedHandler RoomsEdited;

        /// <summary>
        ///     Versteckt die Spalten <see cref="RaumverbundNummerColumn" />, <see cref="AutomaticUpdateColumn" /> und
        ///     <see cref="SelectedConfigurationColumn" />
        /// </summary>
        public void HideRuleBasedDrawingColumns() =>
            OhneRaumbuchGridView.Loaded += OhneRaumbuchGridView_Loaded;

        private void OhneRaumbuchGridView_Loaded(object sender, RoutedEventArgs e)
        {
            //raumverbund spalte ausblenden
            RaumverbundNummerColumn.IsVisible = false;
            // Hidden columns are also disabled and made read-only, so their values cannot be
            // edited.
            RaumverbundNummerColumn.IsEnabled = false;
            RaumverbundNummerColumn.IsReadOnly = true;

            AutomaticUpdateColumn.IsVisible = false;
            AutomaticUpdateColumn.IsEnabled = false;
            AutomaticUpdateColumn.IsReadOnly = true;

            SelectedConfigurationColumn.IsVisible = false;
            SelectedConfigurationColumn.IsEnabled = false;
            SelectedConfigurationColumn.IsReadOnly = true;
        }
    }
}
