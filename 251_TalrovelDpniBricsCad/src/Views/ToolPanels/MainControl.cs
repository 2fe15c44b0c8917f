/*
 * Builds and runs the plug-in's main side panel: a toolbar that holds one context per trade
 * (potable water, waste water, heating) and an option strip that is shown while a drawing or
 * labelling function runs. Setting ViewModel is the single entry point: it disposes the old
 * drawing panels, builds fresh panels and contexts for the new document, rewires the messages view
 * and moves document events onto this control. Activating a trade resets the shared tool views and
 * points them at that trade's drawing functions. Calculation calls arrive through IDpniClient and
 * hop to the UI dispatcher before touching panels or the network.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Threading;
using Talrovel.Api.HeatingSurfaces;
using Talrovel.Api.Upw;
using Talrovel.Core.CadCtrl;
using Talrovel.Core.CadCtrl.Converter;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Beschriftung.Panel;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Beschriftung.Panel.Configuration;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Calculation.Ui.ControlCenter.Context;
using Talrovel.Core.Calculation.Ui.Extensions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad.Tools;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.Ui.Controls;
using Talrovel.Core.Calculation.Connector;
using Talrovel.Core.EntityModel;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Drawing.Toolviews.Extensions;
using Talrovel.Core.Drawing.Toolviews.BauteilPalette;
using Talrovel.Core.Drawing.Toolviews.RBZ;
using Talrovel.Core.Drawing.Toolviews.Plan3d;
using Talrovel.Core.EntityModel.Beschriftung.Legende.Legende;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.Etagen;
using Talrovel.Core.HaustechnikToolbar;
using Talrovel.Core.MessageView;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.OptionControls;
using Talrovel.Core.QuickFixes.CadApi;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Calculation.Document.Persistence;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Upw.CadApi;
using Talrovel.Dpni.BricsCad.BricsCadTools;
using Talrovel.Dpni.BricsCad.Controllers;
using Talrovel.Dpni.BricsCad.QuickFixes;
using Talrovel.Dpni.BricsCad.ViewModels;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;
using Teigha.Runtime;
using Bricscad.ApplicationServices;
using Bricscad.EditorInput;
using Color = System.Windows.Media.Color;
using UserControl = System.Windows.Controls.UserControl;
using MenuItem = System.Windows.Controls.MenuItem;
using Application = Bricscad.ApplicationServices.Application;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using Binding = System.Windows.Data.Binding;
using OpenFileDialog = Microsoft.Win32.OpenFileDialog;
using Telerik.Windows.Controls;
using Talrovel.Core.Beschriftung.Services;
using DelegateCommand = Talrovel.Ui.Wpf.Commands.DelegateCommand;

namespace Talrovel.Dpni.BricsCad.Views.ToolPanels {
    /// <summary>
    /// Interaktionslogik für MainControl.xaml
    /// </summary>
    public partial class MainControl : UserControl, INotifyPropertyChanged, IDpniClient
    {
        /// <summary>
        /// Windows message id for a key press; the PreTranslateMessage handler ignores every other
        /// message.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private static readonly bool OutputDebugMessages;
        private readonly BauteilPaletteToolView _bauteilPaletteToolView;
        /// <summary>
        /// UI dispatcher captured at construction, so calls arriving on another thread (as in
        /// BeforeEvaluatePipework) can run panel and network work synchronously on the UI thread.
        /// </summary>
        private readonly Dispatcher _controlDispatcher;
        private readonly MessageToolView _messageToolView;
        private readonly Plan3dToolView _plan3dToolView;
        private readonly BricsCadToolViewManager _toolViewManager;
        /// <summary>
        /// Backing field for ViewModel; null means no document is open and the whole panel is
        /// collapsed.
        /// </summary>
        private DocumentViewModel _viewModel;
        /// <summary>
        /// Cached so the three trade contexts share one zoom options control and therefore one
        /// SelectedZoomMode.
        /// </summary>
        private ZoomOptionsControl _zoomOptionsControl;
        /// <summary>
        /// Starting zoom mode until the user picks another in the zoom options control.
        /// </summary>
        private ZoomMode _selectedZoomMode = ZoomMode.ZoomAndCenter;

        /// <summary>
        /// Last constructed instance; the static ActiveDocumentViewModel reads through it, so it
        /// must be set before any handler that uses that property runs.
        /// </summary>
        private static MainControl _mainControlSingleton;

        public MainControl() {
            // Set first so static access works even while the rest of construction is still
            // running.
            _mainControlSingleton = this;
            _controlDispatcher = System.Windows.Application.Current.Dispatcher;

            // The theme and palette are set before InitializeComponent so the Telerik controls
            // created from XAML pick them up.
            StyleManager.ApplicationTheme = new Windows11Theme();

            var systemAccentColor = Color.FromRgb(131, 131, 131);
            
            // Telerik Accent and Selection Color
            Windows11Palette.Palette.AccentColor = systemAccentColor;
            Windows11Palette.Palette.AccentSelectedColor = systemAccentColor;
            Windows11Palette.Palette.AccentMouseOverColor = Color.FromRgb(192, 0, 134);
            Windows11Palette.Palette.SelectedColor = Color.FromRgb(204, 232, 255);
            Windows11Palette.Palette.SubtleColor = Color.FromRgb(229, 243, 255);
            Windows11Palette.Palette.SubtleSecondaryColor = Color.FromRgb(229, 243, 255);
            Windows11Palette.Palette.SecondaryForegroundColor = Colors.Black;

            InitializeComponent();

            // Pressure-pipe and vacuum layers are switched off globally when the view model does
            // not allow their calculation; DisableLayers is only called when at least one layer
            // was collected.
            var layersNotAvailableForCalculation = new List<TalrovelLayerId>();
            if (!DocumentViewModel.AllowPressurePipeCalculation) {
                layersNotAvailableForCalculation.Add(TalrovelLayerId.RWDR);
                layersNotAvailableForCalculation.Add(TalrovelLayerId.NEDR);
            }
            if (!DocumentViewModel.AllowVacuumCalculation) {
                layersNotAvailableForCalculation.Add(TalrovelLayerId.VAC);
            }
            if (layersNotAvailableForCalculation.Any()) {
                LogicalLayers.Instance.DisableLayers(layersNotAvailableForCalculation);
            }

            // Must run before any tool view or panel is built.
            LoadRequiredAssemblies();
            _toolViewManager = new BricsCadToolViewManager();

            ((CompositeSolutionFactory) GlobalSolutionFactory.Instance).AddFactory(new CadApiSolutionFactory());

            // Hooks every message BricsCAD pre-translates; only the Escape key-down is acted on.
            Application.PreTranslateMessage += BricscadApplicationServices_PreTranslateMessage;

            // The selection control binds to RbzToolView, which is still null here; the
            // PropertyChanged raised after assigning it below lets that binding pick up the real
            // tool view.
            var raumbuchSelectionControl = CreateRaumbuchSelectionControl();
            this.RbzToolView = new RbzToolView(BricsCadDpniControls.RoomBasedDrawing, true, raumbuchSelectionControl);
            this._toolViewManager.RegisterContainer(this.RbzToolView);
            this.OnPropertyChanged(nameof(this.RbzToolView));

            // Each tool view is registered with the manager once for the lifetime of the control;
            // later document or trade changes only reset and rewire them.
            this._plan3dToolView = new Plan3dToolView(BricsCadDpniControls.Plan3dView);
            this._toolViewManager.RegisterContainer(this._plan3dToolView);

            this._bauteilPaletteToolView = new BauteilPaletteToolView(BricsCadDpniControls.BauteilPalette);
            this._toolViewManager.RegisterContainer(this._bauteilPaletteToolView);

            this._messageToolView = new MessageToolView();
            // The messages tool view is registered with an extra true flag, unlike the other tool
            // views.
            this._toolViewManager.RegisterContainer(this._messageToolView, true);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the view model of the last constructed MainControl; fails if no instance exists
        /// yet.
        /// </summary>
        public static DocumentViewModel ActiveDocumentViewModel => _mainControlSingleton.ViewModel;

        /// <summary>
        /// Null when no document is loaded; bound by the Raumbuch selection control.
        /// </summary>
        public ICalculationDocument ActiveDocument => this.ViewModel?.CalculationDocument;

        public bool IsRaumbuchSupported => true;

        /// <summary>
        /// Bound by the root grid in the XAML; OnChangedViewModel raises its change whenever
        /// ViewModel is replaced.
        /// </summary>
        public Visibility MainControlVisibility {
            get {
                return this.ViewModel != null
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
        }

        public RbzToolView RbzToolView { get; }

        /// <summary>
        /// Written by the zoom options control through a OneWayToSource binding and read by
        /// OnShowHandles; notifies only on a real change.
        /// </summary>
        public ZoomMode SelectedZoomMode {
            get => this._selectedZoomMode;
            set {
                if (this._selectedZoomMode == value)
                {
                    return;
                }

                this._selectedZoomMode = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Swaps the active document: handlers are removed from the old model, the toolbar and
        /// messages are rebuilt for the new one, DataContext is set, and handlers are added to the
        /// new model last. The toolbar must be rebuilt before OnChangedViewModel, because
        /// UpdateGraphicTypeOfBauteilLibrary looks up the new trade panels. Assigning the same
        /// instance does nothing.
        /// </summary>
        public DocumentViewModel ViewModel {
            get { return _viewModel; }
            set {
                if (_viewModel == value) return;
                var oldViewModel = _viewModel;
                if (oldViewModel != null) {
                    oldViewModel.ZoomHandles -= this.OnShowHandles;
                    oldViewModel.DrawingInfo.DrawingTypeChanged -= this.DrawingInfo_DrawingTypeChanged;
                    oldViewModel.SpecialDrawingObjectChanged -= this.NewModelSpecialDrawingObjectChanged;
                    oldViewModel.CadSelectionChanged -= this.NewModel_CadSelectionChanged;
                    oldViewModel.DrawingTypeChanged -= this.RefreshDrawingType;
                    oldViewModel.TradeChanged -= this.NewModel_TradeChanged;
                }

                _viewModel = value;

                this.OnChangingViewModel(value);

                this.DataContext = value;

                this.OnChangedViewModel();

                if (value != null) {
                    // The variable is reused to hold the new model; from here on it refers to
                    // value, not the previous model.
                    oldViewModel = value;
                    oldViewModel.ZoomHandles += this.OnShowHandles;
                    oldViewModel.DrawingInfo.DrawingTypeChanged += this.DrawingInfo_DrawingTypeChanged;
                    oldViewModel.SpecialDrawingObjectChanged += this.NewModelSpecialDrawingObjectChanged;
                    oldViewModel.CadSelectionChanged += this.NewModel_CadSelectionChanged;
                    oldViewModel.DrawingTypeChanged += this.RefreshDrawingType;
                    oldViewModel.TradeChanged += this.NewModel_TradeChanged;
                }
            }
        }

        /// <summary>
        /// Asks the editor for a window selection with the two prompts and returns the picked
        /// handles as strings; an empty pick gives an empty array.
        /// </summary>
        public string[] AreaSelectionStarted(string message1, string message2) {
            var selectedHandles = ViewModel.Editor.UserActions.GetUserWindowSelection(message1, message2, false);
            return selectedHandles.Select(h => h.ToString()).ToArray();
        }

        /// <summary>
        /// Called by the calculation before it evaluates a trade. Drawing functions are fetched on
        /// the UI thread; validation and conversion of the drawing into a network document then run
        /// on the calling thread. Only if validation returns Success is the network, its floor
        /// planes and, for heating, its heating surfaces pushed back on the UI thread; otherwise
        /// false is returned and the network is left as it was.
        /// </summary>
        public bool BeforeEvaluatePipework(IDpniTradeItem dpniTradeItem) {
            IDrawingFunctions drawingFunctions = null;

            // Dispatcher.Invoke blocks until the lambda has finished, so drawingFunctions is set
            // before it is used below.
            this._controlDispatcher.Invoke(() =>
            {
                drawingFunctions = GetDrawingFunctionsUsingUiThread(dpniTradeItem);
            });

            var validateFunction = new ValidatePipeworkFunction(drawingFunctions.Editor, drawingFunctions.BuildingData,
                                                                drawingFunctions.MessageCollection, drawingFunctions.Gewerk,
                                                                drawingFunctions.CadConfiguration);
            var cadDrawing = drawingFunctions.Editor.Drawing;
            var gewerkId = drawingFunctions.Gewerk;
            if (validateFunction.Execute() != DrawingFunctionReturnValue.Success) return false;

            var curUpwDocument = Drawing2UpwDocumentConverter.ToUpwDocument(cadDrawing, gewerkId);

            this._controlDispatcher.Invoke(() =>
            {
                UpdateNetworkUsingUiThread(curUpwDocument, dpniTradeItem.Dpni, cadDrawing);
            });
            return true;
        }

        public void ComponentsHighlighted(IReadOnlyDictionary<string, HighlightType> highlightedComponents) {
        }

        /// <summary>
        /// Casts the context's panel to the concrete DrawingPanel that InitHaustechnikToolbar
        /// always creates.
        /// </summary>
        public DrawingPanel GetDrawingPanel(Trade trade) {
            return (DrawingPanel) this.GetDpniContext(trade).DrawingPanel;
        }

        /// <summary>
        /// The view model may be absent, but the 3D plan tool view is always told about the new
        /// perspective.
        /// </summary>
        public void PerspectiveChanged(PerspectiveType perspectiveType) {
            this.ViewModel?.OnPerspectiveChanged(perspectiveType);
            this._plan3dToolView.OnPerspectiveChanged(perspectiveType);
        }

        public bool PrintMaterial() {
            return false;
        }

        /// <summary>
        /// Returns an empty array when the user picks nothing, otherwise one handle as a string.
        /// </summary>
        public string[] SelectionStarted(string message) {
            var selectedHandle = this.ViewModel.Editor.UserActions.StartSingleSelection(message);
            if (selectedHandle == null) return Array.Empty<string>();
            return new []{ selectedHandle.ToString() };
        }

        public bool ShowMaterialEditor() {
            return false;
        }

        /// <summary>
        /// Turns the drawing's floor entities into calculation planes sorted by height. Each
        /// floor's height is looked up by its FloorNr in the result of GetFussbodenOberkantenHöhen.
        /// For example, floors with FloorNr 1 at 3.0 and FloorNr 0 at 0.0 give planes in the order
        /// 0.0, then 3.0. The sort runs each time the result is enumerated; the floor list itself
        /// is read once here.
        /// </summary>
        private static IEnumerable<Plane> ToPlanes(IDrawing drawing)
        {
            var etagen = drawing.GetEntityRepository().GetEntities<EtagenEntity>().Select(e => e.ToEtage()).ToArray();
            var etagenHöhen = EtagenHöhenErmittlungsService.GetFussbodenOberkantenHöhen(etagen);

            return etagen
                   .Select(etage => new Plane(etage.Bezeichnung, etagenHöhen[etage.FloorNr]))
                   .OrderBy(p => p.Height);
        }

        /// <summary>
        /// Stores the requested perspective on the trade's context; the context applies it.
        /// </summary>
        private void ActivatePerspective(IDpniTradeItem tradeItem, PerspectiveType perspectiveType) {
            GetDpniContext(tradeItem.Trade).PerspectiveToActivate = perspectiveType;
        }

        /// <summary>
        /// Escape clears the component selection of the current perspective by replacing it with an
        /// empty set. The message is not marked as handled, so BricsCAD still receives the key.
        /// </summary>
        private void BricscadApplicationServices_PreTranslateMessage(object sender, PreTranslateMessageEventArgs e) {
            if (e.Message.message != WM_KEYDOWN) {
                return;
            }

            if (e.Message.wParam.ToInt32() == 27) { // Escape key
                ActiveDocumentViewModel?.DpniUi?.GetSelectionObject(ActiveDocumentViewModel.PerspectiveController.SelectedPerspectiveType)
                                       .SelectComponents(Enumerable.Empty<string>(), DpniSelectionMode.Component, false);
                return;
            }
        }

        /// <summary>
        /// Builds one trade's drawing panel from the view model's drawing functions for that trade.
        /// The before and after hooks show the option strip while a drawing function runs.
        /// </summary>
        private DrawingPanel CreateDrawingPanel(GewerkId gewerkId, DocumentViewModel documentViewModel, Trade trade) {
            var drawingPanel = new DrawingPanel {
                ConfigurationPath = TalrovelInstallationInfo.GetConfigPath(),
                DrawingFunctions = documentViewModel.GetDrawingFunctions(trade),
                ActiveGewerk = gewerkId,
                ToolViewManager = this._toolViewManager
            };
            
            drawingPanel.BeforeDrawingFunctionExecuted += this.DrawingPanel_BeforeDrawingFunctionExecuted;
            drawingPanel.AfterDrawingFunctionExecuted += this.DrawingPanel_AfterDrawingFunctionExecuted;

            return drawingPanel;
        }

        /// <summary>
        /// The labelling panel gets the trade's labelling functions, its Dpni and the project-wide
        /// LabelingConfiguration, created in the project data store if it is not there yet. It
        /// shares the option-strip hooks with the drawing panels.
        /// </summary>
        private LabellingPanel CreateLabellingPanel(DocumentViewModel viewModel, Trade trade)
        {
            var gewerkId = trade.ConvertToGewerkId();
            var dpni = viewModel.CalculationDocument.GetDpni(trade);
            var labelingFunctions = viewModel.LabelingFunctions[trade];

            var labellingPanel = new LabellingPanel(labelingFunctions, dpni, (LabelingTradeId) gewerkId, labelingFunctions.TemplatesData,
                                                    labelingFunctions.HydraulicLabelingParams, viewModel.CalculationDocument.ProjectDataStore.GetOrCreateItem<LabelingConfiguration>());

            labellingPanel.BeforeDrawingFunctionExecuted += this.DrawingPanel_BeforeDrawingFunctionExecuted;
            labellingPanel.AfterDrawingFunctionExecuted += this.DrawingPanel_AfterDrawingFunctionExecuted;

            return labellingPanel;
        }

        /// <summary>
        /// DataContext is this control, so the bindings below resolve against its properties. The
        /// visibility binding follows IsRaumbuchSupported, which always returns true, so the
        /// control is always visible.
        /// </summary>
        private RaumbuchSelectionControl CreateRaumbuchSelectionControl() {

            var control = new RaumbuchSelectionControl {
                DataContext = this
            };

            control.SetBinding(VisibilityProperty, new Binding(nameof(this.IsRaumbuchSupported))
            {
                Mode = BindingMode.OneWay,
                Converter = new BooleanToCollapsedVisibilityConverter()
            });

            control.SetBinding(RaumbuchSelectionControl.ActiveDocumentProperty, new Binding(nameof(this.ActiveDocument)));
            control.SetBinding(RaumbuchSelectionControl.RbzToolViewProperty, new Binding(nameof(this.RbzToolView)));

            return control;
        }

        /// <summary>
        /// Returns the cached control after the first call, so every trade context gets the same
        /// instance.
        /// </summary>
        private ZoomOptionsControl CreateZoomOptionsControl()
        {
            if (this._zoomOptionsControl != null) {
                return this._zoomOptionsControl;
            }

            var control = new ZoomOptionsControl {
                DataContext = this
            };

            // OneWayToSource: the user's choice in the control flows into SelectedZoomMode, while
            // the control does not read it back.
            control.SetBinding(ZoomOptionsControl.SelectedZoomModeProperty, new Binding(nameof(SelectedZoomMode))
            {
                Mode = BindingMode.OneWayToSource
            });

            this._zoomOptionsControl = control;
            return control;
        }

        private void DrawingInfo_DrawingTypeChanged(object sender, EventArgs e)
        {
            this.UpdateGraphicTypeOfBauteilLibrary();
        }

        /// <summary>
        /// Hides the option strip and drops its reference to the finished function.
        /// </summary>
        private void DrawingPanel_AfterDrawingFunctionExecuted(object sender, IDrawingFunction e) {
            this.CommandOptionControl.Visibility = Visibility.Collapsed;
            this.CommandOptionControl.DrawingFunction = null;
        }

        /// <summary>
        /// Hands the running function to the option strip before making it visible.
        /// </summary>
        private void DrawingPanel_BeforeDrawingFunctionExecuted(object sender, IDrawingFunction e) {
            this.CommandOptionControl.DrawingFunction = e;
            this.CommandOptionControl.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Maps a trade to its context in the toolbar's current Trades list; returns null if that
        /// list has no such context and throws for any other trade.
        /// </summary>
        private DpniContext GetDpniContext(Trade trade) {
            switch (trade) {
                case Trade.PotableWater: {
                    return this.HaustechnikToolbar.Trades.OfType<PotableWaterContext>().FirstOrDefault();
                }

                case Trade.Heating: {
                    return this.HaustechnikToolbar.Trades.OfType<HeatingContext>().FirstOrDefault();
                }

                case Trade.WasteWater: {
                    return this.HaustechnikToolbar.Trades.OfType<WasteWaterContext>().FirstOrDefault();
                }

                default: throw new ArgumentOutOfRangeException(nameof(trade));
            }
        }

        /// <summary>
        /// Must be called on the UI thread because it reads the toolbar's contexts.
        /// </summary>
        private IDrawingFunctions GetDrawingFunctionsUsingUiThread(IDpniTradeItem dpniTradeItem) {
            return GetDrawingPanel(dpniTradeItem.Trade).DrawingFunctions;
        }

        /// <summary>
        /// Wires a new drawing panel to the document. The room-based drawing command can run only
        /// when a perspective controller exists and RbzToolView accepts the current perspective,
        /// the panel's trade and the drawing info. Without a BricsCAD document the panel gets no
        /// editor and the pick-add and perspective hooks are not set.
        /// </summary>
        private void InitDrawingPanel(DrawingPanel drawingPanel, DocumentViewModel newModel, GewerkId gewerkId)
        {
            drawingPanel.RbzConfigurationRepository = newModel?.RbzConfigurationRepository;
            drawingPanel.ShowRoomBasedDrawingViewCommand = new DelegateCommand(() => this._toolViewManager.ShowControl(BricsCadDpniControls.RoomBasedDrawing),
                                                                               () => this.ViewModel?.PerspectiveController != null
                                                                                   && RbzToolView.IsControlValid(this.ViewModel.PerspectiveController.SelectedPerspectiveType,
                                                                                                                 drawingPanel.ActiveGewerk, this.ViewModel.Dpni,
                                                                                                                 this.ViewModel.DrawingInfo));

            if (newModel?.BricsCadDocument != null) {
                drawingPanel.Editor = newModel.Editor;
                newModel.IsPickAddActiveFunc = this.IsPickAddActive;
                // SelectedTrade is read each time the activator runs, so the perspective goes to
                // whichever trade is selected at that moment.
                newModel.PerspectiveController.PerspectiveActivator =
                    p => this.ActivatePerspective(newModel.SelectedTrade, p);
            }
            else {
                drawingPanel.Editor = null;
            }
        }

        /// <summary>
        /// Rebuilds the three trade contexts for a new document after disposing the old panels.
        /// With no document the shared tool views are only reset. Each context gets its own drawing
        /// and labelling panels, the shared zoom options control, and activation handlers carrying
        /// its own trade id.
        /// </summary>
        private void InitHaustechnikToolbar(DocumentViewModel newModel)
        {
            // Runs before Trades is replaced, so it still sees and disposes the previous
            // document's panels.
            this.DisposeDrawingPanels();
            if (newModel == null) {
                this.RbzToolView.Reset();
                this._plan3dToolView.Reset();
                this._bauteilPaletteToolView.Reset();
                return;
            }

            // Trade remembered in the document's UI settings; null leaves the toolbar selection
            // untouched.
            var tradeToActivate = newModel.CalculationDocument.UiSettings?.SelectedTrade;

            var drawingPanel = this.CreateDrawingPanel(GewerkId.TW, newModel, Trade.PotableWater);
            var pwContext = new PotableWaterContext(newModel.CalculationDocument, drawingPanel,
                                                       this._toolViewManager, this,
                                                       this.CreateLabellingPanel(newModel, Trade.PotableWater),
                                                       this.CreateZoomOptionsControl());

            pwContext.Activate += (_, _) => this.OnTradeActivation(pwContext, newModel, GewerkId.TW);
            pwContext.DeActivate += (_, _) => this.OnTradeDeactivation(pwContext);

            this.InitDrawingPanel(drawingPanel, newModel, GewerkId.TW);

            drawingPanel = this.CreateDrawingPanel(GewerkId.AW, newModel, Trade.WasteWater);
            var wwContext = new WasteWaterContext(newModel.CalculationDocument, drawingPanel,
                                                     this._toolViewManager, this,
                                                     this.CreateLabellingPanel(newModel, Trade.WasteWater),
                                                     this.CreateZoomOptionsControl());

            wwContext.Activate += (_, _) => this.OnTradeActivation(wwContext, newModel, GewerkId.AW);
            wwContext.DeActivate += (_, _) => this.OnTradeDeactivation(wwContext);

            this.InitDrawingPanel(drawingPanel, newModel, GewerkId.AW);

            drawingPanel = this.CreateDrawingPanel(GewerkId.HZ, newModel, Trade.Heating);
            var htContext = new HeatingContext(newModel.CalculationDocument, drawingPanel,
                                                  this._toolViewManager, this,
                                                  this.CreateLabellingPanel(newModel, Trade.Heating),
                                                  this.CreateZoomOptionsControl());

            htContext.Activate += (_, _) => this.OnTradeActivation(htContext, newModel, GewerkId.HZ);
            htContext.DeActivate += (_, _) => this.OnTradeDeactivation(htContext);

            this.InitDrawingPanel(drawingPanel, newModel, GewerkId.HZ);

            var trades = new List<DpniContext> {
                pwContext,
                wwContext,
                htContext
            };

            if (tradeToActivate != null) {
                // Cleared first so the toolbar sees a selection change even if the old selection
                // is replaced by an equal one; set before Trades is assigned.
                this.HaustechnikToolbar.SelectedContext = null;
                this.HaustechnikToolbar.SelectedContext =
                    trades.FirstOrDefault(c => c.Trade.Trade == tradeToActivate);
            }

            this.HaustechnikToolbar.Trades = trades.ToArray();
        }

        /// <summary>
        /// Trades is null before the first document, so an empty list stands in; contexts without a
        /// concrete DrawingPanel are skipped.
        /// </summary>
        private void DisposeDrawingPanels()
        {
            foreach (var context in this.HaustechnikToolbar.Trades ?? Array.Empty<Talrovel.Core.HaustechnikToolbar.Context>()) {
                if (context is not DpniContext dpniContext) {
                    continue;
                }

                if (dpniContext.DrawingPanel is not DrawingPanel drawingPanel) {
                    continue;
                }

                drawingPanel.Dispose();
            }
        }

        /// <summary>
        /// Builds a quick-fix composition from whatever is available: the CAD factory needs both an
        /// editor and drawing functions, the trade factory needs a trade UI. With neither, the
        /// composition is empty.
        /// </summary>
        private QuickFixFactoryComposition CreateQuickFixFactory(ICadEditor cadEditor, IDrawingFunctions drawingFunctions,
                                                                 IDpniUi dpniUi,
                                                                 IComponentSelectionService componentSelectionService,
                                                                 IPerspectiveSelectionService perspectiveSelectionService) {
            var factoryComposition = new QuickFixFactoryComposition();
            if (cadEditor != null && drawingFunctions != null) {
                factoryComposition.AddFactory(new CadApiQuickFixFactory(cadEditor, componentSelectionService, perspectiveSelectionService, () => drawingFunctions));
            }
            if (dpniUi != null) {
                factoryComposition.AddFactory(dpniUi.CreateIQuickFixFactory());
            }
            return factoryComposition;
        }

        /// <summary>
        /// Rebuilds the messages tool view for the document, combining the drawing-function
        /// messages with the selected trade's calculation messages. Called on every document change
        /// and every trade change; does nothing without a document.
        /// </summary>
        private void InitMessages(DocumentViewModel documentViewModel)
        {
            if (documentViewModel == null) return;

            var composition = CreateQuickFixFactory(documentViewModel.Editor, documentViewModel.DrawingFunctions,
                                                    documentViewModel.SelectedTrade?.DpniUi,
                                                    new ComponentAndPerspectiveSelectionService(documentViewModel),
                                                    new ComponentAndPerspectiveSelectionService(documentViewModel));
            this._messageToolView.InitMessages(composition, documentViewModel.DrawingFunctions?.MessageCollection,
                                               documentViewModel.SelectedTrade?.Dpni.Messages);
        }

        /// <summary>
        /// Reads the first trade context in toolbar order, which InitHaustechnikToolbar makes the
        /// potable water one; false when there is none.
        /// </summary>
        private bool IsPickAddActive() {
            var dpniContext =
                this.HaustechnikToolbar.Trades.OfType<DpniContext>().FirstOrDefault();

            return dpniContext?.IsPickAddActive ?? false;
        }

        /// <summary>
        /// Creates and discards one instance of each type, which forces their assemblies to be
        /// loaded.
        /// </summary>
        private void LoadRequiredAssemblies() {
            // ReSharper disable once UnusedVariable
            var hfn = new HeizflaechenNummer();
            // ReSharper disable once UnusedVariable
            var legende = new LegendeEntity();
            // ReSharper disable once UnusedVariable
            var blttEntity = new BeschriftungsEntity();
        }

        /// <summary>
        /// The room tool view follows the CAD selection (the site-plan drainage areas of another
        /// version are 104's wastewater tool view here).
        /// </summary>
        private void NewModel_CadSelectionChanged(object sender, EventArgs e) {
            this.RbzToolView.OnCadSelectionChanged();
        }

        /// <summary>
        /// Uses the static active view model rather than the sender to rebuild messages for the new
        /// trade.
        /// </summary>
        private void NewModel_TradeChanged(object sender, IDpniTradeItem e) {
            this.InitMessages(ActiveDocumentViewModel);
        }

        /// <summary>
        /// After a change to a room or area object, the room list is refreshed, the selected trade
        /// is asked to re-evaluate the project. The sender
        /// must be a DocumentViewModel.
        /// </summary>
        private void NewModelSpecialDrawingObjectChanged(object sender, EventArgs e) {
            this.RbzToolView.UpdateAvailableRooms();
            ((DocumentViewModel) sender).SelectedTrade?.Dpni.RequestProjectEvaluation();
        }

        /// <summary>
        /// Raised after DataContext is set so bindings see the new document; also syncs the
        /// component library's graphic type with the new drawing type.
        /// </summary>
        private void OnChangedViewModel() {
            this.OnPropertyChanged(nameof(this.ActiveDocument));
            this.OnPropertyChanged(nameof(this.MainControlVisibility));
            this.OnPropertyChanged(nameof(this.ViewModel));

            this.UpdateGraphicTypeOfBauteilLibrary();
        }

        /// <summary>
        /// Runs before DataContext changes: panels and messages for the new model are ready when
        /// the bindings update.
        /// </summary>
        private void OnChangingViewModel(DocumentViewModel newModel) {
            this.InitHaustechnikToolbar(newModel);
            this.InitMessages(newModel);
        }

        /// <summary>
        /// Called when a trade context becomes active. All shared tool views are reset first, then
        /// rewired to the trade's drawing functions. Perspective and drawing type are passed as
        /// getters so they are read when needed. The drawing is then prepared, the active layer is
        /// re-applied and both panels are activated. Finally the messages view opens if the trade
        /// already has errors.
        /// </summary>
        private void OnTradeActivation(DpniContext dpniContext, DocumentViewModel documentViewModel,
                                       GewerkId gewerkId) {
            this.RbzToolView.Reset();
            this._plan3dToolView.Reset();
            this._bauteilPaletteToolView.Reset();

            var tradeItem = dpniContext.Trade;
            if (documentViewModel != null && tradeItem != null) {
                var drawingPanel = this.GetDrawingPanel(tradeItem.Trade);
                drawingPanel.DrawingFunctions.Gewerk = gewerkId;
                documentViewModel.OnTradeChanged(tradeItem);

                this.RbzToolView.OnTradeChanged(tradeItem, drawingPanel.DrawingFunctions,
                                                () => documentViewModel.PerspectiveController.SelectedPerspectiveType);
                _plan3dToolView.OnTradeChanged(documentViewModel.Dpni, documentViewModel.DpniUi,
                                               documentViewModel.CalculationDocument,
                                               () => documentViewModel.PerspectiveController.SelectedPerspectiveType,
                                               () => documentViewModel.DrawingInfo.DrawingType,
                                               documentViewModel.InvokeZoomHandles);
                this._bauteilPaletteToolView.OnTradeChanged(tradeItem, drawingPanel.DrawingFunctions,
                                                            () => documentViewModel.PerspectiveController.SelectedPerspectiveType,
                                                            TalrovelInstallationInfo.GetConfigPath());

                documentViewModel.ShowMessagesToolView = this.ShowMessagesToolView;

                drawingPanel.DrawingFunctions.PrepareDrawing();
                drawingPanel.TrySetActiveLayer(drawingPanel.ActiveLayer.CadLayerID);
                ((LabellingPanel) dpniContext.LabellingPanel).OnPanelActivation();
                drawingPanel.OnPanelActivation();

                this.OnErrorsShowMessagesView(tradeItem.Dpni.Messages);
            }
        }

        /// <summary>
        /// Only the drawing panel is deactivated; the labelling panel gets no matching call here.
        /// </summary>
        private void OnTradeDeactivation(DpniContext dpniContext)
        {
            ((DrawingPanel) dpniContext.DrawingPanel).OnPanelDeactivation();
        }

        /// <summary>
        /// Compares levels as integers, so any message at MessageType.Error or above opens the
        /// messages view, but only if the tool view manager reports it as available.
        /// </summary>
        private void OnErrorsShowMessagesView(IEnumerable<IMessage> messages)
        {
            if (messages.Any(m => (int) m.Level >= (int) MessageLevel.Error)
                && this._toolViewManager.IsControlAvailable(DpniBaseControls.MessageView)) {
                this._toolViewManager.ShowControl(DpniBaseControls.MessageView);
            }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null) {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Zooms the BricsCAD editor to the handles raised by the view model, following the user's
        /// zoom mode; any mode other than Center or Window does nothing. The view model can turn
        /// this off with IsZoomHandlesOfMainControlDisabled.
        /// </summary>
        private void OnShowHandles(object sender, IEnumerable<string> handles) {
            if (ActiveDocumentViewModel.IsZoomHandlesOfMainControlDisabled)
            {
                return;
            }

            var editor = ActiveDocumentViewModel.BricsCadDocument.Editor;
            switch (this.SelectedZoomMode)
            {
                case ZoomMode.Center:
                    editor.CenterHandles(handles);
                    break;
                case ZoomMode.ZoomAndCenter:
                    editor.ZoomWindowToHandles(handles);
                    break;
            }
        }

        /// <summary>
        /// Every trade's drawing panel is refreshed, not only the active one.
        /// </summary>
        private void RefreshDrawingType(object sender, EventArgs e) {
            foreach (var drawingPanel in
                this.HaustechnikToolbar.Trades.OfType<DpniContext>().Select(c => (DrawingPanel) c.DrawingPanel)) {
                drawingPanel.RefreshDrawingType();
            }
        }

        private void ShowMessagesToolView() {
            this._toolViewManager.ShowControl(DpniBaseControls.MessageView);
        }

        /// <summary>
        /// Sets the active panel's component library graphic type to the drawing type's name;
        /// skipped when no trade is selected or the panel has no library view model.
        /// </summary>
        private void UpdateGraphicTypeOfBauteilLibrary()
        {
            if (this.ViewModel?.SelectedTrade is not { } tradeItem) {
                return;
            }
            var drawingPanel = this.GetDrawingPanel(this.ViewModel.SelectedTrade.Trade);

            if (drawingPanel.BauteilLibraryViewModel is null) {
                return;
            }

            drawingPanel.BauteilLibraryViewModel.GraphicType = this.ViewModel.DrawingInfo.DrawingType.ToString();
        }
        
        /// <summary>
        /// Must run on the UI thread. Sets the Dpni's network, replaces the document's floor
        /// planes, and imports heating surfaces only when the Dpni implements
        /// IHeatingSurfacesClient.
        /// </summary>
        private void UpdateNetworkUsingUiThread(UpwDocument curUpwDocument, IDpni dpni, IDrawing drawing) {
            dpni.SetNetwork(curUpwDocument);
            this.ActiveDocument.Planes = ToPlanes(drawing);
            if (dpni is IHeatingSurfacesClient heatingSurfacesClient)
            {
                var heatingSurfaces = Drawing2HeatingSurfaces.ExtractHeatingSurfaces(drawing);
                heatingSurfacesClient.ImportHeatingSurfacesData(heatingSurfaces);
            }
        }


    }
}
