/*
 * Hosts the roof-area list and hands a rebuilt DachflächenManagerViewModel to whatever binds to
 * ViewModel each time one of its registered inputs changes. The host supplies the selection, the
 * default Abflussbeiwert id, the rainwater options and the CAD callbacks as dependency properties.
 * The view model calls back into OpenRoofDrainsDialogCallback for a chosen Dachfläche. That method
 * computes its normal and emergency runoff, looks up its polyline, shows the placement dialog and
 * sends the user's choice to one of three placement callbacks. Removals from the view model come
 * back out through the DachflächeRemoved event.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Dachflächen;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dachflächen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Dachflächen {
    public partial class DachflächenManagerControl : UserControl, INotifyPropertyChanged {
        /// <summary>
        /// Backing field for ViewModel, replaced wholesale by UpdateView rather than updated in
        /// place.
        /// </summary>
        private DachflächenManagerViewModel _viewModel;

        /// <summary>
        /// Has no change callback, so a new value alone does not rebuild the view model; it is read
        /// at the next rebuild triggered by another property.
        /// </summary>
        public static readonly DependencyProperty IstGrundrissProperty = DependencyProperty.Register(nameof(IstGrundriss), typeof(bool), typeof(DachflächenManagerControl), new PropertyMetadata(default(bool)));
        public bool IstGrundriss { get => (bool)GetValue(IstGrundrissProperty); set => SetValue(IstGrundrissProperty, value); }

        public DachflächenManagerControl() {
            InitializeComponent();
        }

        /// <summary>
        /// One of the two inputs UpdateView requires before it builds a view model; while it is
        /// null, changes to other properties only refresh command state.
        /// </summary>
        public static readonly DependencyProperty DachflächenSelectionProperty = DependencyProperty.Register(nameof(DachflächenSelection), typeof(DachflächenSelection), typeof(DachflächenManagerControl), new PropertyMetadata(default(DachflächenSelection), OnDachflächenSelectionChanged));
        public DachflächenSelection DachflächenSelection { get => (DachflächenSelection)GetValue(DachflächenSelectionProperty); set => SetValue(DachflächenSelectionProperty, value); }



        /// <summary>
        /// The second required input for UpdateView, passed straight to the view model as the
        /// default coefficient id.
        /// </summary>
        public static readonly DependencyProperty DefaultAbflussbeiwertIdProperty = DependencyProperty.Register(nameof(DefaultAbflussbeiwertId), typeof(string), typeof(DachflächenManagerControl), new PropertyMetadata(default(string), OnDefaultAbflussbeiwertIdChanged));
        public string DefaultAbflussbeiwertId { get => (string)GetValue(DefaultAbflussbeiwertIdProperty); set => SetValue(DefaultAbflussbeiwertIdProperty, value); }


        public static readonly DependencyProperty AddRoofAreaProperty = DependencyProperty.Register(nameof(AddRoofArea), typeof(AddRoofAreaCallback), typeof(DachflächenManagerControl), new PropertyMetadata(default(AddRoofAreaCallback), OnAddRoofAreaChanged));
        public AddRoofAreaCallback AddRoofArea { get => (AddRoofAreaCallback)GetValue(AddRoofAreaProperty); set => SetValue(AddRoofAreaProperty, value); }

        /// <summary>
        /// Used in two places: the view model receives it directly, and the dialog's Manual choice
        /// calls it through PlaceRoofDrains.
        /// </summary>
        public static readonly DependencyProperty PlaceRoofDrainsInDrawingProperty = DependencyProperty.Register(nameof(PlaceRoofDrainsInDrawing), typeof(PlaceRoofDrainsInDrawingCallback), typeof(DachflächenManagerControl), new PropertyMetadata(default(PlaceRoofDrainsInDrawingCallback), OnPlaceRoofDrainsInDrawingChanged));
        public PlaceRoofDrainsInDrawingCallback PlaceRoofDrainsInDrawing { get => (PlaceRoofDrainsInDrawingCallback)GetValue(PlaceRoofDrainsInDrawingProperty); set => SetValue(PlaceRoofDrainsInDrawingProperty, value); }

        /// <summary>
        /// Only reached through the dialog's Automatic choice, receiving the symbol and the
        /// insertion points the dialog computed.
        /// </summary>
        public static readonly DependencyProperty PlaceRoofDrainsInDrawingAutomaticallyProperty = DependencyProperty.Register(nameof(PlaceRoofDrainsInDrawingAutomatically), typeof(PlaceRoofDrainsInDrawingAutomaticallyCallback), typeof(DachflächenManagerControl), new PropertyMetadata(default(PlaceRoofDrainsInDrawingAutomaticallyCallback), OnPlaceRoofDrainsInDrawingAutomaticallyChanged));
        public PlaceRoofDrainsInDrawingAutomaticallyCallback PlaceRoofDrainsInDrawingAutomatically { get => (PlaceRoofDrainsInDrawingAutomaticallyCallback)GetValue(PlaceRoofDrainsInDrawingAutomaticallyProperty); set => SetValue(PlaceRoofDrainsInDrawingAutomaticallyProperty, value); }

        public static readonly DependencyProperty PlaceRoofDrainsInDrawingOnLineProperty = DependencyProperty.Register(nameof(PlaceRoofDrainsInDrawingOnLine), typeof(PlaceRoofDrainsInDrawingOnLineCallback), typeof(DachflächenManagerControl), new PropertyMetadata(default(PlaceRoofDrainsInDrawingOnLineCallback), OnPlaceRoofDrainsInDrawingOnLineChanged));
        public PlaceRoofDrainsInDrawingOnLineCallback PlaceRoofDrainsInDrawingOnLine { get => (PlaceRoofDrainsInDrawingOnLineCallback)GetValue(PlaceRoofDrainsInDrawingOnLineProperty); set => SetValue(PlaceRoofDrainsInDrawingOnLineProperty, value); }

        public static readonly DependencyProperty OpenRoofDrainsPlacementDialogProperty = DependencyProperty.Register(nameof(OpenRoofDrainsPlacementDialog), typeof(OpenRoofDrainsPlacementDialogCallback), typeof(DachflächenManagerControl), new PropertyMetadata(default(OpenRoofDrainsPlacementDialogCallback), OnOpenRoofDrainsPlacementDialogCallbackChanged));
        public OpenRoofDrainsPlacementDialogCallback OpenRoofDrainsPlacementDialog { get => (OpenRoofDrainsPlacementDialogCallback)GetValue(OpenRoofDrainsPlacementDialogProperty); set => SetValue(OpenRoofDrainsPlacementDialogProperty, value); }

        /// <summary>
        /// Called with the Dachfläche's Handle when the dialog opens; if no callback is set, the
        /// dialog gets a null polyline.
        /// </summary>
        public static readonly DependencyProperty TryGetPolyLineByCadHandleProperty = DependencyProperty.Register(nameof(TryGetPolyLineByCadHandle), typeof(TryGetPolyLineByCadHandleCallback), typeof(DachflächenManagerControl), new PropertyMetadata(default(TryGetPolyLineByCadHandleCallback), OnTryGetPolyLineByCadHandleCallbackChanged));
        public TryGetPolyLineByCadHandleCallback TryGetPolyLineByCadHandle { get => (TryGetPolyLineByCadHandleCallback)GetValue(TryGetPolyLineByCadHandleProperty); set => SetValue(TryGetPolyLineByCadHandleProperty, value); }

        /// <summary>
        /// Registered without metadata, so setting it triggers no rebuild; the current array is
        /// read each time the dialog opens.
        /// </summary>
        public static readonly DependencyProperty ComponentUiDatasProperty = DependencyProperty.Register(nameof(ComponentUiDatas), typeof(ComponentUiData[]), typeof(DachflächenManagerControl));
        public ComponentUiData[] ComponentUiDatas { get => (ComponentUiData[])GetValue(ComponentUiDatasProperty); set => SetValue(ComponentUiDatasProperty, value); }

        /// <summary>
        /// Needed by both runoff calculations; while it is null, the dialog receives null for both
        /// flows.
        /// </summary>
        public static readonly DependencyProperty RegenwasserOptionsProperty = DependencyProperty.Register(nameof(RegenwasserOptions), typeof(RegenwasserOptionen), typeof(DachflächenManagerControl), new PropertyMetadata(default(RegenwasserOptionen), OnRegenwasserOptionsChanged));
        public RegenwasserOptionen RegenwasserOptions { get => (RegenwasserOptionen)GetValue(RegenwasserOptionsProperty); set => SetValue(RegenwasserOptionsProperty, value); }

        /// <summary>
        /// Raises PropertyChanged with the name "ViewModel", so anything bound to it picks up each
        /// newly built instance.
        /// </summary>
        public DachflächenManagerViewModel ViewModel { get => _viewModel; set { _viewModel = value; OnPropertyChanged(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised when the view model reports a removed roof area through
        /// RaiseDachflächeRemovedEvent.
        /// </summary>
        public event DachflächeRemovedHandler DachflächeRemoved;

        /// <summary>
        /// Every registered change handler funnels into UpdateView, so the view model is rebuilt
        /// once per property change after both required inputs are set.
        /// </summary>
        private static void OnDachflächenSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { (d as DachflächenManagerControl).UpdateView(); }
        private static void OnDefaultAbflussbeiwertIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { (d as DachflächenManagerControl).UpdateView(); }
        private static void OnAddRoofAreaChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { (d as DachflächenManagerControl).UpdateView(); }
        private static void OnPlaceRoofDrainsInDrawingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { (d as DachflächenManagerControl).UpdateView(); }
        private static void OnPlaceRoofDrainsInDrawingAutomaticallyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { (d as DachflächenManagerControl).UpdateView(); }
        private static void OnPlaceRoofDrainsInDrawingOnLineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { (d as DachflächenManagerControl).UpdateView(); }
        private static void OnOpenRoofDrainsPlacementDialogCallbackChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { (d as DachflächenManagerControl).UpdateView(); }
        private static void OnTryGetPolyLineByCadHandleCallbackChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) { (d as DachflächenManagerControl).UpdateView(); }

        /// <summary>
        /// Handed to the view model as its dialog callback. A completed dialog leads to exactly one
        /// placement call, and cancelling it places nothing.
        /// </summary>
        [SuppressMessage("Reliability", "S1172", Justification = "Parameter muss vorhanden sein, sofern die Methode nicht in private geändert wird.")]
        public void OpenRoofDrainsDialogCallback(Dachfläche dachfläche) {
            var dialog = new DialogViewer<RoofDrainPlacementViewModel, RoofDrainPlacementDialog>(
                () => new RoofDrainPlacementDialog(),
                () => new RoofDrainPlacementViewModel());

            // A null Dachfläche ends the call before any runoff is computed or the dialog is
            // shown.
            if (dachfläche == null) {
                return;
            }

            var regenwasserAbflussNormal = TryGetRegenwasserAbflussNormal(dachfläche);
            var regenwasserAbflussNotentwässerung = TryGetRegenwasserAbflussNotentwässerung(dachfläche);
            // The null-conditional call yields null when no lookup callback is set.
            var roofPolyLine = TryGetPolyLineByCadHandle?.Invoke(dachfläche.Handle);

            // Either flow may be null, when options or area are missing or the calculation yields
            // none.
            var vm = new RoofDrainPlacementViewModel(dachfläche.EindeutigeBezeichnung, regenwasserAbflussNormal, regenwasserAbflussNotentwässerung, ComponentUiDatas, roofPolyLine);

            // Placement happens only when ShowDialog reports true; the view model's properties are
            // read afterwards, so they hold the user's final choices.
            if (dialog.ShowDialog(vm)) {
                switch (vm.RoofDrainsPlacement) {
                    case RoofDrainsPlacement.Manual:
                        // Manual and OnLine both pass RoofDrainCountForManualPlacement as the
                        // count; only Automatic passes points instead.
                        PlaceRoofDrains(vm.Medium, vm.SelectedComponentId, vm.RoofDrainCountForManualPlacement);
                        break;
                    case RoofDrainsPlacement.Automatic:
                        PlaceRoofDrainsAutomatically(vm.Medium, vm.SelectedComponentId, vm.GetInsertionPoints());
                        break;
                    case RoofDrainsPlacement.OnLine:
                        PlaceRoofDrainsOnLine(vm.Medium, vm.SelectedComponentId, vm.RoofDrainCountForManualPlacement);
                        break;
                    default:
                        // Any RoofDrainsPlacement value without a case throws here, naming the
                        // value.
                        throw new NotImplementedException(vm.RoofDrainsPlacement.ToString());
                }
            }
        }

        private static void OnRegenwasserOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            (d as DachflächenManagerControl).UpdateView();
        }

        /// <summary>
        /// Each placement helper forwards only the symbol and count or points; if the matching
        /// callback is not set, the ?. call does nothing and no error is raised.
        /// </summary>
        private void PlaceRoofDrains(Medium medium, string symbol, int count) {
            PlaceRoofDrainsInDrawing?.Invoke(symbol, count);
        }
        private void PlaceRoofDrainsAutomatically(Medium medium, string symbol, IEnumerable<Point> insertionPoints) {
            PlaceRoofDrainsInDrawingAutomatically?.Invoke(symbol, insertionPoints);
        }
        private void PlaceRoofDrainsOnLine(Medium medium, string symbol, int count) {
            PlaceRoofDrainsInDrawingOnLine?.Invoke(symbol, count);
        }

        /// <summary>
        /// Returns null when the options or the area are missing, otherwise whatever
        /// TryBerechneNormalenSollAbfluss returns.
        /// </summary>
        private Volumenstrom? TryGetRegenwasserAbflussNormal(Dachfläche dachfläche) {
            if (RegenwasserOptions == null) return null;
            if (dachfläche?.Fläche is null) return null;

            // The nullable Fläche was checked just above, so the cast to double cannot fail here.
            var regenwasserAbfluss = RegenwasserOptions.TryBerechneNormalenSollAbfluss((double)dachfläche.Fläche, dachfläche.AbflussBeiwertId);
            if (regenwasserAbfluss is null) return null;

            return regenwasserAbfluss;
        }

        private Volumenstrom? TryGetRegenwasserAbflussNotentwässerung(Dachfläche dachfläche) {
            if (RegenwasserOptions == null) return null;
            if (dachfläche?.Fläche is null) return null;

            // Same guards as the normal case; additionally passes the options'
            // IstNotentwässerungsSchutz flag into the emergency calculation.
            var regenwasserAbfluss = RegenwasserOptions.TryBerechneNotentwässerungsSollAbfluss((double)dachfläche.Fläche, dachfläche.AbflussBeiwertId, RegenwasserOptions.IstNotentwässerungsSchutz);
            if (regenwasserAbfluss is null) return null;

            return regenwasserAbfluss;
        }

        /// <summary>
        /// Example: if DefaultAbflussbeiwertId is set first, no view model is built because the
        /// selection is still null; setting DachflächenSelection next builds the first one, and
        /// each later callback change builds a fresh instance.
        /// </summary>
        private void UpdateView() {
            if (DachflächenSelection != null && DefaultAbflussbeiwertId != null) {
                // The selection is passed as a lambda, so the view model reads the control's
                // current DachflächenSelection whenever it calls it, not the value captured at
                // construction.
                ViewModel = new DachflächenManagerViewModel(() => DachflächenSelection, DefaultAbflussbeiwertId, AddRoofArea, PlaceRoofDrainsInDrawing, OpenRoofDrainsDialogCallback, RaiseDachflächeRemovedEvent, IstGrundriss);
            }

            // Runs even when no rebuild happened, so an existing view model re-evaluates its
            // commands after a change to a callback property.
            ViewModel?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Bridges the view model's removal notification to the public event; nothing happens if no
        /// handler is attached.
        /// </summary>
        private void RaiseDachflächeRemovedEvent(Dachfläche dachfläche) {
            DachflächeRemoved?.Invoke(dachfläche);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
