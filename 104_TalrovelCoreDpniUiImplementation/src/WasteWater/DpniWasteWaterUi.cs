/*
 * Connects the wastewater trade's user interface to its DPNI backend. It builds the tool-view
 * controls, the option dialogs, quick fixes, analysis rules, property-grid and table dependencies,
 * and hydraulic report printing. Most of these receive delegates that read the current options,
 * network or results from Dpni when called, so later option changes are seen. Options edited in
 * the dialog or wizard are converted back and applied through OnOptionenChanged. One lazily
 * created drainage-area controller is shared by the area tool view and the component dependencies;
 * network changes refresh its repository on the GUI dispatcher when there is one. Control
 * availability is gated by ProjectState: the area manager needs Evaluated, and the result views
 * need Calculated.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using Talrovel.Api.Upw;
using Talrovel.Core.CadCtrl;
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.WasteWater;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Adapters;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Services.Events;
using Talrovel.Core.Hydraulic.UI.Abwasser;
using Talrovel.Core.Hydraulic.UI.Abwasser.Converters;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Diagramme;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.Controls;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.Entwässerungsflächen;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.PropertyGrid.Dependencies;
using Talrovel.Core.Hydraulic.UI.Abwasser.Views.VolumeFlows;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Material.Repositories;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Printing.UI;

namespace Talrovel.Core.Dpni.Ui.Implementation.WasteWater
{
  /// <summary>
  /// Specialises the options-aware DPNI UI base for wastewater, with AbwasserOptionenViewModel as
  /// the editable form and AbwasserOptionen as the stored form.
  /// </summary>
  public class DpniWasteWaterUi
    : DpniUiBaseWithOptions<AbwasserOptionenViewModel, AbwasserOptionen>
  {
    /// <summary>
    /// Kept so the drainage-area controller can be created later, on first access, with the same
    /// selection service factory that the base receives.
    /// </summary>
    private readonly Func<IComponentSelectionService> _componentSelectionServiceFactory;

    /// <summary>
    /// Captured once at construction. It is null when Application.Current is null, which the
    /// NetworkChanged handler checks before dispatching.
    /// </summary>
    private readonly Dispatcher _guiDispatcher;
    /// <summary>
    /// One handler shared by the options dialog, the options wizard and
    /// SelectMaterialConfiguration, so all three react to option changes the same way.
    /// </summary>
    private readonly OptionsChangedHandler _optionsChangedHandler;
    /// <summary>
    /// Read-only roof-area collection, passed only to the hydraulic report printers.
    /// </summary>
    private readonly IReadOnlyEntwässserungsflächenCollection _readableDachflächenRepository;

    /// <summary>
    /// Backing field for the lazily created EntwässerungsflächenController property; it stays null
    /// until that property is first read.
    /// </summary>
    private EntwässerungsflächenController _entwässerungsflächenController;
    /// <summary>
    /// Holds the most recent control built by CreateEntwässerungsflächenControl. It stays null
    /// until that control exists, so area-change refreshes are skipped before then.
    /// </summary>
    private EntwässerungsflächenToolViewControl _entwässerungsflächenToolViewControl;

    public DpniWasteWaterUi(DpniWasteWater dpniWasterWater,
      Action<IEnumerable<string>> zoomHandlesFunc,
      IReadOnlyEntwässserungsflächenCollection readableDachflächenRepository,
      Func<IComponentSelectionService> componentSelectionServiceFactory,
      Action<AnalyticalResult> createAnalyseLegend,
      bool activateInternalMessageView,
      IEnumerable<MaterialConfiguration> availableMaterialConfigurations,
      AssortmentId assortmentId)
      : base(dpniWasterWater, createAnalyseLegend, componentSelectionServiceFactory, activateInternalMessageView,
        availableMaterialConfigurations, assortmentId)
    {
      // The null-conditional keeps construction working without a WPF Application.
      _guiDispatcher = Application.Current?.Dispatcher;

      // Zoom requests from the internal selection go to the caller-supplied handler, which
      // receives a sequence of handle strings.
      InternalSelection.ZoomHandlesFunc = zoomHandlesFunc;
      // The handler is given this instance, so it can act back on this UI when options change.
      _optionsChangedHandler = new OptionsChangedHandler(this);

      _readableDachflächenRepository = readableDachflächenRepository;
      _componentSelectionServiceFactory = componentSelectionServiceFactory;

      // AbwasserUI is initialised with the product data's material repository before the network
      // event is subscribed.
      AbwasserUI.Init(Dpni.DpniProductData.MaterialRepository);
      // This subscribes for the lifetime of the instance. The handler marshals the event onto the
      // GUI dispatcher when one exists.
      Dpni.NetworkChanged += DpniWasterWater_NetworkChanged;
    }

    /// <summary>
    /// Lazy accessor: the first read creates the controller and subscribes its change event. Later
    /// reads return the stored instance, so the event is subscribed only once per instance.
    /// </summary>
    public EntwässerungsflächenController EntwässerungsflächenController
    {
      get
      {
        if (_entwässerungsflächenController == null)
        {
          // The options argument is a delegate, so the controller reads the current
          // RegenwasserOptionen each time rather than the options present at creation.
          _entwässerungsflächenController = new EntwässerungsflächenController(this,
            () => Dpni.GetOptions().DimensioningOptions.RegenwasserOptionen,
            _componentSelectionServiceFactory);
          // Area changes from the controller refresh the tool-view control, if one has been
          // created.
          _entwässerungsflächenController.EntwässerungsflächenChanged += EntwässerungsflächenControllerEntwässerungsflächenChanged;
        }

        return _entwässerungsflächenController;
      }
    }

    /// <summary>
    /// Casts the base's Dpni back to the concrete wastewater type. The constructor passes a
    /// DpniWasteWater to the base.
    /// </summary>
    private DpniWasteWater DpniWasteWater => (DpniWasteWater)Dpni;
    
    /// <summary>
    /// ShowOptionDialog and GetAlleTeilstrecken are passed as method groups, so quick fixes can
    /// open the options dialog and read the current sections when they run.
    /// </summary>
    public override IQuickFixFactory CreateIQuickFixFactory() =>
      new DpniQuickFixFactory(ShowOptionDialog, GetAlleTeilstrecken, ComponentSelectionServiceFactory,
        GetBauteileEigenschaftenDependencies, this);

    /// <summary>
    /// Rebuilds the lookup on every call, so each check reads ProjectState at that moment. For
    /// example, with the state at Evaluated the area manager is valid, but volume flows and the
    /// filling-level diagram are not.
    /// </summary>
    public override bool IsControlValid(ControlId controlId)
    {
      // These are the ordered ProjectState thresholds (another version's NetworkChecked and
      // ResultUpToDate are this version's Evaluated and Calculated). The area manager needs only an
      // evaluated network, while the two result views need a calculated result.
      var validControlsAndValidationMethods = new Dictionary<ControlId, Func<bool>>
      {
        { DpniWasteWaterControls.WwRoofAndCourtAreasManager, () => Dpni.ProjectState >= ProjectState.Evaluated },
        { DpniWasteWaterControls.WasteWaterVolumeFlows, () => Dpni.ProjectState >= ProjectState.Calculated },
        { DpniWasteWaterControls.WwFillingLevelDiagram, () => Dpni.ProjectState >= ProjectState.Calculated }
      };

      // IDs not in the lookup, including FlowpathData, which CreateControls registers, are
      // answered by the base implementation.
      return validControlsAndValidationMethods.TryGetValue(controlId, out var validationMethod)
        ? validationMethod()
        : base.IsControlValid(controlId);
    }

    /// <summary>
    /// Builds a wastewater report printer from the current options, repositories, messages, network
    /// and filtered picker data, then prints using the current design result and rain options.
    /// </summary>
    public override async Task<bool> PrintHydraulicReportAsync(string applicationConfigDirectory,
      string userConfigDirectory, string defaultOptionsDirectory, string tempDirectory, string privateDocumentsDirectory,
      string applicationVersion, Talrovel.Common.Services.Contracts.Persistence.IUserDataRepository userDataRepository,
      Func<ProjektDeckblatt> getProjektDeckblatt, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen,
      Func<bool> editProjectData, Func<string, bool> editApplicationData, IntPtr ownerWindowHandle,
      IEnumerable<PlaneInfo> planeInfos)
    {
      // The network is read once here and handed to the printer as that instance.
      var network = Dpni.Network;

      // The same constructor call appears in ExportHydraulicReportAsync; a change to the printer's
      // arguments has to be made in both places.
      var printer = new WasteWaterHydraulicReportPrinter(DpniWasteWater.AbwasserOptionen,
        Dpni.ProductData,
        Dpni.DpniProductData.MaterialRepository,
        Dpni.DpniProductData.ManufacturerRepository,
        CachedOptionenViewModel,
        () => Dpni.GetRohrfolgeProvider(),
        CachedOptionenViewModel,
        new AbwasserTeilstreckenTypToBauteilIdMapper(),
        applicationConfigDirectory,
        userConfigDirectory,
        defaultOptionsDirectory,
        tempDirectory,
        privateDocumentsDirectory,
        applicationVersion,
        userDataRepository,
        Dpni.Messages,
        MessageGroupProvider,
        network,
        planeInfos,
        _readableDachflächenRepository,
        RaumRepository,
        Dpni.CreateRohrOptions().RohrfolgeErmittler,
        DpniWasteWater.GefiltertesPickerDataRepository(),
        Dpni.GetMaterialConfiguration().Derivat
      );
      // The design result is cast to IAbwasserAuslegungsErgebnis. A null result passes through the
      // cast as null, while a result of another type would throw InvalidCastException.
      return await printer.PrintHydraulicReportAsync(getProjektDeckblatt, getSeitenLayoutOptionen,
        editProjectData, editApplicationData,
        (IAbwasserAuslegungsErgebnis)DpniWasteWater.AuslegungsErgebnis, 
        ownerWindowHandle,
        DpniWasteWater.RegenspendenPositionsInfoGetter, DpniWasteWater.GetOptions().DimensioningOptions.RegenwasserOptionen,
        GetTeilstreckenTabellenDependencies(), Dpni.DocumentFileName, PrintService_PrintFileExported);
    }

    /// <summary>
    /// Identical setup to PrintHydraulicReportAsync; only the final printer call differs, exporting
    /// instead of printing.
    /// </summary>
    public override async Task<bool> ExportHydraulicReportAsync(string applicationConfigDirectory,
      string userConfigDirectory, string defaultOptionsDirectory, string tempDirectory,
      string privateDocumentsDirectory, string applicationVersion,
      Talrovel.Common.Services.Contracts.Persistence.IUserDataRepository userDataRepository, Func<ProjektDeckblatt> getProjektDeckblatt,
      Func<SeitenLayoutOptionen> getSeitenLayoutOptionen, Func<bool> editProjectData, Func<string, bool> editApplicationData,
      IntPtr ownerWindowHandle, IEnumerable<PlaneInfo> planeInfos)
    {
      var network = Dpni.Network;

      // Argument order must match the constructor call in PrintHydraulicReportAsync.
      var printer = new WasteWaterHydraulicReportPrinter(DpniWasteWater.AbwasserOptionen,
        Dpni.ProductData,
        Dpni.DpniProductData.MaterialRepository,
        Dpni.DpniProductData.ManufacturerRepository,
        CachedOptionenViewModel, () => Dpni.GetRohrfolgeProvider(), CachedOptionenViewModel,
        new AbwasserTeilstreckenTypToBauteilIdMapper(),
        applicationConfigDirectory,
        userConfigDirectory,
        defaultOptionsDirectory,
        tempDirectory,
        privateDocumentsDirectory,
        applicationVersion, userDataRepository, Dpni.Messages, MessageGroupProvider,
        network,
        planeInfos,
        _readableDachflächenRepository,
        RaumRepository,
        Dpni.CreateRohrOptions().RohrfolgeErmittler,
        DpniWasteWater.GefiltertesPickerDataRepository(),
        Dpni.GetMaterialConfiguration().Derivat);
      // PrintService_PrintFileExported is passed in both paths, so the exported-file callback
      // behaves the same for print and export.
      return await printer.ExportHydraulicReportAsync(getProjektDeckblatt, getSeitenLayoutOptionen, editProjectData,
        editApplicationData,
        (IAbwasserAuslegungsErgebnis)DpniWasteWater.AuslegungsErgebnis,
        ownerWindowHandle,
        DpniWasteWater.RegenspendenPositionsInfoGetter,
        DpniWasteWater.GetOptions().DimensioningOptions.RegenwasserOptionen,
        GetTeilstreckenTabellenDependencies(), Dpni.DocumentFileName, PrintService_PrintFileExported);
    }

    /// <summary>
    /// Returns an already completed task, so awaiting callers get false at once, with no work and
    /// no dialog.
    /// </summary>
    public override Task<bool> ExportLorrivanSimulationReportAsync(string applicationConfigDirectory, string userConfigDirectory,
      string defaultOptionsDirectory, string tempDirectory, string privateDocumentsDirectory, string applicationVersion,
      Talrovel.Common.Services.Contracts.Persistence.IUserDataRepository userDataRepository, Func<ProjektDeckblatt> getProjektDeckblatt,
      Func<SeitenLayoutOptionen> getSeitenLayoutOptionen, Func<bool> editProjectData, Func<string, bool> editApplicationData,
      IntPtr ownerWindowHandle, Talrovel.Lorrivan.Simulation.Reporting.LorrivanSimulationReportData[] lorrivanSimulationReportDatas)
    {
      // Wastewater networks have no Lorrivan simulation: nothing is exported, as the calculation
      // document answers for every trade but drinking water.
      return Task.FromResult(false);
    }

    /// <summary>
    /// The configuration is stored first, so the capture-options change that follows sees the new
    /// configuration. The cached options reset comes last.
    /// </summary>
    public override void SelectMaterialConfiguration(MaterialConfiguration materialConfiguration)
    {
      Dpni.SetMaterialConfiguration(materialConfiguration);

      _optionsChangedHandler.ErfassungsOptionenChangedHandler(new ErfassungsOptionenChangedEvent());
      ResetCachedOptionen();
    }

    /// <summary>
    /// The two checks are independent; a dialog ID matching neither does nothing.
    /// </summary>
    public override void ShowDialog(DialogId dialogId)
    {
      if (dialogId == DpniDialogs.OptionsDialog) ShowOptionDialog();
      if (dialogId == DpniDialogs.OptionsWizard) ShowOptionsWizard();
    }

    /// <summary>
    /// Precondition: a manufacturer must be set in the options. Without one, only the message is
    /// shown and no dialog opens.
    /// </summary>
    public override void ShowOptionDialog(OptionsDialogPanel optionsDialogPanel = OptionsDialogPanel.Undefined)
    {
      if (Dpni.GetOptions().HerstellerId == null)
      {
        DpniGuiUtils.ShowHerstellerNotSetMessage();
        return;
      }

      // The view model is built from the current options on each call. Edits reach Dpni only if
      // the dialog returns true; false or null leaves the options unchanged.
      var viewModel = CreateOptionenViewModel();
      var dpni = DpniWasteWater;
      // The pressure-pipe flag from the DPNI object decides how the dialog is constructed.
      var dialog = new WasteWaterOptionDialog(dpni.AllowPressurePipeCalculation);
      if (dialog.ShowDialog(viewModel, Dpni.DpniProductData.BauteilRepository, Dpni.ProductData,
            Dpni.DpniProductData.MaterialRepository,
            Dpni.DpniProductData.ManufacturerRepository,
            dpni.GefiltertesPickerDataRepository(),
            dpni.RegenspendenPositionsInfoGetter, _optionsChangedHandler,
            Dpni.TeilstreckenModell, new DefaultHydraulicOptionen(GetDefaultOptionen()), optionsDialogPanel) == true)
        OnOptionenViewModelChanged(viewModel);
    }

    /// <summary>
    /// Every source is passed as a delegate, so analysis rules see the current sections, design
    /// result, calculation options and pipe-sequence provider when evaluated, not when the
    /// repository is built.
    /// </summary>
    protected override IAnalyseRuleRepository CreateAnalyseRuleRepository() => new AbwasserAnalyseRuleRepository(
      GetAlleTeilstrecken,
      () => Dpni.AuslegungsErgebnis,
      () => Dpni.GetCalculationOptions(),
      () => Dpni.GetRohrfolgeProvider(),
      () => (AbwasserTeilstreckenModell)Dpni.TeilstreckenModell);

    /// <summary>
    /// The base entries are added first. Dictionary.Add throws ArgumentException on a duplicate
    /// key, so none of these four IDs may already be registered by the base.
    /// </summary>
    protected override void CreateControls(Dictionary<ControlId, DpniControlInformation> controls)
    {
      base.CreateControls(controls);

      // The area manager is available from Evaluated onward; the three result controls below need
      // Calculated.
      controls.Add(DpniWasteWaterControls.WwRoofAndCourtAreasManager,
        new DpniControlInformation(CreateEntwässerungsflächenControl,
          () => Dpni.ProjectState >= ProjectState.Evaluated));
      controls.Add(DpniWasteWaterControls.WasteWaterVolumeFlows,
        new DpniControlInformation(CreateWasteWaterVolumeFlowsControl,
          () => Dpni.ProjectState >= ProjectState.Calculated));
      controls.Add(DpniWasteWaterControls.WwFillingLevelDiagram,
        new DpniControlInformation(CreateFüllungsgradControl,
          () => Dpni.ProjectState >= ProjectState.Calculated));
      controls.Add(DpniBaseControls.FlowpathData,
        new DpniControlInformation(CreateFlowpathDataView,
          () => Dpni.ProjectState >= ProjectState.Calculated));
    }

    /// <summary>
    /// Converts the currently stored options into a new editable view model.
    /// </summary>
    protected override AbwasserOptionenViewModel CreateOptionenViewModel() =>
      AbwasserOptionenToOptionenViewModelConverter.Convert(Dpni.GetOptions());

    /// <summary>
    /// The drainage-area lambdas read through the EntwässerungsflächenController property, so using
    /// them creates the controller if it does not exist yet.
    /// </summary>
    protected override BauteilEigenschaftenDependencies GetBauteileEigenschaftenDependencies() =>
      new AbwasserBauteilEigenschaftenDependencies(() => Dpni.ProductData,
        Dpni.DpniProductData.MaterialRepository,
        Dpni.DpniProductData.ManufacturerRepository, Dpni.AktiveProduktfolgenRepository,
        GetAlleTeilstrecken,
        RequestProjectEvaluation, () => Dpni.GetOptions().CapturingOptions,
        () => Dpni.GetOptions(),
        () => Dpni.GetOptions().DimensioningOptions.Gleichzeitigkeiten,
        () => CachedOptionenViewModel.Abflussbeiwerte,
        () => EntwässerungsflächenController.DachflächenSelection.AvailableEntwässerungsflächen,
        () => EntwässerungsflächenController.FreiflächenSelection.AvailableEntwässerungsflächen,
        Dpni.GefiltertesPickerDataRepository,
        () => new DefaultValueAdapter(Dpni.GetOptions().BauteilEigenschaftenOptions),
        new DefaultProductInformationSourceRepository(),
        Dpni.DpniProductData.BauteilRepository,
        new ShowEntwässerungsflächenToolView(this),
        RaumRepository);

    /// <summary>
    /// Same conversion as CreateOptionenViewModel, but from the default options. The dialogs use it
    /// for their default values.
    /// </summary>
    protected override AbwasserOptionenViewModel GetDefaultOptionen() =>
      AbwasserOptionenToOptionenViewModelConverter.Convert(Dpni.GetDefaultOptionen());

    protected override IKennlinienDependencies GetKennlinienDependencies() =>
      new AbwasserKennlinienDependencies(Dpni.DpniProductData.MaterialRepository,
        Dpni.DpniProductData.ManufacturerRepository);

    protected override INennweitenVerteilungDependencies GetNennweitenVerteilungDependencies() =>
      new AbwasserNennweitenVerteilungDependencies();

    /// <summary>
    /// The section-type option lookup reads current options on every call. For example, a given
    /// section type and medium resolve against whatever TeilstreckenTypSpezifischeOptionen Dpni
    /// holds at that moment.
    /// </summary>
    protected override IEditorViewModelDependencies GetTeilstreckenEigenschaftenDependencies() =>
      new AbwasserTeilstreckenEigenschaftenDependencies(Dpni.ProductData,
        Dpni.DpniProductData.ManufacturerRepository,
        (typ, medium) => Dpni.GetOptions().DimensioningOptions.TeilstreckenTypSpezifischeOptionen.GetOption(typ, medium),
        GetAlleTeilstrecken,
        () => (AbwasserRohrfolgeProvider)DpniWasteWater.GetRohrfolgeProvider(),
        () => Dpni.GetOptions().DimensioningOptions.AbwasserTeilstreckenOptionen, RequestProjectEvaluation,
        () => DpniWasteWater.SuperTubeRohrfolgenErkennung);

    /// <summary>
    /// The tables get a factory, not a value, so they always read the current wastewater section
    /// options.
    /// </summary>
    protected override TeilstreckenTabellenDependencies GetTeilstreckenTabellenDependencies() =>
      new AbwasserTeilstreckenTabellenDependencies {TeilstreckenOptionsFactory = GetAbwasserTeilstreckenOptions};

    /// <summary>
    /// Creates a new control on every call, bound to the shared controller. Each call adds fresh
    /// event subscriptions and replaces the stored control reference.
    /// </summary>
    private EntwässerungsflächenToolViewControl CreateEntwässerungsflächenControl()
    {
      var entwaesserungsflaechenToolViewControl = new EntwässerungsflächenToolViewControl
      {
        DataContext = EntwässerungsflächenController
      };

      // The binding paths are resolved against the controller set as DataContext. In WPF an
      // unmatched path does not throw; it leaves the property at its default.
      entwaesserungsflaechenToolViewControl.SetBinding(EntwässerungsflächenToolViewControl.CanEditEntwässerungsflächenProperty,
        new Binding("CanEditEntwässerungsflächen") {Mode = BindingMode.OneWay});
      entwaesserungsflaechenToolViewControl.SetBinding(EntwässerungsflächenToolViewControl.FreiflächenErgebnisseProperty,
        new Binding("FreiflächenErgebnisse") {Mode = BindingMode.OneWay});
      entwaesserungsflaechenToolViewControl.SetBinding(EntwässerungsflächenToolViewControl.RegenwasserOptionsProperty,
        new Binding("RegenwasserOptions") {Mode = BindingMode.OneWay});
      entwaesserungsflaechenToolViewControl.SetBinding(EntwässerungsflächenToolViewControl.DachflächenSelectionProperty,
        new Binding("DachflächenSelection") {Mode = BindingMode.OneWay});
      entwaesserungsflaechenToolViewControl.SetBinding(EntwässerungsflächenToolViewControl.FreiflächenSelectionProperty,
        new Binding("FreiflächenSelection") {Mode = BindingMode.OneWay});
      // Two-way, so switching tabs in the view writes the index back to the controller.
      entwaesserungsflaechenToolViewControl.SetBinding(EntwässerungsflächenToolViewControl.SelectedTabIndexProperty,
        new Binding("SelectedTabIndex") {Mode = BindingMode.TwoWay});
      // The control's area edits, renames, removals and hatching requests are routed to the
      // controller's handlers.
      entwaesserungsflaechenToolViewControl.EntwässerungsflächenEdited += EntwässerungsflächenController.OnEntwässerungsflächenEdited;
      entwaesserungsflaechenToolViewControl.EntwässerungsflächeRenamed += EntwässerungsflächenController.OnEntwässerungsflächeRenamed;
      entwaesserungsflaechenToolViewControl.EntwässerungsflächeRemoved += EntwässerungsflächenController.OnEntwässerungsflächeRemoved;
      entwaesserungsflaechenToolViewControl.EntwässerungsflächeHatched += EntwässerungsflächenController.OnEntwässerungsflächeHatched;
      entwaesserungsflaechenToolViewControl.IsFlächeReadOnly = false;

      // Stored so that later area changes can refresh this most recent instance.
      _entwässerungsflächenToolViewControl = entwaesserungsflaechenToolViewControl;

      return entwaesserungsflaechenToolViewControl;
    }

    /// <summary>
    /// Bound to the selection, so the diagram follows the selected section and whether the result
    /// is up to date.
    /// </summary>
    private FüllungsgradControl CreateFüllungsgradControl()
    {
      var füllungsgradControl = new FüllungsgradControl
      {
        DataContext = Selection,
        AbwasserTeilstreckenOptionsFactory = GetAbwasserTeilstreckenOptions
      };

      füllungsgradControl.SetBinding(FüllungsgradControl.TeilstreckeProperty,
        new Binding("SelectedTeilstrecke") {Mode = BindingMode.OneWay});
      füllungsgradControl.SetBinding(FüllungsgradControl.IstErgebnisUpToDateProperty,
        new Binding("IsResultUpToDate") {Mode = BindingMode.OneWay});

      return füllungsgradControl;
    }

    /// <summary>
    /// Bound to the selection for the result state, the design result and the selected section.
    /// </summary>
    private WasteWaterVolumeFlowsControl CreateWasteWaterVolumeFlowsControl()
    {
      var volumeFlowsControl = new WasteWaterVolumeFlowsControl
      {
        DataContext = Selection,
        AbwasserOptionsFactory = () => Dpni.GetOptions()
      };

      volumeFlowsControl.SetBinding(WasteWaterVolumeFlowsControl.IstErgebnisUpToDateProperty,
        new Binding("IsResultUpToDate") {Mode = BindingMode.OneWay});
      volumeFlowsControl.SetBinding(WasteWaterVolumeFlowsControl.AuslegungsErgebnisProperty,
        new Binding("AuslegungsErgebnis") {Mode = BindingMode.OneWay});
      // Two-way, so a flow path chosen in this control is written back to the selection.
      volumeFlowsControl.SetBinding(WasteWaterVolumeFlowsControl.SelectedFließwegProperty,
        new Binding("SelectedFließweg") {Mode = BindingMode.TwoWay});
      volumeFlowsControl.SetBinding(WasteWaterVolumeFlowsControl.TeilstreckeProperty,
        new Binding("SelectedTeilstrecke") {Mode = BindingMode.OneWay});

      return volumeFlowsControl;
    }

    private void DpniWasterWater_NetworkChanged(object sender, UpwDocument document)
    {
      // Invoke runs synchronously on the GUI thread and blocks the raising thread until the
      // repository update has finished. The controller and its bindings may only be touched on
      // that thread.
      // Without a dispatcher there is no GUI thread, so the update runs on the raising thread.
      if (_guiDispatcher == null)
      {
        OnNetworkChanged(document);
        return;
      }

      _guiDispatcher.Invoke(() => { OnNetworkChanged(document); });
    }

    /// <summary>
    /// Skipped when no area tool view has been built yet.
    /// </summary>
    private void EntwässerungsflächenControllerEntwässerungsflächenChanged(object sender, EventArgs e)
    {
      _entwässerungsflächenToolViewControl?.Refresh();
    }

    private AbwasserTeilstreckenOptionen GetAbwasserTeilstreckenOptions() =>
      Dpni.GetOptions().DimensioningOptions.AbwasserTeilstreckenOptionen;

    /// <summary>
    /// Reading the property here creates the controller if needed before its repository is updated;
    /// the document argument is not read.
    /// </summary>
    private void OnNetworkChanged(UpwDocument document)
    {
      EntwässerungsflächenController.UpdateEntwässerungsflächenRepository();
    }

    /// <summary>
    /// The edited view model is converted back into options and set inside OnOptionenChanged.
    /// </summary>
    private void OnOptionenViewModelChanged(AbwasserOptionenViewModel viewModel) =>
      OnOptionenChanged(() => { Dpni.SetOptions(AbwasserOptionenViewModelToOptionenConverter.Convert(viewModel)); });

    /// <summary>
    /// Unlike the options dialog, this checks the material configuration's OptionsId rather than
    /// the manufacturer, but it shows the same message when the check fails.
    /// </summary>
    private void ShowOptionsWizard()
    {
      if (Dpni.GetMaterialConfiguration().OptionsId == null)
      {
        DpniGuiUtils.ShowHerstellerNotSetMessage();
        return;
      }

      var dialog = new WasteWaterOptionsWizardDialog();
      var viewModel = CreateOptionenViewModel();
      // As with the options dialog, the edited view model is applied only when the wizard returns
      // true.
      if (dialog.ShowDialog(viewModel, Dpni.DpniProductData.BauteilRepository, Dpni.ProductData,
            Dpni.DpniProductData.MaterialRepository,
            Dpni.GefiltertesPickerDataRepository(),
            DpniWasteWater.RegenspendenPositionsInfoGetter,
            _optionsChangedHandler,
            Dpni.TeilstreckenModell, new DefaultHydraulicOptionen(GetDefaultOptionen()),
            Dpni.DpniProductData.ManufacturerRepository) == true)
        OnOptionenViewModelChanged(viewModel);
    }
  }
}
