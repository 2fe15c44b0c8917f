/*
 * Code-behind for a two-tab WPF panel whose host sets dependency properties and listens to the
 * panel's events. Every property-change callback raises PropertyChanged, because the XAML binds by
 * ElementName to two computed visibilities that are not dependency properties and would otherwise
 * never be re-read. Edit and rename events from the two list controls, and remove and hatch events
 * from the two manager controls, are relayed unchanged through the panel's own events. Switching
 * tabs clears the selection on the tab that was left, and Refresh refreshes both lists while
 * keeping the selected tab.
 */
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Entwässerungsflächen
{
    /// <summary>
    /// Interaktionslogik für EntwässerungsflächenToolViewControl.xaml
    /// </summary>
    public partial class EntwässerungsflächenToolViewControl : UserControl, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Set while Refresh runs, so a call to Refresh made while one is already in progress
        /// returns at once instead of refreshing the children again.
        /// </summary>
        private bool _isRecursiveRefresh;
        /// <summary>
        /// Set while a tab change is being handled, so a SelectedTabIndex change that arrives
        /// before that handling finishes is ignored instead of clearing selections again.
        /// </summary>
        private bool _isRecursiveSelectedTabIndexChange;

        #endregion

        #region DependencyProperties

        /// <summary>
        /// Bound two-way to the tab control's SelectedIndex, so 0 is the Dachflächen tab and 1 the
        /// Freiflächen tab, following the XAML order; the default 0 shows the first tab.
        /// </summary>
        public static readonly DependencyProperty SelectedTabIndexProperty =
            DependencyProperty.Register(nameof(SelectedTabIndex), typeof(int), typeof(EntwässerungsflächenToolViewControl),
                new PropertyMetadata(default(int), OnSelectedTabIndexChanged));

        public int SelectedTabIndex
        {
            get { return (int)GetValue(SelectedTabIndexProperty); }
            set { SetValue(SelectedTabIndexProperty, value); }
        }

        /// <summary>
        /// When null, the whole panel content is collapsed through ToolViewContentVisibility; its
        /// change callback goes through UpdateView so that visibility is re-read.
        /// </summary>
        public static readonly DependencyProperty DachflächenSelectionProperty =
            DependencyProperty.Register(nameof(DachflächenSelection), typeof(DachflächenSelection), typeof(EntwässerungsflächenToolViewControl),
                new PropertyMetadata(null, OnDachflächenSelectionChanged));

        public DachflächenSelection DachflächenSelection
        {
            get { return (DachflächenSelection)GetValue(DachflächenSelectionProperty); }
            set { SetValue(DachflächenSelectionProperty, value); }
        }

        /// <summary>
        /// Unlike DachflächenSelection, a null value here does not hide the content; it is only
        /// read when switching to the Dachflächen tab, to clear its selection.
        /// </summary>
        public static readonly DependencyProperty FreiflächenSelectionProperty =
            DependencyProperty.Register(nameof(FreiflächenSelection), typeof(FreiflächenSelection), typeof(EntwässerungsflächenToolViewControl),
                new PropertyMetadata(null, OnFreiflächenSelectionChanged));

        public FreiflächenSelection FreiflächenSelection
        {
            get { return (FreiflächenSelection)GetValue(FreiflächenSelectionProperty); }
            set { SetValue(FreiflächenSelectionProperty, value); }
        }

        /// <summary>
        /// Its change callback only raises PropertyChanged for this property and for the content
        /// visibility.
        /// </summary>
        public static readonly DependencyProperty IsFlächeReadOnlyProperty =
            DependencyProperty.Register(nameof(IsFlächeReadOnly), typeof(bool), typeof(EntwässerungsflächenToolViewControl),
                new PropertyMetadata(false, OnIsFlächeReadOnlyChanged));

        public bool IsFlächeReadOnly
        {
            get { return (bool)GetValue(IsFlächeReadOnlyProperty); }
            set { SetValue(IsFlächeReadOnlyProperty, value); }
        }

        /// <summary>
        /// Handled like IsFlächeReadOnly: a change only raises PropertyChanged for this property
        /// and for the content visibility.
        /// </summary>
        public static readonly DependencyProperty IstGrundrissProperty =
            DependencyProperty.Register(nameof(IstGrundriss), typeof(bool), typeof(EntwässerungsflächenToolViewControl),
                new PropertyMetadata(false, OnIstGrundrissChanged));

        public bool IstGrundriss
        {
            get { return (bool)GetValue(IstGrundrissProperty); }
            set { SetValue(IstGrundrissProperty, value); }
        }

        /// <summary>
        /// Defaults to true, so both manager controls are visible until the host sets false; a
        /// change re-evaluates only EntwässerungsflächenManagerCtrlVisibility.
        /// </summary>
        public static readonly DependencyProperty CanEditEntwässerungsflächenProperty =
            DependencyProperty.Register(nameof(CanEditEntwässerungsflächen), typeof(bool), typeof(EntwässerungsflächenToolViewControl),
                new PropertyMetadata(true, OnCanEditEntwässerungsflächenChanged));

        public bool CanEditEntwässerungsflächen
        {
            get { return (bool)GetValue(CanEditEntwässerungsflächenProperty); }
            set { SetValue(CanEditEntwässerungsflächenProperty, value); }
        }

        /// <summary>
        /// Second condition for showing the content: with null options the panel stays collapsed
        /// even if a roof selection is present.
        /// </summary>
        public static readonly DependencyProperty RegenwasserOptionsProperty =
            DependencyProperty.Register(nameof(RegenwasserOptions), typeof(RegenwasserOptionen), typeof(EntwässerungsflächenToolViewControl),
                new PropertyMetadata(null, OnRegenwasserOptionsChanged));

        public RegenwasserOptionen RegenwasserOptions
        {
            get { return (RegenwasserOptionen)GetValue(RegenwasserOptionsProperty); }
            set { SetValue(RegenwasserOptionsProperty, value); }
        }
        
        /// <summary>
        /// Registered without metadata, so it defaults to null and a change raises neither a
        /// callback nor PropertyChanged.
        /// </summary>
        public static readonly DependencyProperty ComponentUiDatasProperty =
            DependencyProperty.Register(nameof(ComponentUiDatas), typeof(ComponentUiData[]), typeof(EntwässerungsflächenToolViewControl));

        public ComponentUiData[] ComponentUiDatas
        {
            get { return (ComponentUiData[])GetValue(ComponentUiDatasProperty); }
            set { SetValue(ComponentUiDatasProperty, value); }
        }

        /// <summary>
        /// This and the following callback properties each notify through UpdateView when replaced;
        /// they default to null.
        /// </summary>
        public static readonly DependencyProperty AddRoofAreaProperty =
            DependencyProperty.Register(nameof(AddRoofArea), typeof(AddAreaCallback), typeof(EntwässerungsflächenToolViewControl),
                                        new PropertyMetadata(null, OnAddRoofAreaChanged));

        public AddAreaCallback AddRoofArea
        {
            get { return (AddAreaCallback)GetValue(AddRoofAreaProperty); }
            set { SetValue(AddRoofAreaProperty, value); }
        }

        public static readonly DependencyProperty AddOpenAreaProperty =
            DependencyProperty.Register(nameof(AddOpenArea), typeof(AddAreaCallback), typeof(EntwässerungsflächenToolViewControl),
                                        new PropertyMetadata(null, OnAddOpenAreaChanged));

        public AddAreaCallback AddOpenArea
        {
            get { return (AddAreaCallback)GetValue(AddOpenAreaProperty); }
            set { SetValue(AddOpenAreaProperty, value); }
        }

        public static readonly DependencyProperty PlaceDrainsProperty =
            DependencyProperty.Register(nameof(PlaceDrains), typeof(PlaceDrainsInDrawingCallback), typeof(EntwässerungsflächenToolViewControl),
                                        new PropertyMetadata(null, OnPlaceDrainsChanged));

        public PlaceDrainsInDrawingCallback PlaceDrains
        {
            get { return (PlaceDrainsInDrawingCallback)GetValue(PlaceDrainsProperty); }
            set { SetValue(PlaceDrainsProperty, value); }
        }

        public static readonly DependencyProperty PlaceDrainsOnLineProperty =
            DependencyProperty.Register(nameof(PlaceDrainsOnLine), typeof(PlaceDrainsInDrawingOnLineCallback), typeof(EntwässerungsflächenToolViewControl),
                                        new PropertyMetadata(null, OnPlaceDrainsOnLineChanged));

        public PlaceDrainsInDrawingOnLineCallback PlaceDrainsOnLine
        {
            get { return (PlaceDrainsInDrawingOnLineCallback)GetValue(PlaceDrainsOnLineProperty); }
            set { SetValue(PlaceDrainsOnLineProperty, value); }
        }

        public static readonly DependencyProperty PlaceDrainsAutomaticallyProperty =
            DependencyProperty.Register(nameof(PlaceDrainsAutomatically), typeof(PlaceDrainsInDrawingAutomaticallyCallback), typeof(EntwässerungsflächenToolViewControl),
                                        new PropertyMetadata(null, OnPlaceDrainsAutomaticallyChanged));

        public PlaceDrainsInDrawingAutomaticallyCallback PlaceDrainsAutomatically
        {
            get { return (PlaceDrainsInDrawingAutomaticallyCallback)GetValue(PlaceDrainsAutomaticallyProperty); }
            set { SetValue(PlaceDrainsAutomaticallyProperty, value); }
        }

        public static readonly DependencyProperty TryGetPolyLineByCadHandleProperty =
            DependencyProperty.Register(nameof(TryGetPolyLineByCadHandle), typeof(TryGetPolyLineByCadHandleCallback), typeof(EntwässerungsflächenToolViewControl),
                                        new PropertyMetadata(null, OnTryGetPolyLineByCadHandleChanged));

        public TryGetPolyLineByCadHandleCallback TryGetPolyLineByCadHandle
        {
            get { return (TryGetPolyLineByCadHandleCallback)GetValue(TryGetPolyLineByCadHandleProperty); }
            set { SetValue(TryGetPolyLineByCadHandleProperty, value); }
        }

        /// <summary>
        /// Registered with a null default and no change callback, so replacing the dictionary
        /// raises no PropertyChanged from this control.
        /// </summary>
        public static readonly DependencyProperty FreiflächenErgebnisseProperty =
            DependencyProperty.Register(nameof(FreiflächenErgebnisse), typeof(IDictionary<string, FreiflächenErgebnis>), typeof(EntwässerungsflächenToolViewControl),
                                        new PropertyMetadata(null));

        public IDictionary<string, FreiflächenErgebnis> FreiflächenErgebnisse
        {
            get { return (IDictionary<string, FreiflächenErgebnis>)GetValue(FreiflächenErgebnisseProperty); }
            set { SetValue(FreiflächenErgebnisseProperty, value); }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Computed on each read rather than stored; the Grid re-reads it only when PropertyChanged
        /// is raised with this name. For example, a set selection with null options gives
        /// Collapsed, and both set gives Visible; Collapsed also frees the layout space.
        /// </summary>
        public Visibility ToolViewContentVisibility
        {
            get
            {
                if (DachflächenSelection == null || RegenwasserOptions == null)
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Both manager controls bind to this; it is re-read only when
        /// OnCanEditEntwässerungsflächenChanged raises PropertyChanged for it.
        /// </summary>
        public Visibility EntwässerungsflächenManagerCtrlVisibility
        {
            get
            {
                if (CanEditEntwässerungsflächen == false)
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Needed because the two visibility properties are plain CLR properties that the XAML
        /// bindings can follow only through this event.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised for edits on either tab, since both list controls share one handler; subscribers
        /// cannot tell from the event which tab it came from.
        /// </summary>
        public event EntwässerungsflächenEditedHandler EntwässerungsflächenEdited;

        public event EntwässerungsflächeRenamedHandler EntwässerungsflächeRenamed;

        public event EntwässerungsflächeRemovedHandler EntwässerungsflächeRemoved;

        public event EntwässerungsflächeHatchedHandler EntwässerungsflächeHatched;

        #endregion

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because the named child controls used below are only
        /// assigned by it.
        /// </summary>
        public EntwässerungsflächenToolViewControl()
        {
            InitializeComponent();

            DachflächenControl.DachflächenEdited += OnEntwässerungsflächenEdited;
            DachflächenControl.DachflächeRenamed += OnEntwässerungsflächeRenamed;
            FreiflächenControl.FreiflächenEdited += OnEntwässerungsflächenEdited;
            FreiflächenControl.FreiflächeRenamed += OnEntwässerungsflächeRenamed;

            DachflächenManagerCtrl.EntwässerungsflächeRemoved += OnEntwässerungsflächeRemoved;
            FreiflächenManagerCtrl.EntwässerungsflächeRemoved += OnEntwässerungsflächeRemoved;
            DachflächenManagerCtrl.EntwässerungsflächeHatched += OnEntwässerungsflächeHatched;
            FreiflächenManagerCtrl.EntwässerungsflächeHatched += OnEntwässerungsflächeHatched;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Relays the edited areas unchanged; if no one subscribes, the edit is dropped without
        /// error.
        /// </summary>
        private void OnEntwässerungsflächenEdited(IEnumerable<Entwässerungsfläche> flächen)
        {
            EntwässerungsflächenEdited?.Invoke(flächen);
        }

        /// <summary>
        /// Passes on the area together with its previous name, so the host can find the entry
        /// stored under the old name.
        /// </summary>
        private void OnEntwässerungsflächeRenamed(Entwässerungsfläche fläche, string alterName)
        {
            EntwässerungsflächeRenamed?.Invoke(fläche, alterName);
        }

        private void OnEntwässerungsflächeRemoved(Entwässerungsfläche fläche)
        {
            EntwässerungsflächeRemoved?.Invoke(fläche);
        }

        /// <summary>
        /// Both flags pass through as given; isDachfläche is the only sign of which tab's manager
        /// control raised the hatch request.
        /// </summary>
        private void OnEntwässerungsflächeHatched(bool show, bool isDachfläche)
        {
            EntwässerungsflächeHatched?.Invoke(show, isDachfläche);
        }

        /// <summary>
        /// WPF passes the instance whose property changed as d; the cast holds because each
        /// property is registered with this type as owner.
        /// </summary>
        private static void OnDachflächenSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).UpdateView(nameof(DachflächenSelection));
        }

        private static void OnFreiflächenSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).UpdateView(nameof(FreiflächenSelection));
        }

        /// <summary>
        /// Only the manager visibility is notified, because ToolViewContentVisibility does not read
        /// CanEditEntwässerungsflächen.
        /// </summary>
        private static void OnCanEditEntwässerungsflächenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).OnPropertyChanged(nameof(EntwässerungsflächenManagerCtrlVisibility));
        }

        private static void OnIsFlächeReadOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).UpdateView(nameof(IsFlächeReadOnly));
        }

        private static void OnIstGrundrissChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).UpdateView(nameof(IstGrundriss));
        }

        private static void OnRegenwasserOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).UpdateView(nameof(RegenwasserOptions));
        }

        private static void OnAddRoofAreaChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).UpdateView(nameof(AddRoofArea));
        }

        private static void OnAddOpenAreaChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).UpdateView(nameof(AddOpenArea));
        }

        private static void OnPlaceDrainsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).UpdateView(nameof(PlaceDrains));
        }

        private static void OnPlaceDrainsOnLineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).UpdateView(nameof(PlaceDrainsOnLine));
        }

        private static void OnPlaceDrainsAutomaticallyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).UpdateView(nameof(PlaceDrainsAutomatically));
        }

        private static void OnTryGetPolyLineByCadHandleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).UpdateView(nameof(TryGetPolyLineByCadHandle));
        }

        /// <summary>
        /// Forwards to the instance method, which holds the selection-clearing logic and its
        /// re-entry guard.
        /// </summary>
        private static void OnSelectedTabIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((EntwässerungsflächenToolViewControl)d).OnSelectedTabIndexChanged();
        }

        /// <summary>
        /// Raises PropertyChanged first for the changed property and then for
        /// ToolViewContentVisibility. That visibility reads only DachflächenSelection and
        /// RegenwasserOptions, so after other changes it evaluates to the same value as before.
        /// </summary>
        private void UpdateView(string propertyName)
        {
            OnPropertyChanged(propertyName);
            OnPropertyChanged(nameof(ToolViewContentVisibility));
        }

        #endregion

        #region Methods

        /// <summary>
        /// Every call in this control passes the property name explicitly; CallerMemberName only
        /// fills it in when the method is called from inside a property without an argument.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Refreshes both tabs' list controls and keeps the selected tab. A nested call during the
        /// refresh returns at once because of the guard.
        /// </summary>
        public void Refresh()
        {
            if (_isRecursiveRefresh)
                return;

            try
            {
                _isRecursiveRefresh = true;

                // Saved before the child refreshes so the tab can be restored if refreshing the
                // children changes SelectedTabIndex.
                var tabIndex = SelectedTabIndex;

                DachflächenControl.Refresh();
                FreiflächenControl.Refresh();

                // If the index did not change, setting the same value raises no change callback,
                // so no selection is cleared; otherwise OnSelectedTabIndexChanged runs for the
                // restored tab.
                SelectedTabIndex = tabIndex;
            }
            finally
            {
                // Reset in finally so that an exception from a child Refresh does not leave every
                // later Refresh call returning at once.
                _isRecursiveRefresh = false;
            }
        }

        #endregion
        #region Event Handling
        /// <summary>
        /// Clears the selection on the tab that was left. For example, clicking the Freiflächen tab
        /// sets the index to 1, so the roof selection becomes an empty Dachfläche array; returning
        /// to index 0 empties the open-area selection instead. Other indexes or null selections
        /// change nothing.
        /// </summary>
        private void OnSelectedTabIndexChanged()
        {
            if (_isRecursiveSelectedTabIndexChange)
                return;

            try
            {
                _isRecursiveSelectedTabIndexChange = true;

                if (SelectedTabIndex == 1 && DachflächenSelection != null)
                {
                    // An empty array rather than null clears the selection. The return still runs
                    // the finally block, so the guard is reset.
                    DachflächenSelection.SelectedEntwässerungsflächen = Array.Empty<Dachfläche>();
                    return;
                }

                if (SelectedTabIndex == 0 && FreiflächenSelection != null)
                {
                    FreiflächenSelection.SelectedEntwässerungsflächen = Array.Empty<Freifläche>();
                }
            }
            finally
            {
                _isRecursiveSelectedTabIndexChange = false;
            }
        }
        #endregion
    }
}
