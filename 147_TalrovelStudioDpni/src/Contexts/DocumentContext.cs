/*
 * Holds per-document state for the DPNI studio: the calculation document, drawing and labeling
 * functions, the perspective controller and one TradeContext for each Trade value. Setting
 * SelectedTrade stores the outgoing trade's perspective and messages in its context, then restores
 * the incoming trade's into the shared drawing message collection and the perspective controller.
 * CAD selection changes are turned into a trade selection whose mode depends on the active
 * perspective, and then the CAD selection may be cleared. Archive load and save events from the
 * calculation document read and write the rbz, LabelingConfiguration and messages subfolders of
 * the archive directory. When a trade's project state changes to Calculated, strang or pipe
 * diameter symbols are placed, and the message view opens if there are errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Beschriftung.Panel.Configuration;
using Talrovel.Core.Beschriftung.Panel.DrawingFunctions;
using Talrovel.Core.Beschriftung.Services;
using Talrovel.Core.Beschriftung.Services.Cad;
using Talrovel.Core.Calculation.Contracts;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Calculation.Ui.Extensions;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.Services;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Labeling.Data.Persistence;
using Talrovel.Messages.Contracts;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.Dpni.DrawingFunctions;
using Talrovel.Studio.Dpni.Extensions;
using Talrovel.Studio.Dpni.Perspectives;
using Talrovel.Studio.Dpni.Services;
using Talrovel.Studio.Engine.Perspectives;
using Microsoft.Practices.Unity;
using Microsoft.Win32;

namespace Talrovel.Studio.Dpni.Contexts
{
    public class DocumentContext
    {
        /// <summary>
        /// Called on each DPNI perspective change with two flags, read-only first and command line
        /// visibility second, both derived from the new perspective type.
        /// </summary>
        private readonly Action<Boolean, Boolean>  _activeViewReadOnlyAndCommandLineVisibilitySetter;
        private readonly PipeDiameterSymbolArrangementService _pipeDiameterSymbolArrangementService;
        private readonly Action<GewerkId>          _selectedGewerkChanged;
        private readonly Action                    _setDocumentToModified;

        private readonly StrangSymbolArrangementService _strangSymbolArrangementService;

        /// <summary>
        /// Filled once in the constructor with one entry per Trade value, so indexing by any
        /// declared trade finds a context.
        /// </summary>
        private readonly Dictionary<Trade, TradeContext> _tradeContexts = new Dictionary<Trade, TradeContext>();
        private AccentuationController _accentuationController;

        /// <summary>
        /// Re-entry guard for OnCadSelectionChanged; it is true only while that method runs and is
        /// reset in its finally block.
        /// </summary>
        private Boolean    _isRecursiveCadSelectionCall;
        /// <summary>
        /// Set through SetPerspectiveActivator and may stay null, in which case perspective changes
        /// skip it.
        /// </summary>
        private Action<PerspectiveType> _perspectiveActivator;
        private GewerkId _selectedGewerk;
        private IDpniTradeItem _selectedTrade;
        /// <summary>
        /// Stays false until ActivateGrundrissPipeDiameterSymbole is called, and only then are pipe
        /// diameter symbols inserted on a repeated Calculated notification.
        /// </summary>
        private Boolean _supportGrundrissPipeDiameterSymbole;

        public DocumentContext(ICalculationDocument           calculationDocument,
                               IDrawingFunctions              drawingFunctions,
                               IReadOnlyDictionary<GewerkId, ILabelingFunctions> labelingFunctions,
                               ICadAccentuationService        cadAccentuationService,
                               DpniPerspectiveController      studioPerspectiveController,
                               Action<bool,bool>              activeViewReadOnlyAndCommandLineVisibilitySetter,
                               StrangSymbolArrangementService strangSymbolArrangementService,
                               PipeDiameterSymbolArrangementService pipeDiameterSymbolArrangementService,
                               Action                         setDocumentToModified,
                               IUnityContainer                documentUnityContainer,
                               ICadDocument                   cadDocument, 
                               Action<GewerkId>? selectedGewerkChanged = null)
        {
            _activeViewReadOnlyAndCommandLineVisibilitySetter = activeViewReadOnlyAndCommandLineVisibilitySetter;
            _strangSymbolArrangementService = strangSymbolArrangementService;
            _pipeDiameterSymbolArrangementService = pipeDiameterSymbolArrangementService;
            _setDocumentToModified = setDocumentToModified;
            _selectedGewerkChanged = selectedGewerkChanged;
            CalculationDocument = calculationDocument;
            DrawingFunctions = drawingFunctions;
            LabelingFunctions = labelingFunctions;
            CadAccentuationService = cadAccentuationService;
            PerspectiveController = studioPerspectiveController;
            DocumentUnityContainer = documentUnityContainer;
            CadDocument = cadDocument;

            // The contexts must exist before any trade is selected or any archive event fires,
            // because those paths index the dictionary without checks.
            InitTradeContexts();

            // After these subscriptions, every archive load or save of the calculation document
            // also reads or writes this context's rbz, labeling and message data.
            calculationDocument.LoadFromArchive += CalculationDocument_LoadFromArchive;
            calculationDocument.SaveToArchive += CalculationDocument_SaveToArchive;
        }

        public ICadAccentuationService CadAccentuationService { get; }
        public ICadDocument CadDocument { get; }

        public ICadEditor CadEditor => DrawingFunctions.Editor;
        public ICalculationDocument CalculationDocument { get; }
        public IUnityContainer DocumentUnityContainer { get; }
        public IDrawing Drawing => DrawingFunctions.Editor.Drawing;

        public IDrawingFunctions DrawingFunctions { get; }

        public IReadOnlyDictionary<GewerkId, ILabelingFunctions> LabelingFunctions { get; }

        /// <summary>
        /// Starts as a fresh instance and is replaced on archive load by the item from the project
        /// data store.
        /// </summary>
        public LabelingConfiguration? LabelingConfiguration { get; private set; } = new();

        public RbzConfigurationRepository? RbzConfigurationRepository { get; } = new();

        public DpniPerspectiveController PerspectiveController { get; }

        public GewerkId SelectedGewerk
        {
            get => _selectedGewerk;
            set
            {
                // Assigning the current value again raises no notification.
                if (_selectedGewerk != value)
                {
                    _selectedGewerk = value;
                    _selectedGewerkChanged?.Invoke(_selectedGewerk);
                }
            }
        }

        public IDpniTradeItem SelectedTrade
        {
            get => _selectedTrade;
            set
            {
                // The outgoing trade's perspective and live messages are stored only while a DPNI
                // perspective is active; otherwise its context stays as it was.
                if (_selectedTrade != null)
                {
                    // save active perspective
                    var activePerspectivTye = PerspectiveController.TryGetActiveDpniPerspectiveType();
                    if(activePerspectivTye != null)
                    { 
                        var tcFrom = this._tradeContexts[_selectedTrade.Trade];
                        tcFrom.ActivePerspective = activePerspectivTye.Value;
                        CopyMessages(DrawingFunctions.MessageCollection, tcFrom.MessageCollection);
                    }
                }

                _selectedTrade = value;

                if (_selectedTrade != null)
                {
                    // Restore active View
                    var tcTo = _tradeContexts[_selectedTrade.Trade];

                    // The drawing message collection is shared by all trades, so it is refilled
                    // from the incoming trade's stored messages.
                    CopyMessages(tcTo.MessageCollection, DrawingFunctions.MessageCollection);

                    // The state handler is attached only on first activation, so each trade has
                    // one handler however often it is reselected; the lambda captures the trade
                    // item so the handler knows which trade changed.
                    if (tcTo.IsFirstActivation)
                    {
                        var tradeItem = _selectedTrade;
                        _selectedTrade.Dpni.ProjectStateChanged += (s, e) => Dpni_ProjectStateChanged(s, e, tradeItem);
                    }

                    // On first activation no perspective has been stored yet, so this activates
                    // the default PerspectiveType value.
                    PerspectiveController.ActivatePerspective(tcTo.ActivePerspective);

                    if (tcTo.IsFirstActivation)
                    {
                        tcTo.IsFirstActivation = false;

                        // Once per trade, the trade's selection is reset with an empty handle
                        // array in Component mode.
                        _selectedTrade.DpniUi.Selection.SelectComponents(new string[0], DpniSelectionMode.Component, false);
                    }
                }

                // Raised on every assignment, including null and reassigning the same trade.
                SelectedTradeChanged?.Invoke(this, _selectedTrade);
            }
        }

        /// <summary>
        /// Created on first use. CanSelectFließwege is passed as a delegate, so the perspective is
        /// checked each time the controller asks, not once at creation.
        /// </summary>
        private AccentuationController AccentuationController =>
            _accentuationController ?? (_accentuationController =
                                            new AccentuationController(CadAccentuationService, () => CanSelectFließwege));

        private Boolean CanSelectFließwege
        {
            get
            {
                var pt = PerspectiveController.TryGetActiveDpniPerspectiveType();
                // Flow paths are selectable only in the Calculate and Simulate perspectives.
                return pt == PerspectiveType.Calculate || pt == PerspectiveType.Simulate;
            }
        }

        public IToolViewManager? ToolViewManager { get; set; }

        public event EventHandler<DrawingObjectEventArgs>? CadDocumentChanged;
        public event EventHandler<IEnumerable<String>>?    CadSelectionChanged;

        public event EventHandler<IDpniTradeItem?>?     SelectedTradeChanged;
        public event EventHandler<IEnumerable<String>>? ZoomHandles;

        /// <summary>
        /// True only after the trade has been selected once, because first activation clears
        /// IsFirstActivation.
        /// </summary>
        public Boolean CanZoomHandles(Trade trade) => _tradeContexts != null && !_tradeContexts[trade].IsFirstActivation;

        public void HighlightComponents(IReadOnlyDictionary<String, HighlightType>? highlightedComponents)
        {
            var pt = PerspectiveController.TryGetActiveDpniPerspectiveType();
            // With no active perspective, highlighting is left unchanged. In the Draw perspective
            // it is cleared.
            if (pt == null)
                return;

            if (pt == PerspectiveType.Draw)
                AccentuationController.HighlightComponents(null);
            else
                AccentuationController.HighlightComponents(highlightedComponents);
        }

        public void InvokeZoomHandles(IEnumerable<String> handles)
        {
            // Zoom requests are dropped when no trade is selected or the selected trade has never
            // been activated.
            if (SelectedTrade != null)
                if (CanZoomHandles(SelectedTrade.Trade))
                    ZoomHandles?.Invoke(this, handles);
        }

        public void LoadDpniDocument(String archiveFileName)
        {
            CalculationDocument.Load(archiveFileName);
            // When the archive file does not exist, RBZ configuration is loaded with a null
            // directory, and templates with a null archive directory plus the user and application
            // config directories. This matches what LoadRbzData does for a missing rbz folder.
            if (!File.Exists(archiveFileName))
            {
                RbzConfigurationRepository.Load(null);
                var labelingTemplatesData =
                        TemplateDataPersistence.LoadTemplateDataFromDirectory<CadLabelingSetting>(null,
                                                                                                  CalculationDocument.ApplicationData
                                                                                                                     .UserConfigDirectory, CalculationDocument.ApplicationData.ApplicationConfigDirectory);

                SetLabelingTemplateData(labelingTemplatesData);
            }
        }

        public void OnStudioPerspectiveChanged(PerspectiveChangedEvent args)
        {
            if (args.NewPerspektive is IDpniPerspective dpniPerspective)
            {
                // Invoked before the view flags are set; with no activator registered this step is
                // skipped.
                _perspectiveActivator?.Invoke(dpniPerspective.PerspectiveType);
                // The first flag is true except in Draw and Label. The second is true only
                // in Draw, Edit and Label.
                _activeViewReadOnlyAndCommandLineVisibilitySetter(dpniPerspective.PerspectiveType != PerspectiveType.Draw && dpniPerspective.PerspectiveType != PerspectiveType.Label,
                                                                  dpniPerspective.PerspectiveType == PerspectiveType.Draw ||
                                                                  dpniPerspective.PerspectiveType == PerspectiveType.Edit ||
                                                                  dpniPerspective.PerspectiveType == PerspectiveType.Label);


                // The perspective the controller now reports is stored in the selected trade's
                // context, so reselecting that trade later restores it.
                var pt = PerspectiveController.TryGetActiveDpniPerspectiveType();
                    
                if (pt != null)
                {
                    if (SelectedTrade != null)
                    {
                        var tradeContext = _tradeContexts[SelectedTrade.Trade];
                        tradeContext.ActivePerspective = pt.Value;
                    }
                }
            }
        }

        public void SaveDpniDocument(String archiveFileName)
        {
            CalculationDocument.Save(archiveFileName);
        }

        public void SetDocumentToModified() { _setDocumentToModified(); }

        public void SetPerspectiveActivator(Action<PerspectiveType> activator) { _perspectiveActivator = activator; }

        internal void ActivateGrundrissPipeDiameterSymbole() { _supportGrundrissPipeDiameterSymbole = true; }

        internal void OnCadDocumentChanged(DrawingObjectEventArgs args) { CadDocumentChanged?.Invoke(this, args); }

        internal void OnCadSelectionChanged(IEnumerable<String> selectedHandles)
        {
            // Returns at once when reached again during a running call, for example when the trade
            // selection or handle clearing below reports a new CAD selection back here. The flag
            // is reset in finally even if an exception is thrown.
            if (_isRecursiveCadSelectionCall)
                return;

            try
            {
                _isRecursiveCadSelectionCall = true;
                var pt = PerspectiveController.TryGetActiveDpniPerspectiveType();
                // Materializes the handles once, so one array serves the length check, the trade
                // selection and the event.
                var sh = selectedHandles as String[] ?? selectedHandles.ToArray();

                if (SelectedTrade != null && pt != null)
                {
                    // The selection object is chosen by perspective; if it is null, the trade
                    // selection below is skipped but the event still fires.
                    var selection = SelectedTrade?.DpniUi.GetSelectionObject(pt.Value);

                    // Calculate handles a single component, so only the first handle of a
                    // multiple selection is kept.
                    if (pt == PerspectiveType.Calculate
                        && sh.Length > 1)
                        sh = new[] { sh.First() };

                    // For example, Edit gives Section, Calculate or Simulate
                    // gives Flowpath, and any other perspective gives Component.
                    var mode = pt == PerspectiveType.Edit
                                       ? DpniSelectionMode.Section
                                       : CanSelectFließwege
                                           ? DpniSelectionMode.Flowpath
                                           : DpniSelectionMode.Component;

                    selection?.SelectComponents(sh, mode, false);
                }

                // Raised even when no trade is selected or no perspective is active, and
                // subscribers receive the possibly trimmed array.
                CadSelectionChanged?.Invoke(this, sh);

                if (SelectedTrade != null && pt != null)
                {
                    if (pt != PerspectiveType.Draw &&pt!= PerspectiveType.Label)
                    {
                        // In Edit, the CAD selection is kept while PICKADD is on or Shift is
                        // held, so the picks accumulate. In other perspectives except Draw and
                        // Label it is always cleared after being passed to the trade.
                        if (pt != PerspectiveType.Edit ||
                            (!CadDocument.Properties.PickAdd && Keyboard.Modifiers != ModifierKeys.Shift))
                        {
                            ((IExtendedCadEditor)CadDocument).ClearSelectedHandles();
                        }
                    }
                }
            }
            finally
            {
                _isRecursiveCadSelectionCall = false;
            }
        }

        /// <summary>
        /// The archive directory holds three subfolders: LabelingConfiguration, rbz and messages.
        /// </summary>
        private static String GetLabellingDirectory(String archiveDir) =>
                Path.Combine(archiveDir, "LabelingConfiguration");

        private static String GetRbzDirectory(String archiveDirectory) => Path.Combine(archiveDirectory, "rbz");

        /// <summary>
        /// Messages are loaded into the trade contexts only; the shared drawing collection picks
        /// them up when SelectedTrade is next assigned.
        /// </summary>
        private void CalculationDocument_LoadFromArchive(Object? sender, String dir)
        {
            LoadRbzData(dir);
            LoadLabellingData(dir);

            LabelingConfiguration = CalculationDocument.ProjectDataStore.GetOrCreateItem<LabelingConfiguration>(null);
            LoadDrawingFunctionMessages(dir);
        }

        private void CalculationDocument_SaveToArchive(Object? sender, String dir)
        {
            // Messages go first because this also copies the selected trade's live messages into
            // its context before the contexts are written.
            SaveDrawingFunctionMessages(dir);
            SaveRbzData(dir);
            SaveLabellingData(dir);
        }

        private void Dpni_ProjectStateChanged(Object s, ProjectStateChangedEventArgs e, IDpniTradeItem dpniTradeItem)
        {
            // The sender must be a DpniCalculationBase; any other sender type throws
            // InvalidCastException here.
            var calculation = (DpniCalculationBase)s;
            // Strang symbols are placed only on the transition into Calculated from a lower state,
            // not on a repeated Calculated notification; pipe diameter symbols on a repeated one, only
            // when enabled through ActivateGrundrissPipeDiameterSymbole.
            if (e.NewState == ProjectState.Calculated && e.OldState < ProjectState.Calculated)
            {
                // A missing TeilstreckenModell yields an empty section array instead of null; the
                // same applies to AuslegungsErgebnis below.
                _strangSymbolArrangementService.Execute(dpniTradeItem.Trade.Trade2GewerkId(),
                                                        calculation.TeilstreckenModell?.AlleTeilstrecken ?? Array.Empty<Core.Hydraulic.Teilstrecken.Teilstrecke>(),
                                                        calculation.DpniProgressIndicator);
            }
            else if (e.NewState == ProjectState.Calculated && _supportGrundrissPipeDiameterSymbole)
            {
                _pipeDiameterSymbolArrangementService.InsertPipeDiameterSymbols(dpniTradeItem.Trade.Trade2GewerkId(),
                                                                                calculation.AuslegungsErgebnis?.AlleTeilstrecken ?? Array.Empty<Core.Hydraulic.Teilstrecken.Teilstrecke>());
            }

            // Errors are checked on any change that does not lower the state, such as Dimensioned
            // to Calculated or Calculated to Calculated, but not on Calculated to Dimensioned. One
            // message at Error level or higher is enough to open the message view, unless
            // ToolViewManager is null.
            if (e.NewState >= e.OldState)
            {
                var allErrors =
                        calculation.Messages.Any(m => m.Level >= MessageLevel.Error);
                if (allErrors) ToolViewManager?.ShowControl(DpniBaseControls.MessageView);
            }
        }

        private void InitTradeContexts()
        {
            // Enum.GetValues yields each declared Trade, giving one context per value.
            foreach (Trade trade in Enum.GetValues(typeof(Trade)))
                _tradeContexts.Add(trade, new TradeContext(trade));
        }

        private void LoadLabellingData(String archiveDir)
        {
            var dir = GetLabellingDirectory(archiveDir);
            // The folder is created on load as well, so it exists before templates are read from
            // it.
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

            var labelingTemplatesData =
                    TemplateDataPersistence.LoadTemplateDataFromDirectory<CadLabelingSetting>(dir,
                                                                                              CalculationDocument.ApplicationData
                                                                                                                 .UserConfigDirectory, CalculationDocument.ApplicationData.ApplicationConfigDirectory);
            // Every labeling function receives this same templates object.
            SetLabelingTemplateData(labelingTemplatesData);

            var settingsPath = Path.Combine(dir, "Settings.xml");
            var settings = new LabellingSettings();
            // Without Settings.xml, a new LabellingSettings instance is queried for each trade
            // instead.
            if (File.Exists(settingsPath))
                settings = LabellingSettings.Load(Path.Combine(dir, "Settings.xml"));

            foreach (var item in LabelingFunctions)
            {
                var s = settings.GetSetting((LabelingTradeId)item.Key);
                item.Value.HydraulicLabelingParams.NurDimensionsSprünge = s.HydraulicLabelingParams.NurDimensionsSprünge;
                item.Value.HydraulicLabelingParams.NurUngünstigsterFließweg = s.HydraulicLabelingParams.NurUngünstigsterFließweg;
                // The template is matched by display name; if none matches, SelectedTemplate
                // becomes null.
                item.Value.TemplatesData.SelectedTemplate =
                        labelingTemplatesData.Templates.FirstOrDefault(t => t.DisplayName == s.SelectedTemplateName);
            }
        }

        private void LoadRbzData(String archiveDir)
        {
            var rbzDir = GetRbzDirectory(archiveDir);

            // A missing rbz folder is loaded as a null directory rather than a path that does not
            // exist.
            if (!Directory.Exists(rbzDir))
            {
                RbzConfigurationRepository.Load(null);
            }
            else
            {
                RbzConfigurationRepository.Load(rbzDir);
            }
        }

        private void SaveLabellingData(String archiveDir)
        {
            var dir = GetLabellingDirectory(archiveDir);
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

            // Only the first labeling function's templates are written. This covers all of them
            // while they share the one object assigned by SetLabelingTemplateData. First throws on
            // an empty dictionary, so at least one labeling function is required.
            TemplateDataPersistence.SaveTemplateDataToDirectory(dir,
                                                                LabelingFunctions.First().Value.TemplatesData);

            var settings = new LabellingSettings();
            // For each trade this stores the hydraulic labeling parameters and the selected
            // template's display name, or null when no template is selected.
            foreach (var item in LabelingFunctions)
                settings.AddSetting((LabelingTradeId)item.Key,
                                    new LabelingSettingItem()
                                    {
                                        HydraulicLabelingParams = item.Value.HydraulicLabelingParams,
                                        SelectedTemplateName = item.Value.TemplatesData.SelectedTemplate?.DisplayName
                                    });

            LabellingSettings.Save(Path.Combine(dir, "Settings.xml"), settings);
        }

        private void SaveRbzData(String archiveDir)
        {
            var rbzDir = GetRbzDirectory(archiveDir);

            // The folder is created first so the repository always saves into an existing
            // directory.
            if (!Directory.Exists(rbzDir)) Directory.CreateDirectory(rbzDir);

            RbzConfigurationRepository.Save(rbzDir);
        }

        private void SetLabelingTemplateData(LabelingTemplatesConfiguration labelingTemplatesData)
        {
            foreach (var item in LabelingFunctions)
                item.Value.TemplatesData = labelingTemplatesData;
        }

        private static void CopyMessages(IMessageCollection src, IMessageCollection dst)
        {
            // Returns early when both collections are the same object, because clearing dst would
            // otherwise empty src before anything is copied.
            if (src == dst)
                return;

            dst.Clear();
            dst.AddRange(src,false);
        }

        private void SaveDrawingFunctionMessages(String archiveDir)
        {
            var msgDir = GetMessagesDirectory(archiveDir);

            // While a trade is selected its current messages live in the drawing collection, so
            // they are copied into its context before every context is written.
            if (_selectedTrade != null)
            {
                var tc = _tradeContexts[_selectedTrade.Trade];
                CopyMessages(DrawingFunctions.MessageCollection,
                             tc.MessageCollection);
            }

            // Each trade is written, including trades never selected, whose collections may be
            // empty.
            foreach (var tradeMsgKvp in _tradeContexts)
                MessagesPersistor.Instance.SaveTradeMessages(msgDir,
                                                             tradeMsgKvp.Key,
                                                             tradeMsgKvp.Value.MessageCollection.ToArray());
        }

        private void LoadDrawingFunctionMessages(String archiveDir)
        {
            var msgDir = GetMessagesDirectory(archiveDir);

            // Without a messages folder, every context keeps the messages it already holds.
            if (!Directory.Exists(msgDir))
            {
                // no messages available
                return;
            }

            foreach (var tradeMsgKvp in _tradeContexts)
            {
                var messages =
                        MessagesPersistor.Instance.LoadTradeMessages(msgDir,
                                                                     tradeMsgKvp.Key);

                var mc = tradeMsgKvp.Value.MessageCollection;
                // Each trade's messages are replaced by the loaded ones, not merged with them.
                mc.Clear();
                mc.AddRange(messages, false);
            }
        }

        private static String GetMessagesDirectory(String archiveDirectory) =>
                Path.Combine(archiveDirectory, "messages");


    }
}
