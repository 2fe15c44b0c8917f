/*
 * Connects one open BricsCAD document to a calculation document and keeps the two in step for the
 * document's lifetime. The constructor creates the calculation document and subscribes to its
 * archive, feature and async-operation events. It also subscribes to the drawing database and
 * selection events and builds one labeling-functions object per trade; OnCloseDocument removes
 * these subscriptions again. Database changes pass through OnDrawingObjectChanged, which pushes to
 * an event buffer for room, roof and open-area polylines or queues a network reset on the
 * dispatcher. Trade switching stores and restores the perspective per trade, and archive save and
 * load write and read the room-book and labeling settings in subfolders of the archive directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Threading;
using Bricscad.ApplicationServices;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Ui.Contracts;
using Talrovel.Common.Installation;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.Services;
using Talrovel.Common.WpfTelerik.Controls.Messages.Views;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.Beschriftung.Services.Cad;
using Talrovel.Core.Beschriftung.Services.Entities;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.BricsCad;
using Talrovel.Core.CadApi.DrawingInfos;
using Talrovel.Core.CadApi.Extensions;
using Talrovel.Core.Calculation.Connector;
using Talrovel.Core.Calculation.Document;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.WasteWater;
using Talrovel.Core.Drawing.Toolviews.Extensions;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.EntityEditor;
using Talrovel.Core.EntityModel.Pipework;
using Talrovel.Core.EntityModel.Pipework.Configuration;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Entities.Building;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.Services.XrefArrangement;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.UI.Common.Views;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.QuickFixes;
using Talrovel.Core.Rbz;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Upw.CadApi;
using Talrovel.Core.Upw.CadApi.Extensions;
using Talrovel.Dpni.BricsCad.BricsCadTools;
using Talrovel.Dpni.BricsCad.Controllers.Accentuation;
using Talrovel.Dpni.BricsCad.Controllers.Layers;
using Talrovel.Dpni.BricsCad.Controllers.Perspektives;
using Talrovel.Dpni.BricsCad.DrawingCommandSystem;
using Talrovel.Dpni.BricsCad.EntityEditors;
using Talrovel.Dpni.BricsCad.QuickFixes;
using Talrovel.Dpni.BricsCad.Services;
using Talrovel.Dpni.BricsCad.Views;
using Talrovel.Labeling.CalculationResultProvider;
using Talrovel.Labeling.Data;
using Talrovel.Labeling.Data.Persistence;
using Talrovel.ProjectDataStore;
using JetBrains.Annotations;
using Talrovel.Ui.Wpf.Commands;
using Teigha.Colors;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;
using BricsCadEditor = Talrovel.Core.CadApi.BricsCad.BricsCadEditor;
using DrawingType = Talrovel.Core.CadApi.DrawingInfos.DrawingType;

namespace Talrovel.Dpni.BricsCad.ViewModels
{
    /// <summary>
    /// Also carries the IgnoreObjectModified flag, which lets callers mute modification handling in
    /// Database_ObjectModified while they change the drawing themselves.
    /// </summary>
    public class DocumentViewModel : INotifyPropertyChanged, IIgnoreableObjectModifiedEventSubscriber
    {
        /// <summary>
        /// Layer name checked against 2D and 3D polylines in OnDrawingObjectChanged; a change to
        /// such a polyline on this layer pushes an event to the buffer, the same as the roof and
        /// open area layers do.
        /// </summary>
        private const string RbzRoomLayer = "DEND_RAUM";

        /// <summary>
        /// Static, so RegisterEditors registers the editors only once per process even when several
        /// documents are open; the registered factories then use the LabelingFunctions, Dpni and
        /// Editor of the instance belonging to the active document.
        /// </summary>
        private static bool _entityEditorRegistered;

        private static readonly Dictionary<Document, DocumentViewModel> _instances = new Dictionary<Document, DocumentViewModel>();

        /// <summary>
        /// Set for the duration of SelectAndZoomComponents, so a zoom request raised from inside
        /// that call returns at once instead of re-entering it.
        /// </summary>
        public bool IsZoomHandlesOfMainControlDisabled;

        private readonly Dispatcher _applicationDispatcher;
        /// <summary>
        /// Holds one entry for each trade that the calculation document reports as available; the
        /// keys are fixed after construction, so indexing with a trade not reported there throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<IDpniTradeItem, DocumentTradeData> _documentTradeData;
        /// <summary>
        /// Receives PushEvent calls for polyline changes on the room, roof and open area layers and
        /// reports back through PublishEvent, which OnExecute forwards on the UI dispatcher.
        /// </summary>
        private readonly EventBuffer _eventBuffer;
        /// <summary>
        /// Created lazily by the Editor getter, so code should read Editor rather than this field
        /// to be sure the instance exists.
        /// </summary>
        private  ICadEditor _editor;
        /// <summary>
        /// The messages control whose events are currently subscribed; each trade change compares
        /// it with the new control, so the handlers move to the new control instead of being added
        /// twice.
        /// </summary>
        private MessagesControl _initedMessagesControl;
        /// <summary>
        /// Re-entrancy guard: while CadSelectionChanged subscribers change the CAD selection
        /// themselves, the nested ImpliedSelectionChanged notification is dropped.
        /// </summary>
        private bool _isRecursiveCadSelectionChanged;
        private IDpniTradeItem _selectedTrade;
        private static UpwSymbolDefinitionService _upwSymbolDefinitionService;
        /// <summary>
        /// Created on first access with the default component repository and then shared by every
        /// document view model, since the backing field is static.
        /// </summary>
        public static UpwSymbolDefinitionService UpwSymbolDefinitionService
        {
            get
            {
                if (_upwSymbolDefinitionService == null)
                {
                    _upwSymbolDefinitionService = new UpwSymbolDefinitionService(
                        ComponentRepository.DefaultInstance);
                }

                return _upwSymbolDefinitionService;
            }
        }

        /// <summary>
        /// Describes the drawing as a building-services floor plan; the Editor wraps it, the
        /// constructor reads the stored values into it and TryStartCalculation writes it back with
        /// IsValid set.
        /// </summary>
        public IDrawingInfo DrawingInfo { get; } = new BricsCadDrawingInfo(DrawingType.plan, 1000, false);

        /// <summary>
        /// Returns false until a caller assigns another function.
        /// </summary>
        public Func<bool> IsPickAddActiveFunc { get; set; } = () => false;

        /// <summary>
        /// Order matters here: the calculation document must exist before the trade dictionary, the
        /// labeling functions and the template load that read from it. The drawing info is also
        /// read through Editor before the database handlers that check Editor.Drawing are attached.
        /// </summary>
        public DocumentViewModel(Document bricsCadDocument, InstallationInfo installationInfo, IReadOnlyDictionary<Trade, LicenseMode> licenseModes, bool allowMultipleThermalGenerators)
        {
            // Captured once so that later handlers can run UI work through it with Invoke or
            // BeginInvoke.
            _applicationDispatcher = System.Windows.Application.Current.Dispatcher;
            _eventBuffer = new EventBuffer(500); // 0,5 Sekunden
            _eventBuffer.PublishEvent += OnExecute;

            BricsCadDocument = bricsCadDocument;
            _instances[bricsCadDocument] = this;
            // Exposes the private TryStartCalculation to callers as a parameterless action.
            StartCalculation = TryStartCalculation;
            AllowMultipleThermalGenerators = allowMultipleThermalGenerators;

            var layerSettingsController = new LayerSettingsController(bricsCadDocument);
            // The controller receives this view model and exists before any trade is selected;
            // OnTradeChanged and OnPerspectiveChanged drive it later.
            PerspectiveController = new PerspectiveController(layerSettingsController, this);

            var componentSelectionService = new ComponentAndPerspectiveSelectionService(this);

            // The legend callback uses the DrawingFunctions of whichever trade is selected when it
            // runs, not when the document is created. The position test
            // IsPositionInsideEntwässerungsfläche is passed through unchanged.
            // The assortment and the material configurations (the installation's derivat with each
            // of its manufacturers) as CalHydra reads them; the messages show in MainControl's tool view.
            var derivat = new Derivat(installationInfo.Installation.Derivat);
            CalculationDocument = CalculationConnector.GetInstance(ApplicationAssortment.Instance.AssortmentId, derivat, licenseModes,
                    installationInfo.Modules.Hersteller.Select(h => new MaterialConfiguration(derivat, h.Name)))
                .NewCalculationDocument(componentSelectionService, analyticalResult => DrawingFunctions.CreateOrUpdateAnalyseLegend(analyticalResult), UpwRoomExtensions.IsPositionInsideEntwässerungsfläche, false);
            CalculationDocument.SetParentHandle(Application.MainWindow.Handle);

            CalculationDocument.DocumentFileName = bricsCadDocument.Name;
            CalculationDocument.StartingAsyncOperation += StartingAsyncOperationHandler;
            CalculationDocument.FinishedAsyncOperation += FinishedAsyncOperationHandler;
            CalculationDocument.FeatureAllowedRequest += CalculationDocument_FeatureAllowedRequest;
            // On load and save the calculation document hands these handlers an archive directory,
            // and the room-book and labeling data get their own subfolders inside it.
            CalculationDocument.LoadFromArchive += CalculationDocument_LoadFromArchive;
            CalculationDocument.SaveToArchive += CalculationDocument_SaveToArchive;
            CalculationDocument.CreateSymbolDefinition += CalculationDocument_CreateSymbolDefinition;

            _documentTradeData = CalculationDocument.GetAvailableTrades().ToDictionary(ti => ti, ti => new DocumentTradeData(ti));

            // This is the first access to Editor, so it also creates the editor, which then fills
            // DrawingInfo from the drawing.
            Editor.Drawing.ReadDrawingInfo();

            // These three handlers are removed again in OnCloseDocument; each one returns early
            // while Editor.Drawing.BlockModifyEvents is set.
            bricsCadDocument.Database.ObjectAppended += Database_ObjectAppended;
            bricsCadDocument.Database.ObjectErased += Database_ObjectErased;
            bricsCadDocument.Database.ObjectModified += Database_ObjectModified;

            bricsCadDocument.ImpliedSelectionChanged += BricsCadDocument_ImpliedSelectionChanged;

            AttachXrefCommand = new DelegateCommand(OnAttachXrefCommand);

            // Each trade's labeling object reads its calculation result and room repository
            // through lambdas at use time, so later loads of the calculation document are seen.
            // Each of the three trades (heating, waste water, potable water) has an entry; the
            // main panel builds a labelling panel for each, and GetLabelingFunctions and
            // RegisterEditors index this dictionary by the selected trade.
            LabelingFunctions =
                new Dictionary<Trade, ILabelingFunctions>
                {
                    [Trade.Heating] = new BricsCadLabelingFunctions(new LabelingFunctions(
                        Editor,
                        () => CalculationDocument.GetDpni(Trade.Heating).GetCalculationResult(),
                        LabelingTradeId.HZ,
                        new HydraulicLabelingParams(),
                        CalculationDocument.ApplicationData.UserConfigDirectory,
                        CalculationDocument.ApplicationData.ProgramDataDirectory,
                        () => CalculationDocument.GetRaumRepository(Trade.Heating)), bricsCadDocument),

                    [Trade.WasteWater] = new BricsCadLabelingFunctions(new LabelingFunctions(
                        Editor,
                        () => CalculationDocument.GetDpni(Trade.WasteWater).GetCalculationResult(),
                        LabelingTradeId.AW,
                        new HydraulicLabelingParams(),
                        CalculationDocument.ApplicationData.UserConfigDirectory,
                        CalculationDocument.ApplicationData.ProgramDataDirectory,
                        () => CalculationDocument.GetRaumRepository(Trade.WasteWater)), bricsCadDocument),

                    [Trade.PotableWater] = new BricsCadLabelingFunctions(new LabelingFunctions(
                        Editor,
                        () => CalculationDocument.GetDpni(Trade.PotableWater).GetCalculationResult(),
                        LabelingTradeId.TW,
                        new HydraulicLabelingParams(),
                        CalculationDocument.ApplicationData.UserConfigDirectory,
                        CalculationDocument.ApplicationData.ProgramDataDirectory,
                        () => CalculationDocument.GetRaumRepository(Trade.PotableWater)), bricsCadDocument)
                };

            // Loads templates with no archive directory, so LabelingTemplatesData is set before
            // any archive is read; LoadDpniDocument repeats this when the archive file is missing.
            SetLabelingTemplate(TemplateDataPersistence.LoadTemplateDataFromDirectory<CadLabelingSetting>(
                null,
                CalculationDocument.ApplicationData.UserConfigDirectory,
                CalculationDocument.ApplicationData.ApplicationConfigDirectory));
        }

        public event EventHandler<EventArgs> CadSelectionChanged;

        public event EventHandler<EventArgs> DrawingTypeChanged;

        public event EventHandler<PerspectiveType> PerspectiveChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<EventArgs> SpecialDrawingObjectChanged;

        public event EventHandler<IDpniTradeItem> TradeChanged;

        public event EventHandler<IEnumerable<string>> ZoomHandles;

        public ICommand AttachXrefCommand { get; set; }

        public Document BricsCadDocument { get; }

        public CalculationDocument CalculationDocument { get; }

        /// <summary>
        /// Dpni, DpniUi, DrawingFunctions and TradeId all derive from the selected trade and are
        /// null while no trade is selected.
        /// </summary>
        public IDpni Dpni => SelectedTrade?.Dpni;

        public IDpniUi DpniUi => SelectedTrade?.DpniUi;

        public IDrawingFunctions DrawingFunctions => GetDrawingFunctions(SelectedTrade?.Trade);

        /// <summary>
        /// Built on first use around a BricsCadDrawing of this document and DrawingInfo. The editor
        /// receives DisablePerspectiveSelection as a callback, so it can switch the perspective
        /// controller's selection events off and back on.
        /// </summary>
        public ICadEditor Editor
        {
            [SuppressMessage("ReSharper", "HeuristicUnreachableCode", Justification = "YAGNI")]
            get
            {
                // ReSharper disable ExpressionIsAlwaysNull
                return _editor ?? (_editor = new BricsCadEditor(new BricsCadDrawing(BricsCadDocument, DrawingInfo),
                                              DisablePerspectiveSelection));
                // ReSharper restore ExpressionIsAlwaysNull
            }
        }

        /// <summary>
        /// When true, only Database_ObjectModified ignores changes; appended and erased objects are
        /// still processed.
        /// </summary>
        public bool IgnoreObjectModified { get; set; }

        public IReadOnlyDictionary<Trade, ILabelingFunctions> LabelingFunctions { get; }

        public LabelingTemplatesConfiguration LabelingTemplatesData { get; private set; }

        public PerspectiveController PerspectiveController { get; }

        public IDpniTradeItem SelectedTrade => _selectedTrade;

        public Action ShowMessagesToolView { get; set; }
        public Action StartCalculation { get; }

        public GewerkId? TradeId => SelectedTrade?.Trade.ConvertToGewerkId();

        /// <summary>
        /// Static, so the switch applies to every open document;
        /// CalculationDocument_FeatureAllowedRequest reads it.
        /// </summary>
        public static bool AllowPressurePipeCalculation { get; set; } = true;
        public static bool AllowVacuumCalculation { get; set; } = true;

        public bool AllowMultipleThermalGenerators { get; }

        /// <summary>
        /// Null when no trade is selected or the trade has no entry in the trade data.
        /// </summary>
        public AccentuationController AccentuationController => SelectedTrade != null && _documentTradeData != null && _documentTradeData.TryGetValue(SelectedTrade, out var tradeData) ? tradeData?.AccentuationController : null;

        public RbzConfigurationRepository RbzConfigurationRepository { get; } = new RbzConfigurationRepository();

        public void DisablePerspectiveSelection(bool disable) => PerspectiveController.DisableSelectionEvents = disable;

        /// <summary>
        /// Matches the trade by value through each entry's TradeItem instead of by dictionary key,
        /// and returns the first match. A null trade, or a trade with no entry, yields null.
        /// </summary>
        public IDrawingFunctions GetDrawingFunctions(Trade? trade)
        {
            if (!trade.HasValue) return null;
            var veryStrange = _documentTradeData.Values.FirstOrDefault(td => td.TradeItem.Trade == trade);
            return veryStrange?.DrawingFunctions;
        }

        /// <summary>
        /// Throws KeyNotFoundException when the selected trade has no entry, since
        /// LabelingFunctions holds only three trades.
        /// </summary>
        public ILabelingFunctions GetLabelingFunctions()
        {
            if (SelectedTrade == null) return null;
            return LabelingFunctions[SelectedTrade.Trade];
        }

        /// <summary>
        /// The project data items are fetched at call time, so each trade's drawing functions hold
        /// whatever the project data store contains at that moment.
        /// </summary>
        public void InitDrawingFunctions()
        {
            foreach (var documentTradeData in _documentTradeData)
            {
                InitDrawingFunctions(documentTradeData.Value.DrawingFunctions);
            }
        }

        public void InvokeZoomHandles(IEnumerable<string> handles)
        {
            ZoomHandles?.Invoke(this, handles);
        }

        /// <summary>
        /// When the archive file does not exist, the default room-book configuration and the
        /// default labeling templates are loaded directly, because there is no archive directory to
        /// read them from.
        /// </summary>
        public void LoadDpniDocument(string archiveFileName)
        {
            CalculationDocument.Load(archiveFileName);

            if (!File.Exists(archiveFileName))
            {
                RbzConfigurationRepository.Load(null);

                //da noch keine dpni Datei vorhanden, hier labeling standart laden
                SetLabelingTemplate(TemplateDataPersistence.LoadTemplateDataFromDirectory<CadLabelingSetting>(
                   null,
                   CalculationDocument.ApplicationData.UserConfigDirectory,
                   CalculationDocument.ApplicationData.ApplicationConfigDirectory));
            }
        }

        /// <summary>
        /// Detaches everything the constructor and OnFinishLoadingDocument attached, including
        /// DocumentModified, which is only added later. The event buffer is closed as well.
        /// </summary>
        public void OnCloseDocument()
        {
            _eventBuffer.Close();
            _instances.Remove(BricsCadDocument);
            BricsCadDocument.ImpliedSelectionChanged -= BricsCadDocument_ImpliedSelectionChanged;
            BricsCadDocument.Database.ObjectAppended -= Database_ObjectAppended;
            BricsCadDocument.Database.ObjectErased -= Database_ObjectErased;
            BricsCadDocument.Database.ObjectModified -= Database_ObjectModified;

            CalculationDocument.CreateSymbolDefinition -= CalculationDocument_CreateSymbolDefinition;
            CalculationDocument.StartingAsyncOperation -= StartingAsyncOperationHandler;
            CalculationDocument.FinishedAsyncOperation -= FinishedAsyncOperationHandler;
            CalculationDocument.FeatureAllowedRequest -= CalculationDocument_FeatureAllowedRequest;
            CalculationDocument.LoadFromArchive -= CalculationDocument_LoadFromArchive;
            CalculationDocument.SaveToArchive -= CalculationDocument_SaveToArchive;
            CalculationDocument.DocumentModified -= CalculationDocument_DocumentModified;

            PerspectiveController.OnCloseDocument();
        }

        /// <summary>
        /// DocumentModified is attached only after loading, so changes raised while loading do not
        /// mark the drawing as modified.
        /// </summary>
        public void OnFinishLoadingDocument()
        {
            CalculationDocument.DocumentModified += CalculationDocument_DocumentModified;
        }

        public void OnPerspectiveChanged(PerspectiveType newPerspective)
        {
            // The controller is updated before listeners are told, so PerspectiveChanged
            // subscribers already read the new perspective.
            PerspectiveController.SelectedPerspectiveType = newPerspective;
            PerspectiveChanged?.Invoke(this, newPerspective);
        }

        /// <summary>
        /// The outgoing trade is deactivated and its perspective stored. The incoming trade's
        /// stored perspective is set before Init and activation. Then every binding refreshes, the
        /// message control handlers move and TradeChanged fires. For example, leaving Heizung and
        /// returning to it later restores the perspective Heizung had when it was left.
        /// </summary>
        public void OnTradeChanged(IDpniTradeItem newTrade)
        {
            if (SelectedTrade != null)
            {
                _documentTradeData[SelectedTrade].OnTradeDeactivation();
                _documentTradeData[SelectedTrade].PerspectiveTypeToRestore = PerspectiveController.SelectedPerspectiveType;
            }

            _selectedTrade = newTrade;

            if (newTrade != null)
            {
                PerspectiveController.SelectedPerspectiveType = _documentTradeData[newTrade].PerspectiveTypeToRestore;
                PerspectiveController.Init(newTrade);
                _documentTradeData[newTrade].OnTradeActivation();
            }

            // An empty property name tells WPF bindings that every property may have changed,
            // since several properties derive from the selected trade.
            OnPropertyChanged(string.Empty);

            if (newTrade != null)
            {
                // The cast requires the new trade UI's message view to be a MessagesControl.
                var messagesControl = (MessagesControl)DpniUi.GetControl(DpniBaseControls.MessageView);
                if (_initedMessagesControl != messagesControl)
                {
                    if (_initedMessagesControl != null)
                    {
                        _initedMessagesControl.ShowMessagesView -= MessagesControl_ShowMessagesView;
                        _initedMessagesControl.ActivateMessagesView -= MessagesControl_ActivateMessagesView;
                    }

                    messagesControl.ShowMessagesView += MessagesControl_ShowMessagesView;
                    messagesControl.ActivateMessagesView += MessagesControl_ActivateMessagesView;

                    _initedMessagesControl = messagesControl;
                }
            }

            TradeChanged?.Invoke(this, newTrade);
        }

        /// <summary>
        /// The labeling editor factory reads the selected trade, Dpni and SelectedTemplate each
        /// time an editor is created, not at registration, so a trade must be selected by then.
        /// </summary>
        public void RegisterEditors()
        {
            if (_entityEditorRegistered)
            {
                return;
            }

            _entityEditorRegistered = true;

            EntityEditorRegistrations.RegisterEditor<EtagenEntity, PropertyEntityEditor>(() => new PropertyEntityEditor());

            EntityEditorRegistrations.RegisterEditor<BeschriftungsEntity, BeschriftungsEntityEditor>(() =>
            {
                var vm = GetActiveInstance();
                var labelingDataProvider = vm.LabelingFunctions[vm._selectedTrade.Trade].CreateLabelingDataProvider();
                return new BeschriftungsEntityEditor(vm.Editor, vm.Dpni.GetCalculationResult(), labelingDataProvider, vm.LabelingTemplatesData.SelectedTemplate);
            });

            EntityEditorRegistrations.RegisterEditor<EtagenSchnittSchemaEntity, EtagenSchnittSchemaEntityEditor>(() =>
                new EtagenSchnittSchemaEntityEditor(GetActiveInstance().Editor));

            EntityEditorRegistrations.RegisterEditor<StrangSymbolEntity, StrangSymbolEntityEditor>(() =>
            {
                var vm = GetActiveInstance();
                return new StrangSymbolEntityEditor(vm.Editor, vm.CalculationDocument.ProjectDataStore.GetOrCreateItem<BuildingData>(), vm.CalculationDocument.ProjectDataStore.GetOrCreateItem<Levels>());
            });
        }

        private DocumentViewModel GetActiveInstance()
        {
            var activeDocument = Application.DocumentManager.MdiActiveDocument;
            return activeDocument != null && _instances.TryGetValue(activeDocument, out var instance) ? instance : this;
        }

        public void SaveDpniDocument(string archiveFileName)
        {
            CalculationDocument.Save(archiveFileName);
        }

        /// <summary>
        /// Selektiert und zoomt die übergebenen Komponenten und behandelt Rekursion des zoom-Aufrufs.
        /// </summary>
        public void SelectAndZoomComponents(IDpniSelection dpniSelection, IEnumerable<string> handles, DpniSelectionMode selectionMode, bool extendOldSelection)
        {
            if (IsZoomHandlesOfMainControlDisabled) return; // Rekursion vorbeugen
            try
            {
                IsZoomHandlesOfMainControlDisabled = true;
                // A null handles sequence becomes an empty array. The array is built once, so
                // selection and zoom see the same handles.
                var array = handles?.ToArray() ?? Array.Empty<string>();

                dpniSelection.SelectComponents(array, selectionMode, extendOldSelection);
                // ZoomHandles subscribers may call back into this method; the flag makes that
                // nested call return at once.
                InvokeZoomHandles(array);
            }
            finally
            {
                IsZoomHandlesOfMainControlDisabled = false;
            }
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The save and load sides both use this helper, so the labeling folder paths always match.
        /// </summary>
        private static string GetLabellingDirectory(string archiveDir)
        {
            return Path.Combine(archiveDir, "LabelingConfiguration");
        }

        /// <summary>
        /// The save and load sides both use this helper, so the room-book folder paths always
        /// match.
        /// </summary>
        private static string GetRbzDirectory(string archiveDirectory)
        {
            return Path.Combine(archiveDirectory, "rbz");
        }

        private void BricsCadDocument_ImpliedSelectionChanged(object sender, EventArgs e)
        {
            if (_isRecursiveCadSelectionChanged)
            {
                return;
            }

            try
            {
                _isRecursiveCadSelectionChanged = true;
                // The flag is reset in finally, so an exception in a subscriber does not leave
                // selection notifications blocked for good.
                CadSelectionChanged?.Invoke(this, e);
            }
            finally
            {
                _isRecursiveCadSelectionChanged = false;
            }
        }

        private void CalculationDocument_DocumentModified(object sender, EventArgs e)
        {
            // Any change in the calculation document marks the CAD drawing as modified.
            DrawingModificationTools.SetToModified(BricsCadDocument);
        }

        private void CalculationDocument_FeatureAllowedRequest(object sender, FeatureAllowedEventArgs e)
        {
            // Features not listed here leave IsAllowed as the sender set it.
            switch (e.Feature)
            {
                case DpniFeatures.PressurePipeCalculation:
                    e.IsAllowed = AllowPressurePipeCalculation;
                    break;
                case DpniFeatures.VacuumCalculation:
                    e.IsAllowed = AllowVacuumCalculation;
                    break;
                case DpniFeatures.MultiThermalGenerators:
                    e.IsAllowed = AllowMultipleThermalGenerators;
                    break;
            }
        }

        private void CalculationDocument_LoadFromArchive(object sender, string dir)
        {
            // Room-book data is loaded first, then the labeling templates and per-trade settings.
            LoadRbzData(dir);
            LoadLabellingData(dir);
        }

        private void CalculationDocument_SaveToArchive(object sender, string dir)
        {
            SaveRbzData(dir);
            SaveLabellingData(dir);
        }

        private void Database_ObjectAppended(object sender, ObjectEventArgs e)
        {
            // BlockModifyEvents lets drawing code suppress all three database handlers while it
            // changes the drawing itself.
            if (Editor.Drawing.BlockModifyEvents)
            {
                return;
            }

            OnDrawingObjectChanged(e.DBObject);
        }

        private void Database_ObjectErased(object sender, ObjectErasedEventArgs e)
        {
            if (Editor.Drawing.BlockModifyEvents)
            {
                return;
            }

            OnDrawingObjectChanged(e.DBObject);
        }

        private void Database_ObjectModified(object sender, ObjectEventArgs e)
        {
            if (IgnoreObjectModified || Editor.Drawing.BlockModifyEvents)
            {
                return;
            }

            OnDrawingObjectChanged(e.DBObject);
        }

        /// <summary>
        /// Callback for the event FinishedAsyncOperation
        /// </summary>
        private void FinishedAsyncOperationHandler(object sender, EventArgs args)
        {
            // Removes the overlay shown when the operation started and returns focus to the main
            // window; the focus call runs outside the dispatcher call.
            _applicationDispatcher.Invoke(() => TransparentDummyWindow.Show(Application.MainWindow, false));
            Application.MainWindow.Focus();
        }

        private void InitDrawingFunctions(IDrawingFunctions drawingFunctions)
        {
            drawingFunctions.Levels = CalculationDocument.ProjectDataStore.GetOrCreateItem<Levels>();
            drawingFunctions.XRefWizardOptions = CalculationDocument.ProjectDataStore.GetOrCreateItem<XRefWizardOptions>();
            drawingFunctions.BuildingData = CalculationDocument.ProjectDataStore.GetOrCreateItem<BuildingData>();
            drawingFunctions.CadConfiguration = CalculationDocument.ProjectDataStore.GetOrCreateItem<CadConfiguration>();
        }

        /// <summary>
        /// An entity counts as relevant when a registered logical layer has its CAD layer name and
        /// is flagged Berechnungsrelevant.
        /// </summary>
        private bool IsErfassungsRelevantesObjekt(Entity entity)
        {
            return LogicalLayers.Instance.RegisteredLayers.Any(ll => ll.CadLayerID == entity.Layer && ll.Berechnungsrelevant);
        }

        /// <summary>
        /// Creates the labeling folder if it is missing, so the template load always has a
        /// directory. It then loads templates from that folder, with the user and application
        /// folders as the other sources.
        /// </summary>
        private void LoadLabellingData(string archiveDir)
        {
            var labellingDirectory = GetLabellingDirectory(archiveDir);
            if (!Directory.Exists(labellingDirectory))
            {
                Directory.CreateDirectory(labellingDirectory);
            }
            SetLabelingTemplate(TemplateDataPersistence.LoadTemplateDataFromDirectory<CadLabelingSetting>(
                labellingDirectory,
                CalculationDocument.ApplicationData.UserConfigDirectory,
                CalculationDocument.ApplicationData.ApplicationConfigDirectory));

            var settingsFullFilename = Path.Combine(labellingDirectory, "Settings.xml");
            // Starts from an empty LabellingSettings, so an archive without Settings.xml gets
            // default settings for each trade.
            var settingsContainerForTrades = new LabellingSettings();

            if (File.Exists(settingsFullFilename))
            {
                settingsContainerForTrades = LabellingSettings.Load(Path.Combine(labellingDirectory, "Settings.xml"));
            }

            foreach (var laberlingFunction in LabelingFunctions)
            {
                var setting = settingsContainerForTrades.GetSetting((LabelingTradeId) laberlingFunction.Key.ConvertToGewerkId());
                // Only the two flags are copied into the existing parameters object, so each
                // labeling object keeps its own HydraulicLabelingParams instance.
                laberlingFunction.Value.HydraulicLabelingParams.NurDimensionsSprünge = setting.HydraulicLabelingParams.NurDimensionsSprünge;
                laberlingFunction.Value.HydraulicLabelingParams.NurUngünstigsterFließweg = setting.HydraulicLabelingParams.NurUngünstigsterFließweg;
                laberlingFunction.Value.TemplatesData = LabelingTemplatesData;
                // The template is matched by display name; when no template has the saved name,
                // SelectedTemplate becomes null.
                laberlingFunction.Value.TemplatesData.SelectedTemplate =  LabelingTemplatesData.Templates.FirstOrDefault(t => t.DisplayName == setting.SelectedTemplateName);
            }
        }

        private void LoadRbzData(string archiveDir)
        {
            var rbzDir = GetRbzDirectory(archiveDir);
            // An archive with no rbz folder loads the default room-book configuration instead.
            if (!Directory.Exists(rbzDir))
            {
                RbzConfigurationRepository.Load(null);
                return;
            }

            RbzConfigurationRepository.Load(rbzDir);
        }

        private void MessagesControl_ActivateMessagesView(object sender, EventArgs e)
        {
            ShowMessagesToolView?.Invoke();
        }

        private void MessagesControl_ShowMessagesView(object sender, EventArgs e)
        {
            ShowMessagesToolView?.Invoke();
        }

        private void OnAttachXrefCommand()
        {
            BricsCadDrawingCommands.ExecuteNativeCommand(BricsCadNativeCommandNames.Xattach);
        }

        /// <summary>
        /// Runs on the dispatcher after a change to a calculation-relevant entity: it clears the
        /// selected trade's network and sets the perspective back to Draw.
        /// </summary>
        private void OnDrawingChanged()
        {
            SelectedTrade?.Dpni.SetNetwork(null);
            PerspectiveController.SelectedPerspectiveType = PerspectiveType.Draw;
        }

        private void OnDrawingObjectChanged(DBObject dbObject)
        {
            // Objects that are not entities, such as table records, are ignored.
            if (dbObject == null)
            {
                return;
            }

            var entity = dbObject as Entity;
            if (entity == null)
            {
                return;
            }

            // The relevance check and the layer check below run independently. A polyline on the
            // room layer that also belongs to a calculation-relevant logical layer both pushes to
            // the buffer and queues the reset.
            var fromIntresst = IsErfassungsRelevantesObjekt(entity);

            if (entity is Polyline3d || entity is Polyline2d)
            {
                if (entity.Layer == RbzRoomLayer ||
                    entity.Layer == RoofAreaEntity.DachflächenLayer ||
                    entity.Layer == OpenAreaEntity.FreiflächenLayer)
                {
                    _eventBuffer.PushEvent();
                }
            }

            if (fromIntresst)
            {
                // BeginInvoke queues the reset instead of running it inside the database event, so
                // each relevant change queues one reset that runs later on the UI thread.
                _applicationDispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)OnDrawingChanged);
            }
        }

        private void OnExecute(object sender, EventArgs e)
        {
            // Invoke blocks the caller until the SpecialDrawingObjectChanged subscribers have run
            // on the UI thread.
            _applicationDispatcher.Invoke(() =>
            {
                SpecialDrawingObjectChanged?.Invoke(this, e);
            });
        }

        /// <summary>
        /// Writes the shared templates to the folder. It then writes one setting per trade into
        /// Settings.xml, holding its hydraulic parameters and the selected template's display name,
        /// or null when none is selected; LoadLabellingData reads this file back.
        /// </summary>
        private void SaveLabellingData(string archiveDir)
        {
            var labellingDirectory = GetLabellingDirectory(archiveDir);
            if (!Directory.Exists(labellingDirectory))
            {
                Directory.CreateDirectory(labellingDirectory);
            }

            TemplateDataPersistence.SaveTemplateDataToDirectory(labellingDirectory, LabelingTemplatesData);

            //neueContainer für die einstellungen
            var settingsContainerForTrades = new LabellingSettings();

            foreach (var laberlingFunction in LabelingFunctions)
            {
                settingsContainerForTrades.AddSetting((LabelingTradeId) laberlingFunction.Key.ConvertToGewerkId(), new LabelingSettingItem { HydraulicLabelingParams = laberlingFunction.Value.HydraulicLabelingParams, SelectedTemplateName = laberlingFunction.Value.TemplatesData.SelectedTemplate?.DisplayName });
            }

            LabellingSettings.Save(Path.Combine(labellingDirectory, "Settings.xml"), settingsContainerForTrades);
        }

        private void SaveRbzData(string archiveDir)
        {
            var rbzDir = GetRbzDirectory(archiveDir);
            if (!Directory.Exists(rbzDir))
            {
                Directory.CreateDirectory(rbzDir);
            }

            RbzConfigurationRepository.Save(rbzDir);
        }

        /// <summary>
        /// Every trade receives the same configuration instance, so a change made through one
        /// trade's TemplatesData is seen by all of them and by LabelingTemplatesData.
        /// </summary>
        private void SetLabelingTemplate(LabelingTemplatesConfiguration template)
        {
            LabelingTemplatesData = template;

            foreach (var modification in LabelingFunctions)
            {
                modification.Value.TemplatesData = template;
            }
        }

        /// <summary>
        /// Callback for the event StartingAsyncOperation
        /// </summary>
        private void StartingAsyncOperationHandler(object sender, EventArgs args)
        {
            // Shows the transparent overlay over the main window while the operation runs;
            // FinishedAsyncOperationHandler hides it again.
            _applicationDispatcher.Invoke(() => TransparentDummyWindow.Show(Application.MainWindow, true));
        }

        /// <summary>
        /// Marks the drawing info valid, then writes it and the editor info into the drawing. Any
        /// exception while writing sets IsValid to false instead of propagating. DrawingTypeChanged
        /// fires in both cases, so listeners can read the resulting IsValid.
        /// </summary>
        private void TryStartCalculation()
        {
            try
            {
                DrawingInfo.IsValid = true;

                Editor.Drawing.WriteDrawingInfo();
                Editor.WriteEditorInfo();
            }
            catch (System.Exception)
            {
                DrawingInfo.IsValid = false;
            }

            DrawingTypeChanged?.Invoke(this, EventArgs.Empty);
        }

        private void CalculationDocument_CreateSymbolDefinition(object sender, IUpwSymbolDefinition e)
        {
            // Defines the requested symbol as a block through the service that all documents
            // share.
            UpwSymbolDefinitionService.DefineBlock(e);
        }
    }
}
