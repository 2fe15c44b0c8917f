/*
 * Shows the storeys of the buildings chosen elsewhere in an editable grid and keeps the grid's
 * selection in step with a view model. A change to Raumbuch or to the selected buildings builds a
 * new GeschosseCtrlViewModel from those buildings, makes it the DataContext and selects its first
 * available storey. Selection flows both ways: grid clicks write SelectedGeschosse into the view
 * model, and view-model changes to SelectedGeschosse are pushed back into the grid, with one
 * shared flag keeping each direction from setting off the other. Grid add, edit and delete events
 * go straight to the view model, whose RaumbuchEdited event is forwarded to the handler bound to
 * this control.
 */
using Talrovel.Raumbuch.UI.ViewModels.RaumbuchTab;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Talrovel.Raumbuch.Modell;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;

namespace Talrovel.Raumbuch.UI.Views.RaumbuchTab
{
    /// <summary>
    /// Interaction logic for GeschosseCtrl.xaml
    /// </summary>
    public partial class GeschosseCtrl : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// The control only invokes this handler, so a null value means edits are not reported.
        /// </summary>
        public static readonly DependencyProperty RaumbuchEditedProperty = DependencyProperty.Register("RaumbuchEdited", typeof(RaumbuchEditedHandler), 
            typeof(GeschosseCtrl), new PropertyMetadata(default(RaumbuchEditedHandler)));

        public RaumbuchEditedHandler RaumbuchEdited
        {
            get { return (RaumbuchEditedHandler)GetValue(RaumbuchEditedProperty); }
            set { SetValue(RaumbuchEditedProperty, value); }
        }

        /// <summary>
        /// The default is an empty array, so UpdateViewModel can enumerate it before any binding
        /// supplies a value.
        /// </summary>
        public static readonly DependencyProperty SelectedGebäudeProperty
            = DependencyProperty.Register(nameof(SelectedGebäude),
                                          typeof(IEnumerable<GebäudeViewModel>),
                                          typeof(GeschosseCtrl),
                                          new PropertyMetadata(System.Array.Empty<GebäudeViewModel>(), OnGebäudeCollectionPropertyChanged));

