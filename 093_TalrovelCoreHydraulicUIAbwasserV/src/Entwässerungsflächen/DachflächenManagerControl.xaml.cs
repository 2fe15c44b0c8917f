/*
 * Hosts a roof-area manager whose view model is built from values the host sets on dependency
 * properties: the area selection, a default runoff coefficient id, drawing callbacks, component
 * data and rainwater options. Almost every property change goes to UpdateView. UpdateView rebuilds
 * the view model once both the selection and the default id are present, then refreshes command
 * states. The view model receives this control's own methods as delegates, so opening the drain
 * dialog, removing an area and toggling hatching all come back here. For the drain dialog, the
 * control computes roof and emergency flows for the chosen area, shows the placement choices and
 * forwards the result to the host callback that matches the chosen mode.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.Entwässerungsflächen;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Entwässerungsflächen
{
    /// <summary>
    /// Interaction logic for DachflächenManagerControl.xaml
    /// </summary>
    public partial class DachflächenManagerControl : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Has no change callback, so a new value takes effect only when another property change
        /// makes UpdateView rebuild the view model, which receives it then.
        /// </summary>
        public static readonly DependencyProperty IstGrundrissProperty =
            DependencyProperty.Register("IstGrundriss", typeof(bool), typeof(DachflächenManagerControl), new PropertyMetadata(false));
        public bool IstGrundriss
        {
            get { return (bool)GetValue(IstGrundrissProperty); }
            set { SetValue(IstGrundrissProperty, value); }
        }
        
        public DachflächenManagerControl()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Together with DefaultAbflussbeiwertId, this gates the view model: UpdateView creates one
        /// only when both are non-null.
        /// </summary>
        public static readonly DependencyProperty DachflächenSelectionProperty = DependencyProperty.Register(
            "DachflächenSelection", typeof(DachflächenSelection), typeof(DachflächenManagerControl), new PropertyMetadata(default(DachflächenSelection), OnDachflächenSelectionChanged));

        public DachflächenSelection DachflächenSelection
        {
            get { return (DachflächenSelection)GetValue(DachflächenSelectionProperty); }
            set { SetValue(DachflächenSelectionProperty, value); }
        }

        /// <summary>
        /// Defaults to null, which keeps UpdateView from creating any view model until the host
        /// sets it.
        /// </summary>
        public static readonly DependencyProperty DefaultAbflussbeiwertIdProperty = DependencyProperty.Register(
            "DefaultAbflussbeiwertId", typeof(string), typeof(DachflächenManagerControl), new PropertyMetadata(default(string), OnDefaultAbflussbeiwertIdChanged));

        public string DefaultAbflussbeiwertId
        {
            get { return (string)GetValue(DefaultAbflussbeiwertIdProperty); }
            set { SetValue(DefaultAbflussbeiwertIdProperty, value); }
        }

        /// <summary>
        /// Handed to the view model unchanged; setting it rebuilds the view model so that the new
        /// delegate is the one used.
        /// </summary>
        public static readonly DependencyProperty AddAreaProperty = DependencyProperty.Register(
            "AddArea", typeof(AddAreaCallback), typeof(DachflächenManagerControl), new PropertyMetadata(default(AddAreaCallback), OnAddRoofAreaChanged));

        public AddAreaCallback AddArea
        {
            get { return (AddAreaCallback)GetValue(AddAreaProperty); }
            set { SetValue(AddAreaProperty, value); }
        }

        /// <summary>
        /// Invoked for manual placement with the chosen component id and drain count; while it is
        /// null the manual choice does nothing.
        /// </summary>
        public static readonly DependencyProperty PlaceDrainsInDrawingProperty = DependencyProperty.Register(
            "PlaceDrainsInDrawing", typeof(PlaceDrainsInDrawingCallback), typeof(DachflächenManagerControl), new PropertyMetadata(default(PlaceDrainsInDrawingCallback), OnPlaceDrainsInDrawingChanged));

        public PlaceDrainsInDrawingCallback PlaceDrainsInDrawing
        {
            get { return (PlaceDrainsInDrawingCallback)GetValue(PlaceDrainsInDrawingProperty); }
            set { SetValue(PlaceDrainsInDrawingProperty, value); }
        }

        /// <summary>
        /// Called with the component id and the insertion points taken from the dialog view model.
        /// </summary>
        public static readonly DependencyProperty PlaceDrainsInDrawingAutomaticallyProperty = DependencyProperty.Register(
            "PlaceDrainsInDrawingAutomatically", typeof(PlaceDrainsInDrawingAutomaticallyCallback), typeof(DachflächenManagerControl), new PropertyMetadata(default(PlaceDrainsInDrawingAutomaticallyCallback), OnPlaceDrainsInDrawingAutomaticallyChanged));

        public PlaceDrainsInDrawingAutomaticallyCallback PlaceDrainsInDrawingAutomatically
        {
            get { return (PlaceDrainsInDrawingAutomaticallyCallback)GetValue(PlaceDrainsInDrawingAutomaticallyProperty); }
            set { SetValue(PlaceDrainsInDrawingAutomaticallyProperty, value); }
        }

        /// <summary>
        /// Used for the Whole placement mode and receives the same count field that manual
        /// placement uses.
        /// </summary>
        public static readonly DependencyProperty PlaceDrainsInDrawingOnLineProperty = DependencyProperty.Register(
            "PlaceDrainsInDrawingOnLine", typeof(PlaceDrainsInDrawingOnLineCallback), typeof(DachflächenManagerControl), new PropertyMetadata(default(PlaceDrainsInDrawingOnLineCallback), OnPlaceDrainsInDrawingOnLineChanged));

        public PlaceDrainsInDrawingOnLineCallback PlaceDrainsInDrawingOnLine
        {
            get { return (PlaceDrainsInDrawingOnLineCallback)GetValue(PlaceDrainsInDrawingOnLineProperty); }
            set { SetValue(PlaceDrainsInDrawingOnLineProperty, value); }
        }

        public static readonly DependencyProperty EntwässerungsflächenPlacementDialogProperty = DependencyProperty.Register(
            "EntwässerungsflächenPlacementDialog", typeof(EntwässerungsflächenPlacementDialogCallback), typeof(DachflächenManagerControl), new PropertyMetadata(default(EntwässerungsflächenPlacementDialogCallback), OnEntwässerungsflächenPlacementDialogCallbackChanged));

        public EntwässerungsflächenPlacementDialogCallback EntwässerungsflächenPlacementDialog
        {
            get { return (EntwässerungsflächenPlacementDialogCallback)GetValue(EntwässerungsflächenPlacementDialogProperty); }
            set { SetValue(EntwässerungsflächenPlacementDialogProperty, value); }
        }

        /// <summary>
        /// Called with the area's CAD handle when the dialog opens; if no callback is set, the
        /// dialog gets a null polyline.
        /// </summary>
        public static readonly DependencyProperty TryGetPolyLineByCadHandleProperty = DependencyProperty.Register(
            "TryGetPolyLineByCadHandle", typeof(TryGetPolyLineByCadHandleCallback), typeof(DachflächenManagerControl), new PropertyMetadata(default(TryGetPolyLineByCadHandleCallback), OnTryGetPolyLineByCadHandleCallbackChanged));

        public TryGetPolyLineByCadHandleCallback TryGetPolyLineByCadHandle
        {
            get { return (TryGetPolyLineByCadHandleCallback)GetValue(TryGetPolyLineByCadHandleProperty); }
            set { SetValue(TryGetPolyLineByCadHandleProperty, value); }
        }

        /// <summary>
        /// Registered without metadata, so changes do not rebuild the view model; the array is read
        /// each time a dialog opens, so the value current at that moment is used.
        /// </summary>
        public static readonly DependencyProperty ComponentUiDatasProperty = DependencyProperty.Register(
            "ComponentUiDatas", typeof(ComponentUiData[]), typeof(DachflächenManagerControl));

        public ComponentUiData[] ComponentUiDatas
        {
            get { return (ComponentUiData[])GetValue(ComponentUiDatasProperty); }
            set { SetValue(ComponentUiDatasProperty, value); }
        }

        /// <summary>
        /// Source of both flow calculations and of the emergency-protection flag; while it is null
        /// both flows are null. It is also passed to each new view model.
        /// </summary>
        public static readonly DependencyProperty RegenwasserOptionsProperty = DependencyProperty.Register(
            "RegenwasserOptions", typeof(RegenwasserOptionen), typeof(DachflächenManagerControl), new PropertyMetadata(default(RegenwasserOptionen), OnRegenwasserOptionsChanged));

        public RegenwasserOptionen RegenwasserOptions
        {
            get { return (RegenwasserOptionen)GetValue(RegenwasserOptionsProperty); }
            set { SetValue(RegenwasserOptionsProperty, value); }
        }

        /// <summary>
        /// UpdateView replaces this view model with a new instance instead of updating it, and the
        /// PropertyChanged notification lets bindings on this control switch to the new instance.
        /// </summary>
        public DachflächenManagerViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                _viewModel = value;
                OnPropertyChanged(nameof(ViewModel));
            }
        }

        private DachflächenManagerViewModel _viewModel;

        #endregion

        /// <summary>
        /// Raised through RaiseEntwässerungsflächeRemovedEvent, which the view model receives as a
        /// delegate.
        /// </summary>
        public event EntwässerungsflächeRemovedHandler EntwässerungsflächeRemoved;

        /// <summary>
        /// Raised with the show flag and whether the area is a roof area, through the delegate
        /// handed to the view model.
        /// </summary>
        public event EntwässerungsflächeHatchedHandler EntwässerungsflächeHatched;

        /// <summary>
        /// This and the matching static handlers below cast the sender back to this control and run
        /// UpdateView, so each change of these properties produces a fresh view model.
        /// </summary>
        private static void OnDachflächenSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenManagerControl)d).UpdateView();
        }

        private static void OnDefaultAbflussbeiwertIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenManagerControl)d).UpdateView();
        }

        private static void OnAddRoofAreaChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenManagerControl)d).UpdateView();
        }

        private static void OnPlaceDrainsInDrawingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenManagerControl)d).UpdateView();
        }

        private static void OnPlaceDrainsInDrawingAutomaticallyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenManagerControl)d).UpdateView();
        }

        private static void OnPlaceDrainsInDrawingOnLineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenManagerControl)d).UpdateView();
        }

        private static void OnEntwässerungsflächenPlacementDialogCallbackChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenManagerControl)d).UpdateView();
        }

        private static void OnTryGetPolyLineByCadHandleCallbackChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenManagerControl)d).UpdateView();
        }

        /// <summary>
        /// Given to the view model as its action for opening the drain dialog. A null area returns
        /// before anything is shown. The dialog is modal, and nothing is placed unless it returns
        /// true.
        /// </summary>
        public void OpenDrainPlacementDialogCallback(Entwässerungsfläche entwässerungsfläche)
        {
            var dialogViewer = new DialogViewer<DrainPlacementViewModel, DrainPlacementDialog>(() => new DrainPlacementDialog(), () => new DrainPlacementViewModel());

            if (entwässerungsfläche is null)
            {
                return;
            }

            // Either flow may be null, for example when no rainwater options are set or the area
            // has no surface value; the dialog view model receives the nulls unchanged.
            var dachAbfluss = TryGetRegenwasserAbflussDach(entwässerungsfläche);
            var notentwässerungsSollAbfluss = TryGetRegenwasserAbflussNotentwässerung(entwässerungsfläche);
            // Null-conditional call: if no lookup callback is set, the polyline is null.
            var polyLine = TryGetPolyLineByCadHandle?.Invoke(entwässerungsfläche.Handle);

            // Built fresh on each call, so every dialog starts from this area's flows and the
            // current component list.
            var drainPlacementVm = new DrainPlacementViewModel(entwässerungsfläche.EindeutigeBezeichnung, dachAbfluss, notentwässerungsSollAbfluss, ComponentUiDatas, polyLine, false);
            var dialogResult = dialogViewer.ShowDialog(drainPlacementVm);

            // Only a true result, which the dialog's placement buttons set, leads to placement.
            if (dialogResult)
            {
                // The mode is the one EndDialog stored when a placement button was clicked.
                switch (drainPlacementVm.DrainsPlacement)
                {
                    case DrainsPlacement.Manual:
                        PlaceDrains(drainPlacementVm.SelectedComponentId, drainPlacementVm.DrainCountForManualPlacement);
                        break;
                    case DrainsPlacement.Automatic:
                        // The points are read from the dialog view model after it closes, so they
                        // reflect the user's last inputs.
                        PlaceDrainsAutomatically(drainPlacementVm.SelectedComponentId, drainPlacementVm.GetInsertionPoints(true));
                        break;
                    // Whole reuses the manual drain count but goes to the line-placement callback.
                    case DrainsPlacement.OnLine:
                        PlaceDrainsOnLine(drainPlacementVm.SelectedComponentId, drainPlacementVm.DrainCountForManualPlacement);
                        break;
                    default:
                        // Any placement mode without a case here throws instead of placing
                        // nothing.
                        throw new NotImplementedException(drainPlacementVm.DrainsPlacement.ToString());
                }
            }
        }

        private static void OnRegenwasserOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DachflächenManagerControl)d).UpdateView();
        }

        /// <summary>
        /// This wrapper and the two below forward to their host callbacks with null-conditional
        /// calls, so a missing callback makes that choice a no-op.
        /// </summary>
        private void PlaceDrains(string symbol, int count)
        {
            PlaceDrainsInDrawing?.Invoke(symbol, count);
        }

        private void PlaceDrainsAutomatically(string symbol, IEnumerable<Point> insertionPoints)
        {
            PlaceDrainsInDrawingAutomatically?.Invoke(symbol, insertionPoints);
        }

        private void PlaceDrainsOnLine(string symbol, int count)
        {
            PlaceDrainsInDrawingOnLine?.Invoke(symbol, count);
        }

        /// <summary>
        /// Returns null when the options or the area's surface are missing. Otherwise it returns
        /// what the options compute from the surface value and runoff coefficient id, which may
        /// itself be null.
        /// </summary>
        private Volumenstrom? TryGetRegenwasserAbflussDach(Entwässerungsfläche entwässerungsfläche)
        {
            if (RegenwasserOptions is null)
            {
                return null;
            }

            // The null-conditional access also covers a null area.
            if (entwässerungsfläche?.Fläche is null)
            {
                return null;
            }

            return RegenwasserOptions.TryBerechneDachSollAbfluss(entwässerungsfläche.Fläche.Value, entwässerungsfläche.AbflussBeiwertId);
        }

        /// <summary>
        /// Uses the same guards as the roof flow; the emergency calculation also takes the
        /// emergency-protection flag from the same options object.
        /// </summary>
        private Volumenstrom? TryGetRegenwasserAbflussNotentwässerung(Entwässerungsfläche entwässerungsfläche)
        {
            if (RegenwasserOptions is null)
            {
                return null;
            }

            if (entwässerungsfläche?.Fläche is null)
            {
                return null;
            }

            return RegenwasserOptions.TryBerechneNotentwässerungsSollAbfluss(entwässerungsfläche.Fläche.Value,
                entwässerungsfläche.AbflussBeiwertId, RegenwasserOptions.IstNotentwässerungsSchutz);
        }

        /// <summary>
        /// Any registered change creates a new view model with the current callbacks, options and
        /// IstGrundriss. The selection is passed as a lambda, so the view model reads the
        /// property's current value whenever it needs it. If either gate value is null, the
        /// previous view model is kept as it is.
        /// </summary>
        private void UpdateView()
        {
            if (DachflächenSelection is not null && DefaultAbflussbeiwertId is not null)
            {
                ViewModel = new DachflächenManagerViewModel(() => DachflächenSelection, DefaultAbflussbeiwertId, 
                    AddArea, 
                    OpenDrainPlacementDialogCallback,
                    RaiseEntwässerungsflächeRemovedEvent, RaiseHatchEntwässerungsflächeEvent,
                    RegenwasserOptions, IstGrundriss);
            }

            // Runs even when no rebuild happened, so an existing view model still re-evaluates its
            // commands; the null-conditional call covers the case where no view model has been
            // built yet.
            ViewModel?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Adapts the event to the delegate shape the view model expects; it does nothing when no
        /// handler is subscribed.
        /// </summary>
        private void RaiseEntwässerungsflächeRemovedEvent(Entwässerungsfläche fläche)
        {
            EntwässerungsflächeRemoved?.Invoke(fläche);
        }

        private void RaiseHatchEntwässerungsflächeEvent(bool show, bool isDachfläche)
        {
            EntwässerungsflächeHatched?.Invoke(show, isDachfläche);
        }

        #region PropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name when no argument is passed; the ViewModel setter
        /// passes its name explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }


        #endregion
    }
}
