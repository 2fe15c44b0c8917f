/*
 * Holds a list of open drainage areas (Freiflächen) and starts drain placement for them in the CAD
 * drawing, without doing any CAD work itself. The host supplies the data and every CAD action as
 * dependency properties. Every change to a property with a change handler rebuilds
 * FreiflächenManagerViewModel through UpdateView. When the view model asks for drain placement,
 * OpenDrainPlacementDialogCallback computes the area's target rainwater runoff and looks up its
 * outline in the drawing. It then shows DrainPlacementDialog and hands the user's choice back to
 * the host through one of three placement callbacks. Removing and hatching areas reach the host as
 * the two events at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Entwässerungsflächen;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.Entwässerungsflächen;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.Views.Entwässerungsflächen
{
    /// <summary>
    /// Interaktionslogik für FreiflächenManagerControl.xaml
    /// </summary>
    public partial class FreiflächenManagerControl : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Has no change handler, so setting only this property does not rebuild the view model.
        /// Its value is read only when UpdateView next constructs one.
        /// </summary>
        public bool IstGrundriss
        {
            get => (bool)GetValue(IstGrundrissProperty);
            set => SetValue(IstGrundrissProperty, value);
        }

        public static readonly DependencyProperty IstGrundrissProperty =
            DependencyProperty.Register(
                nameof(IstGrundriss),
                typeof(bool),
                typeof(FreiflächenManagerControl),
                new PropertyMetadata(false));


        public FreiflächenManagerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Recomputed on each read from the resource text plus the unit of the global area
        /// globalizer. No PropertyChanged is raised for it.
        /// </summary>
        public string FreiFlächeTooltip => Talrovel.Core.Hydraulic.UI.Abwasser.Properties.Resources.EntwässerungsflächeViewModel_GrößeFreifläche + " " + ((Globalizer<Fläche>)FlächeM2Globalizer.Global).Unit;

        private FreiflächenManagerViewModel _viewModel;
        /// <summary>
        /// UpdateView replaces this view model as a whole rather than updating it. The setter
        /// raises PropertyChanged so that XAML bindings switch to each new instance.
        /// </summary>
        public FreiflächenManagerViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                OnPropertyChanged(nameof(ViewModel));
            }
        }

        #region Dependency Properties

        /// <summary>
        /// This property and DefaultFreiflächenAbflussbeiwertId must both be non-null before
        /// UpdateView creates any view model.
        /// </summary>
        public static readonly DependencyProperty FreiflächenSelectionProperty =
            DependencyProperty.Register(
                nameof(FreiflächenSelection),
                typeof(FreiflächenSelection),
                typeof(FreiflächenManagerControl),
                new PropertyMetadata(null, OnFreiflächenSelectionChanged));

        public static readonly DependencyProperty DefaultFreiflächenAbflussbeiwertIdProperty =
            DependencyProperty.Register(
                nameof(DefaultFreiflächenAbflussbeiwertId),
                typeof(string),
                typeof(FreiflächenManagerControl),
                new PropertyMetadata(null, OnDefaultAbflussbeiwertIdChanged));

        /// <summary>
        /// Passed unchanged to the view model. Its change handler is named OnAddRoofAreaChanged but
        /// only calls UpdateView, like the others.
        /// </summary>
        public static readonly DependencyProperty AddAreaProperty =
            DependencyProperty.Register(
                nameof(AddArea),
                typeof(AddAreaCallback),
                typeof(FreiflächenManagerControl),
                new PropertyMetadata(null, OnAddRoofAreaChanged));

        /// <summary>
        /// This callback and the next two are called only by the PlaceDrains wrappers after the
        /// dialog is confirmed. If one is left unset, choosing that placement mode does nothing.
        /// </summary>
        public static readonly DependencyProperty PlaceDrainsInDrawingProperty =
            DependencyProperty.Register(
                nameof(PlaceDrainsInDrawing),
                typeof(PlaceDrainsInDrawingCallback),
                typeof(FreiflächenManagerControl),
                new PropertyMetadata(null, OnPlaceDrainsInDrawingChanged));

        public static readonly DependencyProperty PlaceDrainsInDrawingAutomaticallyProperty =
            DependencyProperty.Register(
                nameof(PlaceDrainsInDrawingAutomatically),
                typeof(PlaceDrainsInDrawingAutomaticallyCallback),
                typeof(FreiflächenManagerControl),
                new PropertyMetadata(null, OnPlaceDrainsInDrawingAutomaticallyChanged));

        public static readonly DependencyProperty PlaceDrainsInDrawingOnLineProperty =
            DependencyProperty.Register(
                nameof(PlaceDrainsInDrawingOnLine),
                typeof(PlaceDrainsInDrawingOnLineCallback),
                typeof(FreiflächenManagerControl),
                new PropertyMetadata(null, OnPlaceDrainsInDrawingOnLineChanged));

        public static readonly DependencyProperty EntwässerungsflächenPlacementDialogProperty =
            DependencyProperty.Register(
                nameof(EntwässerungsflächenPlacementDialog),
                typeof(EntwässerungsflächenPlacementDialogCallback),
                typeof(FreiflächenManagerControl),
                new PropertyMetadata(null, OnEntwässerungsflächenPlacementDialogCallbackChanged));

        /// <summary>
        /// Maps an area's CAD handle to its outline while the placement dialog is being opened. If
        /// it is unset, the dialog view model gets a null polyline.
        /// </summary>
        public static readonly DependencyProperty TryGetPolyLineByCadHandleProperty =
            DependencyProperty.Register(
                nameof(TryGetPolyLineByCadHandle),
                typeof(TryGetPolyLineByCadHandleCallback),
                typeof(FreiflächenManagerControl),
                new PropertyMetadata(null, OnTryGetPolyLineByCadHandleCallbackChanged));

        /// <summary>
        /// Registered without a change handler, because it is read only when the placement dialog
        /// opens. A new array therefore takes effect at the next dialog without a rebuild.
        /// </summary>
        public static readonly DependencyProperty ComponentUiDatasProperty =
            DependencyProperty.Register(
                nameof(ComponentUiDatas),
                typeof(ComponentUiData[]),
                typeof(FreiflächenManagerControl));

        /// <summary>
        /// Used twice: it is handed to the view model, and TryGetRegenwasserAbflussGrundstück uses
        /// it for the target runoff. Without it no runoff value is computed.
        /// </summary>
        public static readonly DependencyProperty RegenwasserOptionsProperty =
            DependencyProperty.Register(
                nameof(RegenwasserOptions),
                typeof(RegenwasserOptionen),
                typeof(FreiflächenManagerControl),
                new PropertyMetadata(null, OnRegenwasserOptionsChanged));

        public FreiflächenSelection FreiflächenSelection
        {
            get => (FreiflächenSelection)GetValue(FreiflächenSelectionProperty);
            set => SetValue(FreiflächenSelectionProperty, value);
        }

        public string DefaultFreiflächenAbflussbeiwertId
        {
            get => (string)GetValue(DefaultFreiflächenAbflussbeiwertIdProperty);
            set => SetValue(DefaultFreiflächenAbflussbeiwertIdProperty, value);
        }

        public AddAreaCallback AddArea
        {
            get => (AddAreaCallback)GetValue(AddAreaProperty);
            set => SetValue(AddAreaProperty, value);
        }

        public PlaceDrainsInDrawingCallback PlaceDrainsInDrawing
        {
            get => (PlaceDrainsInDrawingCallback)GetValue(PlaceDrainsInDrawingProperty);
            set => SetValue(PlaceDrainsInDrawingProperty, value);
        }

        public PlaceDrainsInDrawingAutomaticallyCallback PlaceDrainsInDrawingAutomatically
        {
            get => (PlaceDrainsInDrawingAutomaticallyCallback)GetValue(PlaceDrainsInDrawingAutomaticallyProperty);
            set => SetValue(PlaceDrainsInDrawingAutomaticallyProperty, value);
        }

        public PlaceDrainsInDrawingOnLineCallback PlaceDrainsInDrawingOnLine
        {
            get => (PlaceDrainsInDrawingOnLineCallback)GetValue(PlaceDrainsInDrawingOnLineProperty);
            set => SetValue(PlaceDrainsInDrawingOnLineProperty, value);
        }

        public TryGetPolyLineByCadHandleCallback TryGetPolyLineByCadHandle
        {
            get => (TryGetPolyLineByCadHandleCallback)GetValue(TryGetPolyLineByCadHandleProperty);
            set => SetValue(TryGetPolyLineByCadHandleProperty, value);
        }

        public EntwässerungsflächenPlacementDialogCallback EntwässerungsflächenPlacementDialog
        {
            get
            {
                return (EntwässerungsflächenPlacementDialogCallback)this.GetValue(EntwässerungsflächenPlacementDialogProperty);
            }
            set
            {
                this.SetValue(EntwässerungsflächenPlacementDialogProperty, value);
            }
        }

        public ComponentUiData[] ComponentUiDatas
        {
            get => (ComponentUiData[])GetValue(ComponentUiDatasProperty);
            set => SetValue(ComponentUiDatasProperty, value);
        }

        public RegenwasserOptionen RegenwasserOptions
        {
            get => (RegenwasserOptionen)GetValue(RegenwasserOptionsProperty);
            set => SetValue(RegenwasserOptionsProperty, value);
        }

        #endregion
        
        #region Property changed handlers

        /// <summary>
        /// Every change handler below ends in UpdateView. For example, if the host sets
        /// FreiflächenSelection first, UpdateView finds the default Abflussbeiwert id still null.
        /// It then only refreshes the commands of the current view model, which may be null.
        /// Setting the id afterwards builds the first view model.
        /// </summary>
        private static void OnFreiflächenSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (FreiflächenManagerControl)d;
            control.UpdateView();
        }

        private static void OnDefaultAbflussbeiwertIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (FreiflächenManagerControl)d;
            control.UpdateView();
        }

        private static void OnAddRoofAreaChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (FreiflächenManagerControl)d;
            control.UpdateView();
        }

        private static void OnPlaceDrainsInDrawingChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (FreiflächenManagerControl)d;
            control.UpdateView();
        }

        private static void OnPlaceDrainsInDrawingAutomaticallyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (FreiflächenManagerControl)d;
            control.UpdateView();
        }

        private static void OnPlaceDrainsInDrawingOnLineChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (FreiflächenManagerControl)d;
            control.UpdateView();
        }

        private static void OnEntwässerungsflächenPlacementDialogCallbackChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (FreiflächenManagerControl)d;
            control.UpdateView();
        }

        private static void OnTryGetPolyLineByCadHandleCallbackChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (FreiflächenManagerControl)d;
            control.UpdateView();
        }

        #region EntwässerungsflächenPlacementDialogCallback

        /// <summary>
        /// Passed to the view model as its drain-placement callback and called with the area the
        /// user picked. The dialog works on a fresh view model each time, so it shows the current
        /// ComponentUiDatas, outline and runoff.
        /// </summary>
        public void OpenDrainPlacementDialogCallback(Entwässerungsfläche entwässerungsfläche)
        {
            var dialogViewer = new DialogViewer<DrainPlacementViewModel, DrainPlacementDialog>(
                () => new DrainPlacementDialog(),
                () => new DrainPlacementViewModel());

            // A null area ends here with no dialog and nothing placed.
            if (entwässerungsfläche is null)
            {
                return;
            }

            // Null when no RegenwasserOptions are set or the area has no size. The dialog still
            // opens in that case.
            var regenwasserAbfluss = TryGetRegenwasserAbflussGrundstück(entwässerungsfläche);

            // The null-conditional call turns an unset lookup callback into a null polyline
            // instead of an exception.
            var polyLine = TryGetPolyLineByCadHandle?.Invoke(entwässerungsfläche.Handle);

            var viewModel = new DrainPlacementViewModel(
                entwässerungsfläche.EindeutigeBezeichnung,
                regenwasserAbfluss,
                null,
                this.ComponentUiDatas,
                polyLine,
                true
                );

            // A dialog that is cancelled or closed returns false, and nothing is passed to the
            // host.
            if (dialogViewer.ShowDialog(viewModel))
            {
                switch (viewModel.DrainsPlacement)
                {
                    case DrainsPlacement.Manual:
                        // Manual and on-line placement pass on a drain count. Automatic placement
                        // passes concrete insertion points computed by the dialog view model.
                        this.PlaceDrains(viewModel.SelectedComponentId, viewModel.DrainCountForManualPlacement);
                        break;
                    case DrainsPlacement.Automatic:
                        this.PlaceDrainsAutomatically(viewModel.SelectedComponentId, viewModel.GetInsertionPoints(true));
                        break;
                    case DrainsPlacement.OnLine:
                        this.PlaceDrainsOnLine(viewModel.SelectedComponentId, viewModel.DrainCountForManualPlacement);
                        break;
                    // Any placement mode without a branch here throws, so a new DrainsPlacement
                    // value needs its own case.
                    default:
                        throw new NotImplementedException(viewModel.DrainsPlacement.ToString());
                }
            }
        }

        private static void OnRegenwasserOptionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (FreiflächenManagerControl)d;
            control.UpdateView();
        }

        /// <summary>
        /// Each wrapper forwards to the host callback of the same mode and is a no-op while that
        /// callback is unset.
        /// </summary>
        private void PlaceDrains(string symbol, int count)
        {
            this.PlaceDrainsInDrawing?.Invoke(symbol, count);
        }

        private void PlaceDrainsAutomatically(string symbol, IEnumerable<Point> insertionPoints)
        {
            this.PlaceDrainsInDrawingAutomatically?.Invoke(symbol, insertionPoints);
        }

        private void PlaceDrainsOnLine(string symbol, int count)
        {
            this.PlaceDrainsInDrawingOnLine?.Invoke(symbol, count);
        }

        /// <summary>
        /// Returns the target runoff for the area's size and runoff coefficient id, delegated to
        /// RegenwasserOptions.TryBerechneGrundstückSollAbfluss.
        /// </summary>
        private Volumenstrom? TryGetRegenwasserAbflussGrundstück(Entwässerungsfläche entwässerungsfläche)
        {
            if (this.RegenwasserOptions == null)
                return null;

            // The property pattern also matches a null area, so one check covers both a missing
            // area and a missing size.
            if (entwässerungsfläche is not { Fläche: not null })
                return null;

            return this.RegenwasserOptions.TryBerechneGrundstückSollAbfluss(entwässerungsfläche.Fläche.Value, entwässerungsfläche.AbflussBeiwertId);
        }
        #endregion

        /// <summary>
        /// Builds a new view model on each call as long as both required inputs are set. Otherwise
        /// it keeps the previous one.
        /// </summary>
        private void UpdateView()
        {
            if (this.FreiflächenSelection != null && this.DefaultFreiflächenAbflussbeiwertId != null)
            {
                // The selection is passed as a lambda, so the view model reads the current
                // FreiflächenSelection property each time. The other arguments are fixed at this
                // call.
                this.ViewModel = new FreiflächenManagerViewModel(
                    () => this.FreiflächenSelection,
                    this.DefaultFreiflächenAbflussbeiwertId,
                    this.AddArea,
                    this.OpenDrainPlacementDialogCallback,
                    this.RaiseEntwässerungsflächeRemovedEvent,
                    this.RaiseHatchEntwässerungsflächeEvent,
                    this.RegenwasserOptions,
                    IstGrundriss
                );
            }

            // Runs even when no rebuild happened, so command enablement follows the changed
            // callbacks. It is skipped while ViewModel is still null.
            ViewModel?.RaiseCanExecuteChanged();
        }
        #endregion

        /// <summary>
        /// Both events are raised only from the view model, through the Raise methods below.
        /// Without subscribers, removing or hatching an area has no effect outside this control.
        /// </summary>
        public event EntwässerungsflächeRemovedHandler? EntwässerungsflächeRemoved;
        public event EntwässerungsflächeHatchedHandler? EntwässerungsflächeHatched;

        private void RaiseEntwässerungsflächeRemovedEvent(Entwässerungsfläche fläche)
        {
            this.EntwässerungsflächeRemoved?.Invoke(fläche);
        }

        private void RaiseHatchEntwässerungsflächeEvent(bool show, bool isDachfläche)
        {
            this.EntwässerungsflächeHatched?.Invoke(show, isDachfläche);
        }

        #region INotifyPropertyChanged

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
