/*
 * Keeps a Telerik grid of open drainage areas, a view model and a shared FreiflächenSelection in
 * step in both directions. Changing the selection object or the rain-water options rebuilds the
 * view model, which fills the grid and then applies the shared selection to it. Selection changes
 * coming from the grid are written back to the view model and to the shared selection. The flag
 * _isUpdatingSelectedFreiflächen makes each sync run one way only, so the echo events it causes
 * return early. Edit and rename events of the view model are re-raised on this control.
 */
using System.Collections.Generic;
using Talrovel.Common.WpfTelerik.Controls;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;
using Talrovel.Ui.Wpf.Extensions;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Entwässerungsflächen
{
    /// <summary>
    /// Interaction logic for FreiflächenControl.xaml
    /// </summary>
    public partial class FreiflächenControl : INotifyPropertyChanged
    {
        /// <summary>
        /// Replaced by UpdateView each time the selection object or the options change. It is null
        /// until both are set.
        /// </summary>
        private FreiflächenControlViewModel _viewModel;

        public static readonly DependencyProperty RadTabControlProperty = DependencyProperty.Register(
            "RadTabControl", typeof(RadTabControl), typeof(FreiflächenControl), new PropertyMetadata(default(RadTabControl)));

        public static readonly DependencyProperty FreiflächenSelectionProperty = DependencyProperty.Register(
            "FreiflächenSelection", typeof(FreiflächenSelection), typeof(FreiflächenControl), new PropertyMetadata(default(FreiflächenSelection), OnFreiflächenSelectionChanged));

        public static readonly DependencyProperty RegenwasserOptionsProperty = DependencyProperty.Register(
                "RegenwasserOptions", typeof(RegenwasserOptionen), typeof(FreiflächenControl), new PropertyMetadata(default(RegenwasserOptionen), OnRegenwasserOptionsChanged));

        public static readonly DependencyProperty IsFlächeReadOnlyProperty = DependencyProperty.Register(
            "IsFlächeReadOnly", typeof(bool), typeof(FreiflächenControl), new PropertyMetadata(default(bool)));

        /// <summary>
        /// True while a sync is running; the grid and selection handlers check it so they don't
        /// start a second sync.
        /// </summary>
        private bool _isUpdatingSelectedFreiflächen;

        /// <summary>
        /// Helper that applies a list of areas to the grid's selection.
        /// </summary>
        private readonly EntwässerungsflächenControl _entwässerungsflächenControl;

        public event EntwässerungsflächenEditedHandler FreiflächenEdited;
        public event EntwässerungsflächeRenamedHandler FreiflächeRenamed;

        public FreiflächenControl()
        {
            InitializeComponent();

            FreiflächenGridView.CanUserSortColumns = true;
            // This must come after InitializeComponent, because FreiflächenGridView only exists
            // once the XAML has loaded.
            _entwässerungsflächenControl = new EntwässerungsflächenControl(FreiflächenGridView);
        }

        public RadTabControl RadTabControl
        {
            get { return (RadTabControl)GetValue(RadTabControlProperty); }
            set { SetValue(RadTabControlProperty, value); }
        }

        private static void OnFreiflächenSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FreiflächenControl) d).OnFreiflächenSelectionChanged(e);
        }

        public FreiflächenSelection FreiflächenSelection
        {
            get { return (FreiflächenSelection)GetValue(FreiflächenSelectionProperty); }
            set { SetValue(FreiflächenSelectionProperty, value); }
        }

        private static void OnRegenwasserOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FreiflächenControl)d).UpdateView();
        }

        public RegenwasserOptionen RegenwasserOptions
        {
            get { return (RegenwasserOptionen)GetValue(RegenwasserOptionsProperty); }
            set { SetValue(RegenwasserOptionsProperty, value); }
        }

        public bool IsFlächeReadOnly
        {
            get { return (bool)GetValue(IsFlächeReadOnlyProperty); }
            set { SetValue(IsFlächeReadOnlyProperty, value); }
        }

        private static void OnFreiflächenErgebnisseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = ((FreiflächenControl) d);
            // Nothing happens here without a view model. Results set earlier are not lost, because
            // UpdateView passes the current FreiflächenErgebnisse into each new view model.
            control.ViewModel?.UpdateFreiflächenErgebnisse(control.FreiflächenErgebnisse);
        }

        public static readonly DependencyProperty FreiflächenErgebnisseProperty = DependencyProperty.Register(
            "FreiflächenErgebnisse", typeof(IDictionary<string, FreiflächenErgebnis>), typeof(FreiflächenControl), new PropertyMetadata(default(IDictionary<string, FreiflächenErgebnis>), OnFreiflächenErgebnisseChanged));

        public IDictionary<string, FreiflächenErgebnis> FreiflächenErgebnisse
        {
            get { return (IDictionary<string, FreiflächenErgebnis>)GetValue(FreiflächenErgebnisseProperty); }
            set { SetValue(FreiflächenErgebnisseProperty, value); }
        }

        /// <summary>
        ///     Das Entwässerungsflächen-Viewmodel.
        /// </summary>
        public FreiflächenControlViewModel ViewModel
        {
            get { return _viewModel; }

            // The old view model's events are removed first, so a discarded instance cannot keep
            // raising FreiflächenEdited or FreiflächeRenamed through this control.
            set
            {
                if (_viewModel != null)
                {
                    _viewModel.FreiflächenEdited -= ViewModelOnFreiflächenEdited;
                    _viewModel.FreiflächeRenamed -= ViewModelOnFreiflächeRenamed;
                }

                _viewModel = value;

                if (_viewModel != null)
                {
                    _viewModel.FreiflächenEdited += ViewModelOnFreiflächenEdited;
                    _viewModel.FreiflächeRenamed += ViewModelOnFreiflächeRenamed;
                }

                // The grid's ItemsSource binds to ViewModel.AvailableEntwässerungsflächen by
                // ElementName. Without this notification the grid would keep showing the old view
                // model's list.
                OnPropertyChanged();
            }
        }

        private void ViewModelOnFreiflächenEdited(IEnumerable<Entwässerungsfläche> freiflächen)
        {
            FreiflächenEdited?.Invoke(freiflächen);
        }

        private void ViewModelOnFreiflächeRenamed(Entwässerungsfläche freifläche, string alterName)
        {
            FreiflächeRenamed?.Invoke( freifläche, alterName);
        }

        /// <summary>
        /// The control subscribes to the new selection only after UpdateView has synced it. The
        /// selection changes that UpdateView writes into it therefore never reach
        /// OnSelectionPropertyChanged.
        /// </summary>
        private void OnFreiflächenSelectionChanged(DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue is FreiflächenSelection oldFreiflächenSelection)
            {
                oldFreiflächenSelection.PropertyChanged -= OnSelectionPropertyChanged;
            }

            UpdateView();

            if (args.NewValue is FreiflächenSelection newFreiflächenSelection)
            {
                newFreiflächenSelection.PropertyChanged += OnSelectionPropertyChanged;
            }
        }

        private void OnSelectionPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (_isUpdatingSelectedFreiflächen)
            {
                return;
            }

            // This copy is taken before the property name is checked, so it reads
            // SelectedEntwässerungsflächen for every notification.
            var selectedFreiflächen = FreiflächenSelection.SelectedEntwässerungsflächen.ToArray();

            // The outside selection is applied to the grid first. Then the grid's real selection
            // is read back into the view model and the shared selection. The shared selection
            // therefore ends up as exactly what the grid selected.
            if (args.PropertyName == nameof(FreiflächenSelection.SelectedEntwässerungsflächen))
            {
                try
                {
                    _isUpdatingSelectedFreiflächen = true;

                    UpdateSelectedFreiflächenOfView(selectedFreiflächen);
                    UpdateSelectedFreiflächenOfViewModelAndSelection();
                }
                finally
                {
                    _isUpdatingSelectedFreiflächen = false;
                }
            }
            else if (args.PropertyName == nameof(FreiflächenSelection.AvailableEntwässerungsflächen)
                     || string.IsNullOrEmpty(args.PropertyName))
            {
                // An empty or null property name means every property changed, so the list and the
                // selection are both reloaded.
                UpdateFreiflächenFromSelection();
            }
        }

        private void UpdateView()
        {
            // Every call builds a new view model, even when the values are unchanged. A missing
            // selection or missing options leaves the grid with no source.
            ViewModel = FreiflächenSelection != null && RegenwasserOptions != null
                            ? new FreiflächenControlViewModel(RegenwasserOptions,
                                FreiflächenErgebnisse)
                            : null;

            if (ViewModel != null)
            {
                UpdateFreiflächenFromSelection();
            }
        }

        /// <summary>
        /// Only changes made by the user get past the guard. Selection changes made in code inside
        /// a sync show up here with the flag set and are ignored.
        /// </summary>
        private void RadGridView_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            if (_isUpdatingSelectedFreiflächen)
            {
                return;
            }

            try
            {
                _isUpdatingSelectedFreiflächen = true;

                UpdateSelectedFreiflächenOfViewModelAndSelection();
            }
            finally
            {
                _isUpdatingSelectedFreiflächen = false;
            }
        }
        
        private void UpdateFreiflächenFromSelection()
        {
            try
            {
                // The guard stays set for the whole reload, so the grid's SelectionChanged and the
                // selection's PropertyChanged both return early.
                _isUpdatingSelectedFreiflächen = true;

                // With no selection object, both arrays are empty, so the grid is emptied and its
                // selection cleared.
                var availableFreiflächen = FreiflächenSelection?.AvailableEntwässerungsflächen.ToArray() ?? new Freifläche[0];
                var selectedFreiflächen = FreiflächenSelection?.SelectedEntwässerungsflächen.ToArray() ?? new Freifläche[0];

                // The list of areas must be in the view model before the selection is applied,
                // because the helper matches against ViewModel.AvailableEntwässerungsflächen.
                ViewModel?.UpdateAvailableFreiflächen(availableFreiflächen);

                UpdateSelectedFreiflächenOfView(selectedFreiflächen);
                UpdateSelectedFreiflächenOfViewModelAndSelection();
            }
            finally
            {
                _isUpdatingSelectedFreiflächen = false;
            }
        }

        private void UpdateSelectedFreiflächenOfView(Freifläche[] flächenToSelect)
        {
            if (ViewModel == null)
            {
                return;
            }

            // ActivateFreiflächenTab is passed to the helper as a callback for it to call.
            _entwässerungsflächenControl.UpdateSelectedFlächenOfView(flächenToSelect, ViewModel.AvailableEntwässerungsflächen, ActivateFreiflächenTab);
        }

        private void ActivateFreiflächenTab()
        {
            // Index 1 is fixed, so this control's tab must be the second tab of RadTabControl.
            // RadTabControl must be set before the callback runs.
            RadTabControl.SelectedIndex = 1;
        }
        /// <summary>
        /// The grid is the source of truth here. The view model gets the row view models, and the
        /// shared selection gets the areas they wrap. Every caller holds the guard, so the
        /// PropertyChanged raised by the assignment below comes back here and is ignored.
        /// </summary>
        private void UpdateSelectedFreiflächenOfViewModelAndSelection()
        {
            // Each selected item must be a FreiflächeViewModel, or Cast throws.
            var selectedFreiflächen = FreiflächenGridView?.SelectedItems.Cast<FreiflächeViewModel>().ToArray()
                                      ?? new FreiflächeViewModel[0];

            if (ViewModel != null)
            {
                ViewModel.SelectedFreiflächen = selectedFreiflächen;
            }

            if (FreiflächenSelection != null)
            {
                FreiflächenSelection.SelectedEntwässerungsflächen = selectedFreiflächen.Select(
                    r => r.Entwässerungsfläche).ToArray();
            }
        }

        /// <summary>
        /// Focusing an editor in a row that is not selected makes that row the only selection, so
        /// the edit applies to the row being worked on.
        /// </summary>
        private void Control_GotFocus(object sender, RoutedEventArgs e)
        {
            var dep = (DependencyObject) e.OriginalSource;

            CheckUpdateSelectedRows(dep);
        }

        /// <summary>
        /// Both left and right clicks on the indicator select its row first, in the same way as
        /// focusing an editor.
        /// </summary>
        private void UserValueIndicatorBasicControl_OnPreviewMouseButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var dep = (DependencyObject)e.OriginalSource;

            CheckUpdateSelectedRows(dep);
        }

        /// <summary>
        /// Walks up the visual tree from the element that raised the event. Every GridViewRow
        /// ancestor that is not selected replaces the current selection. Clearing and selecting
        /// fire the grid's SelectionChanged, which passes the new selection on.
        /// </summary>
        private void CheckUpdateSelectedRows(DependencyObject dep)
        {
            while (dep != null)
            {
                // The search starts at the parent, so the element that raised the event is never
                // itself treated as a row.
                dep = VisualTreeHelper.GetParent(dep);
                if (dep is GridViewRow row && !row.IsSelected)
                {
                    FreiflächenGridView.SelectedItems.Clear();
                    row.IsSelected = true;
                }
            }
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Rebuilds the view model from the current property values and throws away the previous
        /// one.
        /// </summary>
        public void Refresh()
        {
            UpdateView();
        }

        #endregion
    }
}