        private static void OnGebäudeCollectionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GeschosseCtrl sender = (GeschosseCtrl)d;
            sender.UpdateViewModel();
        }

        public IEnumerable<GebäudeViewModel> SelectedGebäude
        {
            get { return (IEnumerable<GebäudeViewModel>)GetValue(SelectedGebäudeProperty); }
            set { SetValue(SelectedGebäudeProperty, value); }
        }

        /// <summary>
        /// Like SelectedGebäude, any change here rebuilds the view model through UpdateViewModel.
        /// </summary>
        public static readonly DependencyProperty RaumbuchProperty = DependencyProperty.Register("Raumbuch", typeof(Modell.GebäudeStruktur.Raumbuch), 
            typeof(GeschosseCtrl), new PropertyMetadata(default(Modell.GebäudeStruktur.Raumbuch), OnRaumbuchPropertyChanged));

        /// <summary>
        /// Set while a selection is copied between the grid and the view model. Both sync methods
        /// return early while it is set, which breaks the loop where updating one side raises the
        /// other side's change event.
        /// </summary>
        private bool _isRecursiveSelect = false;
        /// <summary>
        /// Built for the clicked row in OnMenuOpening and added to the menu in OnMenuOpened.
        /// </summary>
        private Telerik.Windows.Controls.RadMenuItem _duplicateMenuItem;

        private static void OnRaumbuchPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GeschosseCtrl sender = (GeschosseCtrl)d;
            sender.UpdateViewModel();
        }

        public Modell.GebäudeStruktur.Raumbuch Raumbuch
        {
            get { return (Modell.GebäudeStruktur.Raumbuch)GetValue(RaumbuchProperty); }
            set { SetValue(RaumbuchProperty, value); }
        }

        /// <summary>
        /// Passes through to the view model and then raises this control's own PropertyChanged. If
        /// the view model reports SelectedGeschosse as changed, ViewModel_PropertyChanged then
        /// pushes the selection into the grid.
        /// </summary>
        public IEnumerable<GeschossViewModel> SelectedGeschosse
        {
            get { return ViewModel.SelectedGeschosse; }
            set
            {
                ViewModel.SelectedGeschosse = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The field initializer bypasses the ViewModel setter, so no handlers are attached to this
        /// first, empty instance.
        /// </summary>
        private GeschosseCtrlViewModel _viewModel = new GeschosseCtrlViewModel([]);

        public GeschosseCtrlViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                if (Equals(value, _viewModel))
                {
                    return;
                }
                // The old view model is detached first, so it no longer drives the selection or
                // edit reporting of this control.
                _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
                _viewModel.RaumbuchEdited -= ViewModelOnRaumbuchEdited;
                _viewModel = value;
                _viewModel.PropertyChanged += ViewModel_PropertyChanged;
                _viewModel.RaumbuchEdited += ViewModelOnRaumbuchEdited;

                OnPropertyChanged();
            }
        }
        
        public GeschosseCtrl()
        {
            // The DataContext is set before InitializeComponent, so the grid's AvailableGeschosse
            // binding resolves against a view model from the start.
            this.DataContext = ViewModel;

            InitializeComponent();

            // LocalizationManager.Manager is static, so this setting applies to every Telerik
            // control in the process.
            LocalizationManager.Manager = new Talrovel.Raumbuch.UI.Views.NutzungTab.GridViewLocalizationManager();
        }

        private void ViewModelOnRaumbuchEdited(object sender, RaumbuchEditedArgs args)
        {
            RaumbuchEdited?.Invoke(sender, args);
        }
        
        private void UpdateViewModel()
        {
            if (Raumbuch != null)
            {
                // Without a Raumbuch the view model is empty, whatever buildings are selected.
                ViewModel = new GeschosseCtrlViewModel(SelectedGebäude.Select(gb => gb.Gebäude));
            }
            else
            {
                ViewModel = new GeschosseCtrlViewModel([]);
            }
            
            // Assigning DataContext again rebinds the grid's ItemsSource to the new
            // AvailableGeschosse.
            DataContext = ViewModel;
            
            // With storeys A, B and C, only A ends up selected. With no storeys, only the
            // notification is raised, so bindings on SelectedGeschosse still refresh.
            var availableGeschoss = ViewModel.AvailableGeschosse.FirstOrDefault();
            if (availableGeschoss != null)
            {
                SelectedGeschosse = [availableGeschoss];
            }
            else
            {
                OnPropertyChanged(nameof(SelectedGeschosse));
            }
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(GeschosseCtrlViewModel.SelectedGeschosse))
            {
                UpdateSelectedItemsOfView();
            }
        }

        private void RadGridView_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            if (_isRecursiveSelect)
            {
                return;
            }
            try
            {
                _isRecursiveSelect = true;
                // If the grid is not there yet, the fallback stores an empty array instead of
                // null.
                SelectedGeschosse = GeschosseGridView?.SelectedItems.Cast<GeschossViewModel>().ToArray() ?? [];
            }
            finally
            {
                _isRecursiveSelect = false;
            }
        }

        private void UpdateSelectedItemsOfView()
        {
            if (_isRecursiveSelect)
            {
                return;
            }

            try
            {
                _isRecursiveSelect = true;
                // A hash set makes each lookup constant time. Looping over AvailableGeschosse
                // keeps the grid's order and skips any selected storey not in that list.
                var toSelect = SelectedGeschosse.ToHashSet();
                GeschosseGridView.SelectedItems.Clear();
                foreach (GeschossViewModel schoss in ViewModel.AvailableGeschosse)
                {
                    if (toSelect.Contains(schoss))
                    {
                        GeschosseGridView.SelectedItems.Add(schoss);
                    }
                }
                if (GeschosseGridView.SelectedItems.Any())
                {
                    // Scrolls to the last selected storey in grid order. If the third and seventh
                    // storeys are selected, the seventh comes into view.
                    GeschosseGridView.ScrollIntoView(GeschosseGridView.SelectedItems.Last());
                }

                // Raised here as well, because the flag kept RadGridView_SelectionChanged from
                // setting SelectedGeschosse and notifying.
                OnPropertyChanged(nameof(SelectedGeschosse));
            }
            finally
            {
                _isRecursiveSelect = false;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false without notifying when the default comparer finds the values equal.
        /// Otherwise it stores the value and notifies under the caller's name.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        

        /// <summary>
        /// These grid events go straight to the view model. Any result reaches the host only
        /// through the view model's RaumbuchEdited event.
        /// </summary>
        private void GeschosseGridView_AddingNewDataItem(object sender, GridViewAddingNewEventArgs e)
        {
            ViewModel.AddingNewDataItem(e);
        }

        private void GeschosseGridView_RowEditEnded(object sender, GridViewRowEditEndedEventArgs e)
        {
            ViewModel.RowEditEnded(e);
        }

        private void GeschosseGridView_Deleting(object sender, GridViewDeletingEventArgs e)
        {
            ViewModel.Deleting(e);
        }

        private void GeschosseGridView_Deleted(object sender, GridViewDeletedEventArgs e)
        {
            ViewModel.Deleted(e);
        }

        private void GeschosseGridView_OnContextMenuOpening(object sender, System.Windows.Controls.ContextMenuEventArgs e)
        {
            // Opening builds the menu item for the clicked row, and Opened adds it, so both
            // handlers are hooked onto the grid's RadContextMenu.
            RadContextMenu contextMenu = RadContextMenu.GetContextMenu(sender as RadGridView);
            contextMenu.Opening -= OnMenuOpening;
            contextMenu.Opened -= OnMenuOpened;
            contextMenu.Opening += OnMenuOpening;
            contextMenu.Opened += OnMenuOpened;
        }
        
        private void OnMenuOpening(object sender, RadRoutedEventArgs e)
        {
            RadContextMenu contextMenu = (RadContextMenu)sender;
            // GetClickedElement returns the row under the click. No new item is built when the
            // click is not on a storey row.
            GridViewRow rowItem = contextMenu.GetClickedElement<GridViewRow>();

            if (rowItem?.DataContext is GeschossViewModel geschossViewModel)
            {
                // For a storey named EG, the header reads "'EG' duplizieren". The command is the
                // view model's DuplicateGeschossCommand, and no command parameter is set.
                contextMenu.Items.Remove(_duplicateMenuItem);
                _duplicateMenuItem = new RadMenuItem()
                {
                    Header = $"'{geschossViewModel.Name}' duplizieren",
                    Command = ViewModel.DuplicateGeschossCommand,
                    Icon = new System.Windows.Controls.Image()
                    {
                        Source = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("pack://application:,,,/Talrovel.Raumbuch.UI;component/Images/copy_16.png"))
                    }
                };
            }
        }
        
        private void OnMenuOpened(object sender, RoutedEventArgs e)
        {
            RadContextMenu contextMenu = (RadContextMenu)sender;
            // The Contains check keeps the same item from being added twice when the menu opens
            // again without a new item being built.
            bool contains = contextMenu.Items.Contains(_duplicateMenuItem);

            if (_duplicateMenuItem != null && !contains)
            {
                contextMenu.Items.Add(_duplicateMenuItem);
            }
        }
    }
}
