/*
 * Hosts a roof-area manager control and a roof-area control, and exposes the inputs a host needs
 * as dependency properties: a selection, rainwater options, flags, and delegates for adding areas,
 * placing drains and finding polylines by CAD handle. Edit, rename and remove events from the two
 * children are raised again unchanged as this control's own events, so a host only subscribes
 * here. Almost every property change callback goes through UpdateView. UpdateView raises
 * PropertyChanged for the changed property and then for ToolViewContentVisibility, so bindings
 * re-read that derived visibility. CanEditDachflächen is the exception: it only refreshes
 * DachflächenManagerControlVisibility. Refresh is passed only to the roof-area child.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;
using AddRoofAreaCallback = Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen.AddRoofAreaCallback;
using PlaceRoofDrainsInDrawingCallback = Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen.PlaceRoofDrainsInDrawingCallback;
using PlaceRoofDrainsInDrawingOnLineCallback = Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen.PlaceRoofDrainsInDrawingOnLineCallback;
using PlaceRoofDrainsInDrawingAutomaticallyCallback = Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen.PlaceRoofDrainsInDrawingAutomaticallyCallback;
using TryGetPolyLineByCadHandleCallback = Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen.TryGetPolyLineByCadHandleCallback;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dachflächen
{
    /// <summary>
    /// Interaction logic for DachflächenToolViewControl.xaml
    /// </summary>
    public partial class DachflächenToolViewControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Together with RegenwasserOptions this decides ToolViewContentVisibility; the content is
        /// visible only when both are non-null.
        /// </summary>
        public static readonly DependencyProperty DachflächenSelectionProperty = DependencyProperty.Register(
            nameof(DachflächenSelection), typeof(DachflächenSelection), typeof(DachflächenToolViewControl), new PropertyMetadata(default(DachflächenSelection), OnDachflächenSelectionChanged));

        public static readonly DependencyProperty IsFlächeReadOnlyProperty = DependencyProperty.Register(
            nameof(IsFlächeReadOnly), typeof(bool), typeof(DachflächenToolViewControl), new PropertyMetadata(default(bool), OnIsFlächeReadOnlyChanged));

        public static readonly DependencyProperty IstGrundrissProperty = DependencyProperty.Register(
            nameof(IstGrundriss), typeof(bool), typeof(DachflächenToolViewControl), new PropertyMetadata(default(bool), OnIstGrundrissChanged));

        /// <summary>
        /// Defaults to true, unlike the other flags, so the manager control is visible until a host
        /// sets this to false.
        /// </summary>
        public static readonly DependencyProperty CanEditDachflächenProperty = DependencyProperty.Register(
            nameof(CanEditDachflächen), typeof(bool), typeof(DachflächenToolViewControl), new PropertyMetadata(true, OnCanEditDachflächenChanged));

        public static readonly DependencyProperty RegenwasserOptionsProperty = DependencyProperty.Register(
            nameof(RegenwasserOptions), typeof(RegenwasserOptionen), typeof(DachflächenToolViewControl), new PropertyMetadata(null, OnRegenwasserOptionsChanged));

        /// <summary>
        /// Registered without metadata, so no change callback runs and no PropertyChanged is raised
        /// for it, and it does not trigger a visibility update.
        /// </summary>
        public static readonly DependencyProperty ComponentUiDatasProperty =
            DependencyProperty.Register(nameof(ComponentUiDatas), typeof(ComponentUiData[]), typeof(DachflächenToolViewControl));

        /// <summary>
        /// The five delegate properties are supplied by the host; replacing any of them also raises
        /// ToolViewContentVisibility again through UpdateView, although none of them feeds into it.
        /// </summary>
        public static readonly DependencyProperty AddRoofAreaProperty = DependencyProperty.Register(
            nameof(AddRoofArea), typeof(AddRoofAreaCallback), typeof(DachflächenToolViewControl), new PropertyMetadata(default(AddRoofAreaCallback), OnAddRoofAreaChanged));

        public static readonly DependencyProperty PlaceRoofDrainsProperty = DependencyProperty.Register(
            nameof(PlaceRoofDrains), typeof(PlaceRoofDrainsInDrawingCallback), typeof(DachflächenToolViewControl), new PropertyMetadata(default(PlaceRoofDrainsInDrawingCallback), OnPlaceRoofDrainsChanged));

        public static readonly DependencyProperty PlaceRoofDrainsOnLineProperty = DependencyProperty.Register(
            nameof(PlaceRoofDrainsOnLine), typeof(PlaceRoofDrainsInDrawingOnLineCallback), typeof(DachflächenToolViewControl), new PropertyMetadata(default(PlaceRoofDrainsInDrawingOnLineCallback), OnPlaceRoofDrainsOnLineChanged));

        public static readonly DependencyProperty PlaceRoofDrainsAutomaticallyProperty = DependencyProperty.Register(
            nameof(PlaceRoofDrainsAutomatically), typeof(PlaceRoofDrainsInDrawingAutomaticallyCallback), typeof(DachflächenToolViewControl), new PropertyMetadata(default(PlaceRoofDrainsInDrawingAutomaticallyCallback), OnPlaceRoofDrainsAutomaticallyChanged));

        public static readonly DependencyProperty TryGetPolyLineByCadHandleProperty = DependencyProperty.Register(
            nameof(TryGetPolyLineByCadHandle), typeof(TryGetPolyLineByCadHandleCallback), typeof(DachflächenToolViewControl), new PropertyMetadata(default(TryGetPolyLineByCadHandleCallback), OnTryGetPolyLineByCadHandleChanged));

        public DachflächenToolViewControl()
        {
            // Must run before the subscriptions below, because the named child fields are null
            // until InitializeComponent has loaded the XAML.
            InitializeComponent();

            // The children's events are forwarded rather than exposed directly, so a host needs
            // only a reference to this control; the subscriptions are made once here.
            DachflächenControl.DachflächenEdited += DachflächenTableControl_DachflächenEdited;
            DachflächenControl.DachflächeRenamed += DachflächenControl_DachflächeRenamed;
            DachflächenManagerControl.DachflächeRemoved += DachflächenManagerControl_DachflächeRemoved;
        }

        public DachflächenSelection DachflächenSelection
        {
            get => (DachflächenSelection) GetValue(DachflächenSelectionProperty);
            set => SetValue(DachflächenSelectionProperty, value);
        }

        public bool IsFlächeReadOnly
        {
            get => (bool) GetValue(IsFlächeReadOnlyProperty);
            set => SetValue(IsFlächeReadOnlyProperty, value);
        }

        public bool IstGrundriss
        {
            get => (bool) GetValue(IstGrundrissProperty);
            set => SetValue(IstGrundrissProperty, value);
        }

        public bool CanEditDachflächen
        {
            get => (bool) GetValue(CanEditDachflächenProperty);
            set => SetValue(CanEditDachflächenProperty, value);
        }

        public RegenwasserOptionen RegenwasserOptions
        {
            get => (RegenwasserOptionen) GetValue(RegenwasserOptionsProperty);
            set => SetValue(RegenwasserOptionsProperty, value);
        }

        public ComponentUiData[] ComponentUiDatas
        {
            get => (ComponentUiData[]) GetValue(ComponentUiDatasProperty);
            set => SetValue(ComponentUiDatasProperty, value);
        }

        public AddRoofAreaCallback AddRoofArea
        {
            get => (AddRoofAreaCallback) GetValue(AddRoofAreaProperty);
            set => SetValue(AddRoofAreaProperty, value);
        }

        public PlaceRoofDrainsInDrawingCallback PlaceRoofDrains
        {
            get => (PlaceRoofDrainsInDrawingCallback) GetValue(PlaceRoofDrainsProperty);
            set => SetValue(PlaceRoofDrainsProperty, value);
        }

        public PlaceRoofDrainsInDrawingOnLineCallback PlaceRoofDrainsOnLine
        {
            get => (PlaceRoofDrainsInDrawingOnLineCallback) GetValue(PlaceRoofDrainsOnLineProperty);
            set => SetValue(PlaceRoofDrainsOnLineProperty, value);
        }

        public PlaceRoofDrainsInDrawingAutomaticallyCallback PlaceRoofDrainsAutomatically
        {
            get => (PlaceRoofDrainsInDrawingAutomaticallyCallback) GetValue(PlaceRoofDrainsAutomaticallyProperty);
            set => SetValue(PlaceRoofDrainsAutomaticallyProperty, value);
        }

        public TryGetPolyLineByCadHandleCallback TryGetPolyLineByCadHandle
        {
            get => (TryGetPolyLineByCadHandleCallback) GetValue(TryGetPolyLineByCadHandleProperty);
            set => SetValue(TryGetPolyLineByCadHandleProperty, value);
        }

        /// <summary>
        /// Collapsed while either the selection or the options are null, e.g. before a host has
        /// bound RegenwasserOptions; since both change callbacks go through UpdateView, this is
        /// re-raised after every change to either.
        /// </summary>
        public Visibility ToolViewContentVisibility => DachflächenSelection == null || RegenwasserOptions == null ? Visibility.Collapsed : Visibility.Visible;

        /// <summary>
        /// Not raised by UpdateView; only OnCanEditDachflächenChanged notifies bindings of this
        /// property.
        /// </summary>
        public Visibility DachflächenManagerControlVisibility => !CanEditDachflächen ? Visibility.Collapsed : Visibility.Visible;

        public event PropertyChangedEventHandler PropertyChanged;
        public event DachflächenEditedHandler DachflächenEdited;
        public event DachflächeRenamedHandler DachflächeRenamed;
        public event DachflächeRemovedHandler DachflächeRemoved;

        /// <summary>
        /// Raises the outer event with the same sequence of areas; with no subscriber the
        /// null-conditional call does nothing.
        /// </summary>
        private void DachflächenTableControl_DachflächenEdited(IEnumerable<Dachfläche> dachflächen)
        {
            DachflächenEdited?.Invoke(dachflächen);
        }

        /// <summary>
        /// Passes the renamed area and its previous name on unchanged.
        /// </summary>
        private void DachflächenControl_DachflächeRenamed(Dachfläche dachfläche, string alterName)
        {
            DachflächeRenamed?.Invoke(dachfläche, alterName);
        }

        /// <summary>
        /// Forwards the manager child's removal event with the removed area.
        /// </summary>
        private void DachflächenManagerControl_DachflächeRemoved(Dachfläche dachfläche)
        {
            DachflächeRemoved?.Invoke(dachfläche);
        }

        /// <summary>
        /// The cast is unchecked; these properties are registered with this type as owner, so d is
        /// always an instance of it.
        /// </summary>
        private static void OnDachflächenSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenToolViewControl) d).UpdateView(nameof(DachflächenSelection));
        }

        /// <summary>
        /// Bypasses UpdateView, so ToolViewContentVisibility is not raised again;
        /// CanEditDachflächen does not feed into it.
        /// </summary>
        private static void OnCanEditDachflächenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenToolViewControl) d).OnPropertyChanged(nameof(DachflächenManagerControlVisibility));
        }

        private static void OnIsFlächeReadOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenToolViewControl)d).UpdateView(nameof(IsFlächeReadOnly));
        }

        private static void OnIstGrundrissChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenToolViewControl) d).UpdateView(nameof(IstGrundriss));
        }

        private static void OnRegenwasserOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenToolViewControl) d).UpdateView(nameof(RegenwasserOptions));
        }

        private static void OnAddRoofAreaChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenToolViewControl) d).UpdateView(nameof(AddRoofArea));
        }

        private static void OnPlaceRoofDrainsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenToolViewControl) d).UpdateView(nameof(PlaceRoofDrains));
        }

        private static void OnPlaceRoofDrainsOnLineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenToolViewControl) d).UpdateView(nameof(PlaceRoofDrainsOnLine));
        }

        private static void OnPlaceRoofDrainsAutomaticallyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenToolViewControl) d).UpdateView(nameof(PlaceRoofDrainsAutomatically));
        }

        private static void OnTryGetPolyLineByCadHandleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenToolViewControl) d).UpdateView(nameof(TryGetPolyLineByCadHandle));
        }

        /// <summary>
        /// The changed property is raised first and then the derived visibility; both are raised
        /// even when the visibility has not changed.
        /// </summary>
        private void UpdateView(string propertyName)
        {
            OnPropertyChanged(propertyName);
            OnPropertyChanged(nameof(ToolViewContentVisibility));
        }

        /// <summary>
        /// The two visibility properties are plain computed CLR properties with no dependency
        /// property behind them, so bindings learn of their changes only through this event.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Only the roof-area child is refreshed; the manager child is left as it is.
        /// </summary>
        public void Refresh()
        {
            DachflächenControl.Refresh();
        }
    }
}
