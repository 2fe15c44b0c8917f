/*
 * A WPF tool view, shown in several perspectives, that connects the trade toolbar to whichever
 * document context is active. When the active DWG document or the DataContext changes, the old
 * context's subscriptions and drawing panels are released, and four new trade contexts are built:
 * three Dpni trades, each with its own drawing and labelling panel, plus a heating load context.
 * The PICKADD flag of the CAD view model and each trade context's IsPickAddActive are kept in sync
 * in both directions. CAD and selection changes are forwarded to the room-based, drainage-area and
 * 3D tool views. The list of room book files and the message view's sources are rebuilt as the
 * project, documents or selected trade change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Talrovel.Api.Upw.Dpni.Contracts;
using Talrovel.Core.CadCtrl;
using Talrovel.Common.Installation;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.Services.Contracts.Logging;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.UI.ViewModels;
using Talrovel.Core.Beschriftung.Panel;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Beschriftung.Services.Contracts.TemplateData;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.Ui.Controls;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Contracts.EventArgs;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Calculation.Ui.ControlCenter.Context;
using Talrovel.Core.Calculation.Ui.Controls;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Drawing.Toolviews.BauteilPalette;
using Talrovel.Core.Drawing.Toolviews.Dachflächen;
using Talrovel.Core.Drawing.Toolviews.Extensions;
using Talrovel.Core.Drawing.Toolviews.Plan3d;
using Talrovel.Core.Drawing.Toolviews.RBZ;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.HaustechnikToolbar;
using Talrovel.Core.MessageView;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction;
using Talrovel.Core.Pipework.Drawing.Ui.DrawingsFunction.OptionControls;
using Talrovel.Core.ProjectAndApplicationData.UI.Extensions;
using Talrovel.Core.ProjectAndApplicationData.UI.MaterialConfigurations;
using Talrovel.Messages.Contracts;
using Talrovel.Raumbuch.Infrastructure.Persistence;
using Talrovel.Studio.CadApi.PelneFen;
using Talrovel.Studio.CadApi.PelneFen.ViewModels;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Events;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Services;
using Talrovel.Studio.UI.WPF.DocumentHandling;
using Talrovel.Studio.UI.WPF.Services;
using Talrovel.Studio.UI.WPF.Views;
using Talrovel.Studio.Heizlast;
using Talrovel.Studio.Heizlast.Ui.SymbolLibrary;
using Talrovel.Studio.HaustechnikToolbar.Services;
using Talrovel.Studio.HaustechnikToolbar.Trades;
using Talrovel.Studio.Dpni;
using Talrovel.Studio.Dpni.Contexts;
using Talrovel.Studio.Dpni.Extensions;
using Talrovel.Studio.Dpni.DrawingFunctions;
using Talrovel.Studio.Dpni.Perspectives;
using Talrovel.Studio.Dpni.ToolViews;
using Talrovel.Studio.Raumbuch.Views.RaumbuchSelection;
using Talrovel.Ui.Wpf.Converters;
using Talrovel.Ui.Wpf.ViewModels;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.HaustechnikToolbar
{
    /// <summary>
    ///     Interaction logic for StudioHaustechnikToolbar.xaml
    /// </summary>
    [ToolViewBehavior(PerspectiveId = "HeizlastZeichnenPerspective", AutoShow = true, IsActiveByDefault = true)]
    [ToolViewBehavior(PerspectiveId = "DokumentierenPerspective", AutoShow = true, IsActiveByDefault = true)]
    [ToolViewBehavior(PerspectiveId = "DpniDrawPerspective", AutoShow = true, IsActiveByDefault = true)]
    [ToolViewBehavior(PerspectiveId = "DpniEditPerspective", AutoShow = true, IsActiveByDefault = true)]
    [ToolViewBehavior(PerspectiveId = "DpniCalculatePerspective", AutoShow = true, IsActiveByDefault = true)]
    [ToolViewBehavior(PerspectiveId = "DpniAnalysePerspective", AutoShow = true, IsActiveByDefault = true)]
    [ToolViewBehavior(PerspectiveId = "DpniSimulatePerspective", AutoShow = true, IsActiveByDefault = true)]
    [ToolViewBehavior(PerspectiveId = "DpniDocumentPerspective", AutoShow = true, IsActiveByDefault = true)]
    [ToolViewBehavior(PerspectiveId = "DpniLabelPerspective", AutoShow = true, IsActiveByDefault = true)]
    public partial class StudioHaustechnikToolbar : ToolView
    {
        /// <summary>
        /// CAD layer id whose drawing object changes make the room-based drawing view reload its
        /// rooms and ask the selected trade for a project evaluation.
        /// </summary>
        private const string RbzRoomLayer = "DEND_RAUM";
        private readonly BauteilPaletteToolView _bauteilPaletteToolView;
        private readonly ICommandInterpreter _commandInterpreter;
        private readonly GrundrissEntwässerungsflächenToolView _grundrissEntwässerungsflächenToolView;
        /// <summary>
        /// Set once in the constructor from the license check. It decides whether
        /// UpdateAvailableRaumbücher lists any files, and together with IsValid it drives the
        /// selection control's visibility.
        /// </summary>
        private readonly bool _isRaumbuchSupported;
        /// <summary>
        /// Set from the license before RbzToolView is constructed, because that constructor
        /// receives it.
        /// </summary>
        private readonly bool _isRbzAllowed;
        private readonly MessageToolView _messageToolView;
        private readonly IPerspectiveController _perspectiveController;
        private readonly Plan3dToolView _plan3dToolView;

        /// <summary>
        /// Built from the ProgramData folder and used to choose the options image for each trade
        /// context's material configuration.
        /// </summary>
        private readonly MaterialConfigurationLogoProvider _logoProvider;

        private readonly IToolViewManager _toolViewManager;
        /// <summary>
        /// Backing field for ActiveDocument, which is bound into the room book selection control.
        /// </summary>
        private IDocument _activeDocument;
        /// <summary>
        /// The document context this toolbar is currently subscribed to. It is compared with
        /// incoming contexts so the same context is never set up twice, and it is passed to
        /// ResetOldContext before a new one replaces it.
        /// </summary>
        private DocumentContext _activeDocumentContext;
        /// <summary>
        /// Starts as an empty array so the bound selection control never receives null.
        /// </summary>
        private IEnumerable<string> _availableRaumbuecher = Array.Empty<string>();

        private Project _currentProject;
        private readonly RaumbuchSelectionControl _raumbuchSelectionControl;
        /// <summary>
        /// True between a drawing function's Before and After events. CreateDrawingPanel checks it
        /// so that an option control left open by a running function is hidden when new panels are
        /// built.
        /// </summary>
        private bool _isDrawingFunctionBeingExecuted;
        /// <summary>
        /// Cached by CreateZoomOptionsControl, so every trade context receives the same zoom
        /// options control instance.
        /// </summary>
        private ZoomOptionsControl _zoomOptionsControl;
        /// <summary>
        /// Undo actions for handlers added to the shared CAD view model's PropertyChanged event.
        /// The view model is reached through a static instance and outlives each document context,
        /// so these are run and cleared in ResetOldContext.
        /// </summary>
        private readonly List<Action> _pickAddHandlerRemovals = new List<Action>();

        /// <summary>
        /// The order of the steps matters. The license flags must be set before RbzToolView is
        /// created. The room book selection control must exist before RbzToolView, which receives
        /// it. Every tool view is registered through the StudioToolViewManager wrapper, not through
        /// the manager that was passed in.
        /// </summary>
        public StudioHaustechnikToolbar(IPerspectiveController perspectiveController,
            IGlobalEventAggregator globalEventAggregator,
            IFactory<IComponentRepository> componentRepositoryFactory,
            ICommandInterpreter commandInterpreter, ToolViewManager toolViewManager,
            IApplicationFolders applicationFolders,
            IProjectServices projectServices,
            SymbolLibraryWrapper heizlastSymbolLibraryWrapper)
            : base(ViewDockingLocation.Custom, true)
        {
            ApplicationFolders = applicationFolders;

            _logoProvider = new MaterialConfigurationLogoProvider(applicationFolders.ProgramData);

            _perspectiveController = perspectiveController;
            _commandInterpreter = commandInterpreter;
            InitializeComponent();
            // The view model type is DocumentContext. The ViewModel property reads the DataContext
            // as that type.
            SetViewModelType(typeof(DocumentContext));

            if (LicenseInformation.IsRbzSupported())
            {
                _isRbzAllowed = true;
            }

            if (LicenseInformation.IsRaumbuchSupported())
            {
                _isRaumbuchSupported = true;
            }

            _toolViewManager = new StudioToolViewManager(toolViewManager);

            //Toolview registrieren

            _plan3dToolView = new Plan3dToolView(StudioDpniControls.Plan3dView);
            _toolViewManager.RegisterContainer(_plan3dToolView);

            // These project events keep CurrentProject and the room book list current. The project
            // itself is assigned only in ProjectServices_ActiveProjectChanged.
            projectServices.ActiveProjectChanged += ProjectServices_ActiveProjectChanged;
            projectServices.DocumentOpened += ProjectServices_DocumentOpened;
            projectServices.DocumentRenamed += ProjectServices_DocumentRenamed;

            // This binds the control to RbzToolView before that property is assigned. The binding
            // sees null until a PropertyChanged with an empty name refreshes all bindings, which
            // happens in both context-switch paths.
            _raumbuchSelectionControl = CreateRaumbuchSelectionControl();

            RbzToolView = new RbzToolView(StudioDpniControls.RoomBasedDrawing, _isRbzAllowed, _raumbuchSelectionControl);
            _toolViewManager.RegisterContainer(RbzToolView);

            _grundrissEntwässerungsflächenToolView = new GrundrissEntwässerungsflächenToolView(
                StudioDpniControls.PlanRoofAndCourtAreasManager,
                componentRepositoryFactory.Create);
            _toolViewManager.RegisterContainer(_grundrissEntwässerungsflächenToolView);

            _bauteilPaletteToolView = new BauteilPaletteToolView(StudioDpniControls.BauteilPalette);
            _toolViewManager.RegisterContainer(_bauteilPaletteToolView);

            _messageToolView = new MessageToolView();
            _toolViewManager.RegisterContainer(_messageToolView, true);

            // A DataContext change is one of two entry points that switch the document context.
            // The other is the ActiveDocumentChangedEvent below.
            DataContextChanged += StudioHaustechnikToolbar_DataContextChanged;

            globalEventAggregator.Subscribe<ActiveDocumentChangedEvent>(OnActiveDocumentChanged);

            // Symbols clicked in the heating load symbol library are inserted into the document
            // that is active when the click happens.
            heizlastSymbolLibraryWrapper.BauteilLibrarySymbolClicked += HeizlastSymbolLibraryWrapper_BauteilLibrarySymbolClicked;
        }

        /// <summary>
        /// Changes are raised only when the new value differs by Equals, so setting the same
        /// document again does not refresh the selection control.
        /// </summary>
        public IDocument ActiveDocument
        {
            get => _activeDocument;
            private set
            {
                if (Equals(value, _activeDocument))
                {
                    return;
                }

                _activeDocument = value;
                OnPropertyChanged(nameof(ActiveDocument));
            }
        }

        public IApplicationFolders ApplicationFolders { get; }

        /// <summary>
        /// Equals on arrays compares references. Each new array from UpdateAvailableRaumbücher
        /// therefore raises a change, even when it lists the same files.
        /// </summary>
        public IEnumerable<string> AvailableRaumbuecher
        {
            get => _availableRaumbuecher;
            set
            {
                if (Equals(_availableRaumbuecher, value))
                {
                    return;
                }

                _availableRaumbuecher = value;
                OnPropertyChanged(nameof(AvailableRaumbuecher));
            }
        }

        /// <summary>
        /// Null when the DataContext is not a DocumentContext. All validity checks below then fall
        /// back to false.
        /// </summary>
        public IDrawingInfo DrawingInfo => ViewModel?.Drawing.DrawingInfo;

        /// <summary>
        /// The room book selection control is visible only when the license allows it and the
        /// current drawing is valid.
        /// </summary>
        public bool IsRaumbuchSupported => _isRaumbuchSupported && IsValid;

        public bool IsValid => DrawingInfo?.IsValid ?? false;

        public RbzToolView RbzToolView { get; }

        /// <summary>
        /// Reads and writes the static CadDocumentExtensions.CurrentZoomMode, so the chosen zoom
        /// mode is shared by every document rather than kept per document.
        /// </summary>
        public ZoomMode SelectedZoomMode
        {
            get => CadDocumentExtensions.CurrentZoomMode;
            set => CadDocumentExtensions.CurrentZoomMode = value;
        }

        /// <summary>
        /// Exposes TryStartCalculation as a delegate so it can be bound or invoked from XAML.
        /// </summary>
        public Action StartCalculation => TryStartCalculation;

        public DocumentContext ViewModel => DataContext as DocumentContext;

        /// <summary>
        /// The setter moves the DocumentAdded and DocumentDeleted handlers from the old project to
        /// the new one. Assigning the same project again unsubscribes first, so the handlers are
        /// never attached twice.
        /// </summary>
        private Project CurrentProject
        {
            get => _currentProject;
            set
            {
                if (_currentProject != null)
                {
                    _currentProject.DocumentAdded -= ActiveProject_DocumentAdded;
                    _currentProject.DocumentDeleted -= ActiveProject_DocumentDeleted;
                }

                _currentProject = value;

                if (_currentProject != null)
                {
                    _currentProject.DocumentAdded += ActiveProject_DocumentAdded;
                    _currentProject.DocumentDeleted += ActiveProject_DocumentDeleted;
                }
            }
        }

        /// <summary>
        /// Builds the trade contexts for a document context and wires them in. The stored gewerk is
        /// read first because selecting a context can raise Activate, and OnTradeActivation then
        /// overwrites DrawingFunctions.Gewerk. Every subscription made here on documentContext and
        /// its CalculationDocument is removed again in ResetOldContext.
        /// </summary>
        internal void SetNewContext(DocumentContext documentContext)
        {
            var gewerkToActivate = documentContext.DrawingFunctions.Gewerk;

            documentContext.Drawing.DrawingInfo.IsValidChanged += OnDrawingInfoIsValidChanged;
            documentContext.CadDocumentChanged += DocumentContext_CadDocumentChanged;
            documentContext.CadSelectionChanged += DocumentContext_CadSelectionChanged;
            documentContext.SelectedTradeChanged += DocumentContext_SelectedTradeChanged;
            documentContext.CalculationDocument.BeforeValidateRaumbuch += CalculationDocument_BeforeValidateRaumbuch;
            documentContext.CalculationDocument.RaumbuchAvailable += CalculationDocument_RaumbuchAvailable;
            // One DpniClient is shared by the three Dpni contexts. Its perspective changes are
            // forwarded to the 3D tool view.
            var dpniClient = new DpniClient(documentContext);
            dpniClient.PerspectiveChangedEvent += (s, newPerspective) =>
                                                  {
                                                      _plan3dToolView.OnPerspectiveChanged(newPerspective);
                                                  };

            // Each Dpni trade gets its own drawing and labelling panel. All of them share the tool
            // view manager, the client and the single zoom options control.
            var pwContext = new PotableWaterContext(
                documentContext.CalculationDocument,
                CreateDrawingPanel(GewerkId.Pw, documentContext),
                _toolViewManager,
                dpniClient,
                CreateLabellingPanel(Dpni.Contracts.Trade.Pw, documentContext),
                CreateZoomOptionsControl());
            pwContext.Activate += (s, ea) => { OnTradeActivation(pwContext, documentContext, GewerkId.Pw); };
            pwContext.DeActivate += (s, ea) => { OnTradeDeactivation(pwContext); };

            // Links this context's IsPickAddActive to the CAD view model's PICKADD flag, if that
            // view model exists.
            RegisterPickAddHandler(pwContext);

            var wwContext = new WasteWaterContext(
                documentContext.CalculationDocument,
                CreateDrawingPanel(GewerkId.Ww, documentContext),
                _toolViewManager,
                dpniClient,
                CreateLabellingPanel(Dpni.Contracts.Trade.Ww, documentContext),
                CreateZoomOptionsControl());
            wwContext.Activate += (s, ea) => { OnTradeActivation(wwContext, documentContext, GewerkId.Ww); };
            wwContext.DeActivate += (s, ea) => { OnTradeDeactivation(wwContext); };

            RegisterPickAddHandler(wwContext);

            var htContext = new HeatingContext(
                documentContext.CalculationDocument,
                CreateDrawingPanel(GewerkId.Mh, documentContext),
                _toolViewManager,
                dpniClient,
                CreateLabellingPanel(Dpni.Contracts.Trade.Mh, documentContext),
                CreateZoomOptionsControl());
            htContext.Activate += (s, ea) => { OnTradeActivation(htContext, documentContext, GewerkId.Mh); };
            htContext.DeActivate += (s, ea) => { OnTradeDeactivation(htContext); };

            RegisterPickAddHandler(htContext);


            // The heating load context has no drawing panel, DeActivate handler or pick-add link.
            // Its Activate handler also switches to the heating load drawing perspective and
            // selects the first visible, enabled heating load layer.
            var hlContext = new HeatingLoadContext(_toolViewManager, documentContext.DocumentUnityContainer);
            hlContext.MaterialConfigurationSelector = () => { hlContext.HeizlastToolView.SelectMaterialConfiguration(); };
            hlContext.Activate += (s, ea) =>
                                  {
                                      OnTradeActivation(hlContext, documentContext, GewerkId.Heizlast);
                                      _perspectiveController.ActivatePerspective("HeizlastZeichnenPerspective");
                                      ActivateHeizlastLayer(documentContext);
                                  };


            // The order of this array becomes the order of HaustechnikToolbar.Trades, which later
            // lookups with OfType and FirstOrDefault search.
            var newTrades = new Context[] {pwContext, wwContext, htContext, hlContext};

            // Defaults set on either side are pushed to the other side: calculation document to
            // heating load tool view, and the reverse. Both handlers receive the full array so
            // every trade's logo is refreshed.
            documentContext.CalculationDocument.InitDefaultConfigurations += (s, a) => CalculationDocument_InitDefaultConfigurations(s, a, hlContext, newTrades, documentContext);
            hlContext.HeizlastToolView.InitDefaultConfigurations += (s, a) => HaustechnikContext_InitDefaultConfigurations(s, a, documentContext.CalculationDocument, newTrades, documentContext);

            // A stored Heizlast gewerk selects the heating load context. Otherwise the first Dpni
            // context whose trade maps to the stored gewerk is chosen. If none matches,
            // SelectedContext becomes null and ActivateGewerksLayer returns at once.
            if (gewerkToActivate == GewerkId.Heizlast)
            {
                HaustechnikToolbar.SelectedContext = hlContext;
            }
            else
            {
                var context = newTrades.OfType<DpniContext>().FirstOrDefault(c => c.Trade.Trade.ConvertToGewerkId() == gewerkToActivate);
                HaustechnikToolbar.SelectedContext = context;
                ActivateGewerksLayer(context);
            }

            // The activator reads documentContext.SelectedTrade at call time, so it always targets
            // the trade selected when a perspective is requested.
            documentContext.SetPerspectiveActivator(p => ActivatePerspective(documentContext.SelectedTrade, p));
            HaustechnikToolbar.Trades = newTrades;

            // Refreshes the room-based, drainage-area and message views so they reflect the new
            // context.
            _toolViewManager.UpdateView(StudioDpniControls.RoomBasedDrawing);
            _toolViewManager.UpdateView(StudioDpniControls.PlanRoofAndCourtAreasManager);
            _toolViewManager.UpdateView(DpniBaseControls.MessageView);
        }

        private void CalculationDocument_InitDefaultConfigurations(object a, MaterialConfigurationEventArgs args, HeatingLoadContext hlContext, Context[] allContexts, DocumentContext documentContext)
        {
            // Copies defaults that come from the calculation document into the heating load tool
            // view, refreshes all logos and marks the document as modified.
            hlContext.HeizlastToolView.SetDefaultMaterialConfigurations(args);
            UpdateMaterialConfigurationLogos(allContexts);
            documentContext.SetDocumentToModified();
        }

        private void HaustechnikContext_InitDefaultConfigurations(object a, MaterialConfigurationEventArgs args, ICalculationDocument calculationDocument, Context[] allContexts, DocumentContext documentContext)
        {
            // The reverse direction: defaults chosen in the heating load tool view are written
            // into the calculation document.
            calculationDocument.SetDefaultMaterialConfigurations(args);
            UpdateMaterialConfigurationLogos(allContexts);
            documentContext.SetDocumentToModified();
        }

        private void UpdateMaterialConfigurationLogos(Context[] allContexts)
        {
            foreach (var context in allContexts)
            {
                UpdateMaterialConfigurationLogo(context);
            }
        }
        
        /// <summary>
        /// Precondition: the context is either a HeatingLoadContext or a DpniContext, because any
        /// other type fails the cast in the default branch with an InvalidCastException. The logo
        /// is looked up by configuration and the context's OldGewerkId and is shown as
        /// OptionsImage.
        /// </summary>
        private void UpdateMaterialConfigurationLogo(Context context)
        {
            MaterialConfiguration configuration;
            switch (context)
            {
                case HeatingLoadContext hlContext:
                    configuration = hlContext.HeizlastToolView.GetCurrentConfiguration();
                    break;
                default:
                    configuration = ((DpniContext)context).Trade.Dpni.TryGetMaterialConfiguration();
                    break;
            }
            var logoSource = _logoProvider.TryGetMaterialConfigurationLogo(configuration, context.OldGewerkId);
            context.OptionsImage = logoSource;
        }

        private void CalculationDocument_RaumbuchAvailable(object sender, RaumbuchAvailableEventArgs e)
        {
            // A room book counts as available only when a file is selected and has a name. With no
            // selection, the null-conditional makes this false.
            e.RaumbuchAvailable = _raumbuchSelectionControl.SelectedRaumbuchDatei?.DateiName != null;
        }

        /// <summary>
        /// Keeps the drawing panel's current layer if it has one. Only when it has none does it
        /// take the first visible, non-disabled layer of the active gewerk, which stays null if
        /// there is no such layer. It then copies the panel's layer into the shared
        /// DrawingFunctions, so drawing functions draw on it.
        /// </summary>
        private void ActivateGewerksLayer(DpniContext dpniContext)
        {
            if (dpniContext == null)
            {
                return;
            }
            var drawingPanel = (DrawingPanel)dpniContext.DrawingPanel;
            if (drawingPanel.ActiveGewerk == null)
            {
                return;
            }

            var aktivesGewerk = drawingPanel.ActiveGewerk.Value;

            var logicalLayers = LogicalLayers.Instance
                .GetGewerkSpecificLayers(aktivesGewerk)
                .Where(l => l.Visible && !l.Disabled)
                .ToArray();

            if (drawingPanel.ActiveLayer == null)
            {
                drawingPanel.ActiveLayer = logicalLayers.FirstOrDefault();
            }

            drawingPanel.DrawingFunctions.Layer = drawingPanel.ActiveLayer;
        }

        /// <summary>
        /// Unlike the Dpni path, this always overwrites the layer with the first visible, enabled
        /// heating load layer, or with null if there is none.
        /// </summary>
        private void ActivateHeizlastLayer(DocumentContext documentContext)
        {
            if (documentContext == null)
            {
                return;
            }

            var logicalLayers = LogicalLayers.Instance
                .GetGewerkSpecificLayers(GewerkId.Heizlast)
                .Where(l => l.Visible && !l.Disabled)
                .ToArray();
            documentContext.DrawingFunctions.Layer = logicalLayers.FirstOrDefault();
        }

        /// <summary>
        /// Stores the requested perspective on the context whose type matches the trade. A null
        /// trade, or a trade outside these three cases, changes nothing.
        /// </summary>
        private void ActivatePerspective(IDpniTradeItem tradeItem, PerspectiveType perspectiveType)
        {
            if (tradeItem == null)
            {
                return;
            }

            DpniContext dpniTradeContext = null;
            switch (tradeItem.Trade)
            {
                case Dpni.Contracts.Trade.Pw:
                    dpniTradeContext = HaustechnikToolbar.Trades.OfType<PotableWaterContext>().FirstOrDefault();
                    break;
                case Dpni.Contracts.Trade.Mh:
                    dpniTradeContext = HaustechnikToolbar.Trades.OfType<HeatingContext>().FirstOrDefault();
                    break;
                case Dpni.Contracts.Trade.Ww:
                    dpniTradeContext = HaustechnikToolbar.Trades.OfType<WasteWaterContext>().FirstOrDefault();
                    break;
            }

            if (dpniTradeContext != null)
            {
                dpniTradeContext.PerspectiveToActivate = perspectiveType;
            }
        }

        private void ActiveProject_DocumentAdded(object sender, DocumentEventArgs e)
        {
            // The extension is lower-cased first, so ".RAUMBUCH" also matches. A null document
            // gives a null extension and is ignored.
            if (Path.GetExtension(e.Document?.FileName)?.ToLower() == ".raumbuch")
            {
                UpdateAvailableRaumbücher();
            }
        }

        private void ActiveProject_DocumentDeleted(object sender, DocumentEventArgs e)
        {
            if (Path.GetExtension(e.Document?.FileName)?.ToLower() == ".raumbuch")
            {
                UpdateAvailableRaumbücher();
            }
        }

        /// <summary>
        /// Supplies room book data for validation by loading the selected file from disk. If the
        /// file no longer exists, the event args are left unchanged.
        /// </summary>
        private void CalculationDocument_BeforeValidateRaumbuch(object sender, RaumbuchValidationEventArgs e)
        {
            var selectedFile = _raumbuchSelectionControl.SelectedRaumbuchDatei;

            if (File.Exists(selectedFile.DateiName))
            {
                var result = RbPersistor.Load(selectedFile.DateiName);
                e.SetValidationData(result.Raumbuch, result.Raumanforderungen);
            }
        }

        /// <summary>
        /// A running drawing function's option control is hidden first, because the panels built
        /// here replace the ones it came from. All panels of one document share
        /// documentContext.DrawingFunctions, and each starts on that object's current layer.
        /// </summary>
        private DrawingPanel CreateDrawingPanel(GewerkId gewerkId, DocumentContext documentContext)
        {
            if (_isDrawingFunctionBeingExecuted)
            {
                HideCommandOptionControl();
            }

            var drawingFuncitons = documentContext.DrawingFunctions;
            var drawingPanel = new DrawingPanel
                               {
                                   ConfigurationPath = ApplicationFolders.UserConfigDirectory,
                                   DrawingFunctions = drawingFuncitons,
                                   ActiveGewerk = gewerkId,
                                   ActiveLayer = documentContext.DrawingFunctions.Layer,
                                   ToolViewManager = _toolViewManager
                               };
            drawingPanel.BeforeDrawingFunctionExecuted += DrawingPanel_BeforeDrawingFunctionExecuted;
            drawingPanel.AfterDrawingFunctionExecuted += DrawingPanel_AfterDrawingFunctionExecuted;

            // The command can run only when a Dpni perspective is active and RbzToolView accepts
            // it for this panel's gewerk. The check reads ViewModel at call time rather than the
            // documentContext passed in.
            drawingPanel.ShowRoomBasedDrawingViewCommand = new DelegateCommand(
                () => _toolViewManager.ShowControl(StudioDpniControls.RoomBasedDrawing),
                () => ViewModel?.PerspectiveController?.TryGetActiveDpniPerspectiveType() != null &&
                      RbzToolView.IsControlValid(ViewModel.PerspectiveController.TryGetActiveDpniPerspectiveType().Value, gewerkId,
                          ViewModel.SelectedTrade.Dpni, DrawingInfo));

            gewerkId.GewerkId2Trade();
            return drawingPanel;
        }

        /// <summary>
        /// The labelling panel works on the gewerk's labelling functions through
        /// StudioLabelingFunctions, which also receives the command interpreter. Changed label
        /// settings mark the document as modified. Its drawing-function events reuse the drawing
        /// panel handlers, so the option control appears for labelling functions too.
        /// </summary>
        private LabellingPanel CreateLabellingPanel(Dpni.Contracts.Trade trade, DocumentContext documentContext)
        {
            var gewerkId = trade.ConvertToGewerkId();
            var dpni = documentContext.CalculationDocument.GetDpni(trade);
            var labellingPanel = new LabellingPanel(
                new StudioLabelingFunctions(documentContext.LabelingFunctions[gewerkId], _commandInterpreter),
                dpni,
                gewerkId,
                documentContext.LabelingFunctions[gewerkId].TemplatesData,
                documentContext.LabelingFunctions[gewerkId].HydraulicLabelingParams,
                documentContext.LabelingConfiguration);

            labellingPanel.LabelSettingsModified += (sender, args) => { documentContext.SetDocumentToModified(); };

            labellingPanel.BeforeDrawingFunctionExecuted += DrawingPanel_BeforeDrawingFunctionExecuted;
            labellingPanel.AfterDrawingFunctionExecuted += DrawingPanel_AfterDrawingFunctionExecuted;
            return labellingPanel;
        }

        private RaumbuchSelectionControl CreateRaumbuchSelectionControl()
        {
            // The control's DataContext is this toolbar, so the four bindings resolve against the
            // toolbar's own properties. Visibility collapses whenever IsRaumbuchSupported is
            // false.
            var result = new RaumbuchSelectionControl(_commandInterpreter) { DataContext = this };
            result.SetBinding(VisibilityProperty, new Binding(nameof(IsRaumbuchSupported)) { Mode = BindingMode.OneWay, Converter = new BooleanToCollapsedVisibilityConverter() });
            result.SetBinding(RaumbuchSelectionControl.AvailableRaumbuecherProperty, new Binding(nameof(AvailableRaumbuecher)));
            result.SetBinding(RaumbuchSelectionControl.ActiveDocumentProperty, new Binding(nameof(ActiveDocument)));
            result.SetBinding(RaumbuchSelectionControl.RbzToolViewProperty, new Binding(nameof(RbzToolView)));
            return result;
        }

        /// <summary>
        /// Created lazily once and then reused for every trade. With OneWayToSource, the control
        /// only writes its zoom mode into SelectedZoomMode and is never updated from it.
        /// </summary>
        private ZoomOptionsControl CreateZoomOptionsControl()
        {
            if (_zoomOptionsControl != null)
            {
                return _zoomOptionsControl;
            }

            var result = new ZoomOptionsControl { DataContext = this };
            result.SetBinding(ZoomOptionsControl.SelectedZoomModeProperty, new Binding(nameof(SelectedZoomMode)) { Mode = BindingMode.OneWayToSource });
            _zoomOptionsControl = result;
            return result;
        }

        private void PelneFenViewModel_PropertyChanged(PropertyChangedEventArgs args, DpniContext context, PelneFenViewModel viewModel)
        {
            // An empty property name means all properties changed, so it is treated as a PICKADD
            // change too. The inequality check stops the value from bouncing back through
            // DpniContext_PropertyChanged.
            if (string.IsNullOrEmpty(args.PropertyName) || args.PropertyName == nameof(viewModel.PICKADD))
            {
                if (context.IsPickAddActive != viewModel.PICKADD)
                {
                    context.IsPickAddActive = viewModel.PICKADD;
                }
            }
        }

        /// <summary>
        /// The sender is the DocumentContext that raised the event. Changes on the room layer
        /// refresh rooms and evaluation, changes on the roof or open area layers refresh the
        /// drainage area list, and changes on any other layer are ignored.
        /// </summary>
        private void DocumentContext_CadDocumentChanged(object sender, DrawingObjectEventArgs args)
        {
            if (args.LayerId == RbzRoomLayer)
            {
                RbzToolView.UpdateAvailableRooms();
                ((DocumentContext)sender).SelectedTrade?.Dpni.RequestProjectEvaluation();
            }
            else if (args.LayerId == RoofAreaEntity.DachflächenLayer || args.LayerId == OpenAreaEntity.FreiflächenLayer)
            {
                _grundrissEntwässerungsflächenToolView.UpdateAvailableEntwässerungsflächen();
            }
        }

        private void DocumentContext_CadSelectionChanged(object sender, IEnumerable<string> e)
        {
            RbzToolView.OnCadSelectionChanged();
            _grundrissEntwässerungsflächenToolView.OnCadSelectionChanged();
        }

        private void DocumentContext_SelectedTradeChanged(object sender, IDpniTradeItem e)
        {
            // Rebuilds messages for the stored active context, not for the sender, so the message
            // view follows the newly selected trade.
            InitMessages(_activeDocumentContext);
        }

        private void DpniContext_PropertyChanged(PropertyChangedEventArgs args, DpniContext context, PelneFenViewModel viewModel)
        {
            // This is the mirror of PelneFen_PropertyChanged: a context change flows to the CAD
            // view model. The inequality guard stops the change from echoing back.
            if (string.IsNullOrEmpty(args.PropertyName) || args.PropertyName == nameof(context.IsPickAddActive))
            {
                if (viewModel.PICKADD != context.IsPickAddActive)
                {
                    viewModel.PICKADD = context.IsPickAddActive;
                }
            }
        }

        private void DrawingPanel_AfterDrawingFunctionExecuted(object sender, IDrawingFunction e)
        {
            HideCommandOptionControl();
        }

        /// <summary>
        /// Collapses the option control, detaches its drawing function and clears the running flag.
        /// This is called both after a function ends and when new panels are built mid-function.
        /// </summary>
        private void HideCommandOptionControl()
        {
            CommandOptionControl.Visibility = Visibility.Collapsed;
            CommandOptionControl.DrawingFunction = null;
            _isDrawingFunctionBeingExecuted = false;
        }

        /// <summary>
        /// The option control shows the options of the function that is about to run until the
        /// matching After event hides it.
        /// </summary>
        private void DrawingPanel_BeforeDrawingFunctionExecuted(object sender, IDrawingFunction e)
        {
            CommandOptionControl.DrawingFunction = e;
            CommandOptionControl.Visibility = Visibility.Visible;
            _isDrawingFunctionBeingExecuted = true;
        }

        /// <summary>
        /// Collects two message sources: the drawing functions' messages plus either the heating
        /// load messages or the selected trade's messages. Entries can be null when a source is
        /// missing. A null context yields no sources and a quick-fix composition with no factories,
        /// which empties the message view.
        /// </summary>
        private void InitMessages(DocumentContext context)
        {
            var messages = new List<IEnumerable<IMessage>>();
            if (context != null)
            {
                if (context.SelectedGewerk == GewerkId.Heizlast)
                {
                    messages.Add(context.DrawingFunctions?.MessageCollection);
                    messages.Add(HaustechnikContext.Instance.HeizlastMessages);
                }
                else
                {
                    messages.Add(context.DrawingFunctions?.MessageCollection);
                    messages.Add(context.SelectedTrade?.Dpni.Messages);
                }
                context.ToolViewManager = _toolViewManager;
            }

            // Each step is null-propagated, so a document without an engine container simply
            // contributes no quick fixes.
            var quickFixComposition = context?.CadDocument?.EngineDocument?.UnityContainer?.Resolve<IQuickFixComposition>();
            var quickFixFactory = CreateQuickFixFactory(quickFixComposition, context?.SelectedTrade?.DpniUi);

            _messageToolView.InitMessages(quickFixFactory, messages.ToArray());
        }

        /// <summary>
        /// Returns a new composition every time, never null. It holds the document's factories
        /// followed by the trade's own factory, each only when available.
        /// </summary>
        private IQuickFixComposition CreateQuickFixFactory(IQuickFixComposition quickFixComposition, IDpniUi dpniUi)
        {
            var quickFixFactoryComposition = new Talrovel.Common.QuickFixes.Implementation.QuickFixFactoryComposition();
            if (quickFixComposition != null)
            {
                foreach (var factory in quickFixComposition.Factories)
                {
                    quickFixFactoryComposition.AddFactory(factory);
                }
            }

            if (dpniUi != null)
            {
                quickFixFactoryComposition.AddFactory(dpniUi.CreateIQuickFixFactory());
            }

            return quickFixFactoryComposition;
        }

        /// <summary>
        /// ActiveDocument follows every sender, but the context switches only for DWG documents. A
        /// non-DWG document leaves the previous context subscribed. When the resolved context is
        /// already active, the method returns before refreshing bindings.
        /// </summary>
        private void OnActiveDocumentChanged(ActiveDocumentChangedEvent obj)
        {
            ActiveDocument = obj.Sender as IDocument;
            if (obj.Sender is IDwgDocument doc)
            {
                var docContext = ((IDocument)doc).UnityContainer.Resolve<DocumentContext>();
                if (docContext == _activeDocumentContext)
                {
                    return;
                }

                if (_activeDocumentContext != null)
                {
                    // The old context must be reset before SetNewContext, because ResetOldContext
                    // disposes the panels in HaustechnikToolbar.Trades, and SetNewContext replaces
                    // that list.
                    ResetOldContext(_activeDocumentContext);
                }

                SetNewContext(docContext);
                _activeDocumentContext = docContext;
                InitMessages(docContext);
                // An empty property name tells WPF that all properties changed, so every binding
                // on this view is re-read.
                OnPropertyChanged(string.Empty);
            }
        }

        /// <summary>
        /// When drawing validity changes, the bindings, the two area views and every Dpni drawing
        /// panel's drawing type are refreshed, and the message view is shown. The panels are copied
        /// with ToArray before the loop.
        /// </summary>
        private void OnDrawingInfoIsValidChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(string.Empty);
            _toolViewManager.UpdateView(StudioDpniControls.RoomBasedDrawing);
            _toolViewManager.UpdateView(StudioDpniControls.PlanRoofAndCourtAreasManager);
            foreach (var drawingPanel in HaustechnikToolbar.Trades.OfType<DpniContext>().Select(c => (DrawingPanel)c.DrawingPanel).ToArray())
            {
                drawingPanel.RefreshDrawingType();
            }

            _toolViewManager.ShowControl(DpniBaseControls.MessageView);
        }

        private void OnErrorsShowMessagesView(IEnumerable<IMessage> messages)
        {
            // Zeige MessagesView, wenn Messages vom Level Error oder höher vorhanden sind.
            if (messages.Any(m => m.Level >= Messages.Contracts.Level.Error))
            {
                _toolViewManager.ShowControl(DpniBaseControls.MessageView);
            }
        }

        /// <summary>
        /// The four tool views are reset before the new trade is passed in so they show nothing
        /// left from the previous trade. For the heating load context, dpniContext is null:
        /// SelectedTrade becomes null and only the resets, gewerk and logo update run.
        /// </summary>
        private void OnTradeActivation(Context haustechnikContext, DocumentContext documentContext, GewerkId gewerkId)
        {
            _plan3dToolView.Reset();
            RbzToolView.Reset();
            _grundrissEntwässerungsflächenToolView.Reset();
            _bauteilPaletteToolView.Reset();

            documentContext.SelectedGewerk = gewerkId;
            documentContext.DrawingFunctions.Gewerk = gewerkId;

            var dpniContext = haustechnikContext as DpniContext;
            var dpniTradeItem = dpniContext?.Trade;
            // Setting SelectedTrade can raise SelectedTradeChanged, which rebuilds the messages
            // for the active context.
            documentContext.SelectedTrade = dpniTradeItem;

            UpdateMaterialConfigurationLogo(haustechnikContext);

            if (dpniTradeItem != null)
            {
                // The selector is replaced on every activation so that it opens the material
                // configuration of this trade's Dpni.
                haustechnikContext.MaterialConfigurationSelector = () => dpniTradeItem.Dpni.ChangeMaterialConfiguration();

                // Perspective and drawing type are passed as delegates, so the tool views read the
                // current values whenever they need them rather than a snapshot.
                _plan3dToolView.OnTradeChanged(dpniTradeItem.Dpni, dpniTradeItem.DpniUi,
                    documentContext.CalculationDocument, () => documentContext.PerspectiveController.TryGetActiveDpniPerspectiveType(),
                    () => documentContext.Drawing.DrawingInfo.DrawingType, documentContext.InvokeZoomHandles);

                RbzToolView.OnTradeChanged(dpniTradeItem, documentContext.DrawingFunctions,
                    () => documentContext.PerspectiveController.TryGetActiveDpniPerspectiveType());
                _grundrissEntwässerungsflächenToolView.OnTradeChanged(dpniTradeItem, documentContext.DrawingFunctions,
                    () => documentContext.PerspectiveController.TryGetActiveDpniPerspectiveType());
                _bauteilPaletteToolView.OnTradeChanged(dpniTradeItem, documentContext.DrawingFunctions,
                    () => documentContext.PerspectiveController.TryGetActiveDpniPerspectiveType(), ApplicationFolders.UserConfigDirectory);

                ((LabellingPanel)dpniContext.LabellingPanel).OnPanelActivation();
                ((DrawingPanel)dpniContext.DrawingPanel).OnPanelActivation();
                // Shows the message view only if the trade already has messages at Error level or
                // higher.
                OnErrorsShowMessagesView(dpniTradeItem.Dpni.Messages);

                ActivateGewerksLayer(dpniContext);
            }
        }

        /// <summary>
        /// Only the drawing panel is told about deactivation. The labelling panel receives no
        /// matching call here.
        /// </summary>
        private void OnTradeDeactivation(DpniContext dpniContext)
        {
            ((DrawingPanel)dpniContext.DrawingPanel).OnPanelDeactivation();
        }

        private void ProjectServices_ActiveProjectChanged(object sender, ProjectEventArgs e)
        {
            // When there is no project, the list is cleared at once. A new project's room books
            // are listed when that project's DocumentOpened arrives.
            CurrentProject = e.Project;
            if (CurrentProject == null)
            {
                UpdateAvailableRaumbücher();
            }
        }

        private void ProjectServices_DocumentOpened(object sender, DocumentEventArgs e)
        {
            // Refreshes the list when the current project itself is opened or when any room book
            // file is opened.
            if (e.Document != null && (e.Document == CurrentProject || Path.GetExtension(e.Document.FileName)?.ToLower() == ".raumbuch"))
            {
                UpdateAvailableRaumbücher();
            }
        }

        private void ProjectServices_DocumentRenamed(object sender, DocumentRenamedEventArgs e)
        {
            if (Path.GetExtension(e.Document?.FileName)?.ToLower() == ".raumbuch")
            {
                UpdateAvailableRaumbücher();
            }
        }

        /// <summary>
        /// Links the context and the CAD view model both ways, but only when a view model exists.
        /// Only the view model handler is recorded for removal, because that object outlives the
        /// document context. The handler on the context is not recorded.
        /// </summary>
        private void RegisterPickAddHandler(DpniContext context)
        {
            var viewModel = LorviRenContext.Instance.ViewModel;
            if (viewModel != null)
            {
                PropertyChangedEventHandler viewModelHandler = (sender, args) => PelneFenViewModel_PropertyChanged(args, context, viewModel);
                viewModel.PropertyChanged += viewModelHandler;
                _pickAddHandlerRemovals.Add(() => viewModel.PropertyChanged -= viewModelHandler);
                context.PropertyChanged += (sender, args) => DpniContext_PropertyChanged(args, context, viewModel);

                // Initial sync from the CAD view model to the context. If this raises the
                // context's PropertyChanged, the guard in DpniContext_PropertyChanged sees equal
                // values and does nothing.
                context.IsPickAddActive = viewModel.PICKADD;
            }
        }

        /// <summary>
        /// Undoes the subscriptions made in SetNewContext and runs every recorded pick-add removal.
        /// Clearing the list afterwards ensures that a later reset does not run the removals again.
        /// </summary>
        private void ResetOldContext(DocumentContext documentContext)
        {
            documentContext.Drawing.DrawingInfo.IsValidChanged -= OnDrawingInfoIsValidChanged;
            documentContext.CadDocumentChanged -= DocumentContext_CadDocumentChanged;
            documentContext.CadSelectionChanged -= DocumentContext_CadSelectionChanged;
            documentContext.SelectedTradeChanged -= DocumentContext_SelectedTradeChanged;
            foreach (var removePickAddHandler in _pickAddHandlerRemovals)
            {
                removePickAddHandler();
            }
            _pickAddHandlerRemovals.Clear();
            documentContext.CalculationDocument.BeforeValidateRaumbuch -= CalculationDocument_BeforeValidateRaumbuch;
            documentContext.CalculationDocument.RaumbuchAvailable -= CalculationDocument_RaumbuchAvailable;
            DisposeDrawingPanels();
        }

        private void DisposeDrawingPanels()
        {
            // A null Trades list is tolerated. Only drawing panels of Dpni contexts are disposed,
            // and labelling panels are left as they are.
            foreach (var context in HaustechnikToolbar.Trades ?? new Context[] { })
            {
                if (context is DpniContext dpniContext)
                {
                    if (dpniContext.DrawingPanel is DrawingPanel drawingPanel)
                    {
                        drawingPanel.Dispose();
                    }
                }
            }
        }

        private void StudioHaustechnikToolbar_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The old context is reset only if it is the one this toolbar is subscribed to. This
            // avoids a second reset when OnActiveDocumentChanged has already switched away.
            if (e.OldValue is DocumentContext oldContext && oldContext == _activeDocumentContext)
            {
                ResetOldContext(oldContext);
                _activeDocumentContext = null;
                InitMessages(null);
            }

            if (e.NewValue is DocumentContext newContext)
            {
                // OnActiveDocumentChanged may already have set up this context, so it is set up
                // only when it is not yet active.
                if (_activeDocumentContext != newContext)
                {
                    SetNewContext(newContext);
                    _activeDocumentContext = newContext;
                    InitMessages(newContext);
                }
            }
            else
            {
                // With no document context, the tool views are reset so they no longer show the
                // previous document.
                _plan3dToolView.Reset();
                RbzToolView.Reset();
                _grundrissEntwässerungsflächenToolView.Reset();
                _bauteilPaletteToolView.Reset();
            }

            //Damit rerendert wird und unten IsValid gesetzt wird
            OnPropertyChanged(string.Empty);
        }

        private void TryStartCalculation()
        {
            if (ViewModel == null)
            {
                return;
            }

            // Assigning true goes through the DrawingInfo.IsValid setter. If that setter throws,
            // the exception is swallowed and the drawing is marked invalid instead.
            try
            {
                DrawingInfo.IsValid = true;
            }
            catch (Exception)
            {
                DrawingInfo.IsValid = false;
            }
        }

        private void UpdateAvailableRaumbücher([CallerMemberName] string callerName = null)
        {
            // Lists the files of project documents whose extension is ".raumbuch", in any case,
            // and that still exist on disk. Without the license or a project, the list is empty.
            if (_isRaumbuchSupported && CurrentProject != null)
            {
                var raumbücher = CurrentProject.GetAllDocumentsWhere(doc =>
                                                    doc.FileExtension.ToLower() == ".raumbuch" &&
                                                    File.Exists(doc.FileName))
                                               .Select(doc => doc.FileName)
                                               .ToArray();

                // liste mit raumbuch-dateien im projektordner
                AvailableRaumbuecher = raumbücher;

                return;
            }

            AvailableRaumbuecher = Array.Empty<string>();
        }

        private void HeizlastSymbolLibraryWrapper_BauteilLibrarySymbolClicked(object sender, AddSymbolEventArgs e)
        {
            // Uses the context that is active at click time. With no active context, the click is
            // ignored.
            var documentContext = _activeDocumentContext;
            
            if (documentContext is null)
            {
                return;
            }

            var drawingFunctions = documentContext.DrawingFunctions;
            
            // The component id is passed as text together with the DIN mode. A null
            // DrawingFunctions skips the insert.
            drawingFunctions?.AddComponentInteractive(e.Component.Id.ToString(), e.DinMode);
        }

        /// <summary>
        /// Releases the drawing panels of the current trades, the same step that ResetOldContext
        /// ends with.
        /// </summary>
        public override void Dispose()
        {
            DisposeDrawingPanels();
        }
    }
}
