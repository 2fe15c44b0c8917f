/*
 * Provides the potable water user interface for a Dpni model on top of DpniUiBaseWithOptions: view
 * registration, options dialogs, quick fixes, analysis rules, and hydraulic, simulation and
 * LORRIVAN reports. The constructor connects model events to UI reactions. A finished circulation
 * simulation and a computed LORRIVAN result refresh the analysis, message box requests show a box
 * whose answer is written back into the event, and the TrinkwasserGalnerelAuslegung calculation
 * event drives a progress indicator. CreateControls registers control factories gated on
 * ProjectState. It also builds the simulation view model, view manager and selections that the
 * simulation views and IDpniSimulationUi.Selection share. Options travel from Dpni into a
 * TrinkwasserOptionenViewModel for editing and return through OnOptionenChanged only when a dialog
 * is confirmed, and each report method builds a printer from the cached options view model and
 * current Dpni state before awaiting it.
 */
using Talrovel.Api.Upw;
using Talrovel.Core.CadCtrl;
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.QuickFixes;
using Talrovel.Common.QuickFixes.Implementation;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.ViewManagement;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Implementation.PotableWater.CirculationSimulation;
using Talrovel.Core.Dpni.Implementation.PotableWater.EntnahmeSimulation;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.PotableWater.QuickFixes;
using Talrovel.Core.Dpni.Ui.Implementation.PotableWater.Simulation;
using Talrovel.Core.Dpni.Ui.Implementation.Properties;
using Talrovel.Core.Dpni.Ui.Implementation.Selections;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Adapters;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Shared.Events;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.GALNEREL.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.GALNEREL.Implementation;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Rohrfolgen;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Diagramme;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Common.Views.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Diagramme;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Apparate;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.Diagramme;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.PropertyGrid.Dependencies;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.PwcStrömungsteiler;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Views.VolumeFlows;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Material.Repositories;
using Talrovel.Lorrivan.Simulation.Reporting;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using MessageBox = Talrovel.Ui.Wpf.Dialogs.MessageBox.MessageBox;
using UiTexts = Talrovel.Core.Dpni.Ui.Implementation.Properties.Resources;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater
{
    /// <summary>
    /// Closes the generic base over TrinkwasserOptionenViewModel and TrinkwasserOptionen, so the
    /// base's cached and default options use these types, and adds IDpniSimulationUi, whose
    /// Selection is implemented explicitly below. Many members cast Dpni to DpniPotableWater or the
    /// calculation options to TrinkwasserOptionen; each such cast throws InvalidCastException when
    /// the object has another runtime type.
    /// </summary>
    public class DpniPotableWaterUi : DpniUiBaseWithOptions<TrinkwasserOptionenViewModel, TrinkwasserOptionen>, IDpniSimulationUi
    {
        #region Fields

        /// <summary>
        /// The same object passed to the base constructor, kept with its concrete type so
        /// NormVolumenstromRepository and Simulation can be reached without casting Dpni.
        /// </summary>
        private readonly DpniPotableWater _dpniPotableWater;
        private readonly IManufacturerRepository _manufatureRepository;
        private readonly IMaterialRepository _materialRepository;
        /// <summary>
        /// One handler instance, created with this UI, is passed to every options view model
        /// factory, to the options dialog and to the wizard. SelectMaterialConfiguration calls its
        /// ErfassungsOptionenChangedHandler directly, so all options edits report changes through
        /// this one object.
        /// </summary>
        private readonly OptionsChangedHandler _optionsChangedHandler;
        /// <summary>
        /// Assigned, together with the view manager and view model below, in CreateControls; each
        /// object created there is built around the single SimulationTopLevelViewModel held in the
        /// field that follows.
        /// </summary>
        private SimulationToplevelSelection _simulationToplevelSelection;
        private SimulationViewManager _simulationViewManager;
        private SimulationTopLevelViewModel _simulationTopLevelViewModel;
        /// <summary>
        /// Disposable returned by the progress indicator's Show while a
        /// TrinkwasserGalnerelAuslegung calculation is reported as running; null when no indicator
        /// is shown. It is read and written only inside the dispatcher callback in
        /// KtsAuslegung_CalculationEvent, so every access happens on the UI thread.
        /// </summary>
        private IDisposable _ktsProgress;

        #endregion

        #region Properties

        /// <summary>
        /// Created once in the constructor and never replaced. Besides driving the progress
        /// indicator through its CalculationEvent, it is handed to
        /// TrinkwasserBauteilEigenschaftenDependencies, so component property editing works with
        /// this same instance.
        /// </summary>
        public ITrinkwasserGalnerelAuslegung TrinkwasserKtsAuslegung { get; }

        /// <summary>
        /// Typed public access to the same object that the explicit IDpniSimulationUi.Selection
        /// returns.
        /// </summary>
        public SimulationToplevelSelection SimulationToplevelSelection => _simulationToplevelSelection;

        #endregion

        #region Construction & Destruction

        /// <summary>
        /// Passes the shared arguments to the base, then connects the model's events. Circulation
        /// simulation completion and LORRIVAN results both end in RefreshAnalyseViewModel, and
        /// model message box requests go to HandleMessageBoxEvent. The manufacturer and material
        /// repositories kept as fields are used later, when reports, option dialogs and the
        /// splitter overview are created.
        /// </summary>
        public DpniPotableWaterUi(DpniPotableWater dpniPotableWater, Action<IEnumerable<string>> zoomHandlesFunc, IManufacturerRepository manufatureRepository, Func<IComponentSelectionService> componentSelectionServiceFactory, Action<AnalyticalResult> createAnalyseLegend, bool activateInternalMessageView, IMaterialRepository materialRepository, IEnumerable<MaterialConfiguration> availableMaterialConfigurations, AssortmentId assortmentId)
            : base(dpniPotableWater, createAnalyseLegend, componentSelectionServiceFactory, activateInternalMessageView, availableMaterialConfigurations, assortmentId)
        {
            InternalSelection.ZoomHandlesFunc = zoomHandlesFunc;

            dpniPotableWater.Simulation.SimulationFinished += SimulationSimulationFinished;

            // The simulation selection receives the same zoom callback as the internal selection,
            // so zoom requests from either selection end in the caller's zoomHandlesFunc.
            SimulationSelection.ZoomHandlesFunc = zoomHandlesFunc;

            _dpniPotableWater = dpniPotableWater;
            _manufatureRepository = manufatureRepository;
            _materialRepository = materialRepository;

            _optionsChangedHandler = new OptionsChangedHandler(this);

            // TrinkwasserUI.Init is a static call fed with the material repository from
            // Dpni.DpniProductData; it runs before the GALNEREL design object is created, and
            // every construction of this class repeats it.
            TrinkwasserUI.Init(Dpni.DpniProductData.MaterialRepository);
            // The design object takes Dpni's product data, material repository and product data
            // path, all read through the base. Its CalculationEvent handler is attached before the
            // instance is published through TrinkwasserKtsAuslegung.
            var ktsAuslegung = new TrinkwasserGalnerelAuslegung(Dpni.ProductData, Dpni.DpniProductData.MaterialRepository, Dpni.DpniProductData.ProductDataPath);
            ktsAuslegung.CalculationEvent += KtsAuslegung_CalculationEvent;
            TrinkwasserKtsAuslegung = ktsAuslegung;

            // The model raises MessageBox to ask the user a question; HandleMessageBoxEvent shows
            // the box and stores the answer in the event object, which the model can read once the
            // handler returns.
            dpniPotableWater.MessageBox += HandleMessageBoxEvent;
            // A finished LORRIVAN simulation changes the inputs of the analysis rules, so the analysis
            // view model is rebuilt, just as for the circulation simulation.
            dpniPotableWater.LorrivanSimulation.LorrivanSimulationResultComputed += (sender, e) => RefreshAnalyseViewModel();
        }

        #endregion

        #region IDpniSimulationUi Members

        /// <summary>
        /// The explicit interface implementation exposes the top-level selection, which joins the
        /// circulation simulation and LORRIVAN selections. It is null until CreateControls has run.
        /// </summary>
        IDpniSelection IDpniSimulationUi.Selection => _simulationToplevelSelection;
        /// <summary>
        /// Private alias for the same field, used by the constructor to pass on the zoom callback.
        /// </summary>
        private SimulationToplevelSelection SimulationSelection => _simulationToplevelSelection;

        #endregion

        /// <summary>
        /// Combines two factories in a QuickFixFactoryComposition. The potable water factory gets a
        /// lambda for Dpni.AuslegungsErgebnis, so it reads the design result current whenever the
        /// lambda is invoked, not the one present when this method ran. The generic Dpni factory
        /// gets ShowOptionDialog, so a quick fix can open the options dialog, plus the component
        /// selection factory and GetBauteileEigenschaftenDependencies as a method group, which
        /// builds new dependencies on each use.
        /// </summary>
        public override IQuickFixFactory CreateIQuickFixFactory()
        {
            var qfFactory = new QuickFixFactoryComposition();
            qfFactory.AddFactory(new PotableWaterQuickFixFactory(() => Dpni.AuslegungsErgebnis, this, GetAlleTeilstrecken));
            qfFactory.AddFactory(new DpniQuickFixFactory(ShowOptionDialog, GetAlleTeilstrecken, ComponentSelectionServiceFactory, GetBauteileEigenschaftenDependencies, this));
            return qfFactory;
        }

        /// <summary>
        /// For the seven potable water result views the answer is decided here and the base is not
        /// asked: each is valid only when Dpni.ProjectState is Calculated or a later state.
        /// Example: PressureLine with a state below Calculated returns false, while
        /// SimulationDashboard is not in the table and falls through to base.IsControlValid. The
        /// condition matches the visibility predicates given to the same ids in CreateControls, so
        /// the two places need to change together.
        /// </summary>
        public override bool IsControlValid(ControlId controlId)
        {
            if (new Dictionary<ControlId, Func<bool>>
            {
                { DpniPotableWaterControls.Apparats, () => Dpni.ProjectState >= ProjectState.Calculated },
                { DpniPotableWaterControls.PressureLine, () => Dpni.ProjectState >= ProjectState.Calculated },
                { DpniPotableWaterControls.StagnationTemperature, () => Dpni.ProjectState >= ProjectState.Calculated },
                { DpniPotableWaterControls.PotableWaterVolumeFlows, () => Dpni.ProjectState >= ProjectState.Calculated },
                { DpniPotableWaterControls.TemperatureDiagram, () => Dpni.ProjectState >= ProjectState.Calculated },
                { DpniPotableWaterControls.HygieneCharts, () => Dpni.ProjectState >= ProjectState.Calculated },
                { DpniPotableWaterControls.PwcSplitterOverview, () => Dpni.ProjectState >= ProjectState.Calculated },
            }.ContainsKey(controlId)) { return new Dictionary<ControlId, Func<bool>>
            {
                { DpniPotableWaterControls.Apparats, () => Dpni.ProjectState >= ProjectState.Calculated },
                { DpniPotableWaterControls.PressureLine, () => Dpni.ProjectState >= ProjectState.Calculated },
                { DpniPotableWaterControls.StagnationTemperature, () => Dpni.ProjectState >= ProjectState.Calculated },
                { DpniPotableWaterControls.PotableWaterVolumeFlows, () => Dpni.ProjectState >= ProjectState.Calculated },
                { DpniPotableWaterControls.TemperatureDiagram, () => Dpni.ProjectState >= ProjectState.Calculated },
                { DpniPotableWaterControls.HygieneCharts, () => Dpni.ProjectState >= ProjectState.Calculated },
                {DpniPotableWaterControls.PwcSplitterOverview, () => Dpni.ProjectState >= ProjectState.Calculated  },
            }[controlId]();
            }

            return base.IsControlValid(controlId);
        }

        /// <summary>
        /// Builds the options view models through a fresh PotableWaterOptionsViewModelFactory
        /// seeded with CachedOptionenViewModel and with defaults converted from Dpni. The printer
        /// then gets both the cached view model and a getter for it, plus the factory's
        /// DruckerhöhungsOptionenViewModel. It also receives Dpni's messages, network, rooms and
        /// the derivative of the current material configuration, and prints with the current design
        /// result. ExportHydraulicReportAsync repeats this setup and differs only in the final
        /// printer call.
        /// </summary>
        public override async Task<bool> PrintHydraulicReportAsync(
            string applicationConfigDirectory,
            string userConfigDirectory,
            string defaultOptionsDirectory,
            string tempDirectory,
            string privateDocumentsDirectory,
            string applicationVersion,
            IUserDataRepository userDataRepository,
            Func<ProjektDeckblatt> getProjektDeckblatt,
            Func<Core.ProjectAndApplicationData.ApplicationData.SeitenLayoutOptionen> getSeitenLayoutOptionen,
            Func<bool> editProjectData,
            Func<string, bool> editApplicationData,
            IntPtr ownerWindowHandle,
            IEnumerable<PlaneInfo> planeInfos)
        {
            // GetDefaultOptionen converts Dpni's defaults anew on each call, so the factory sees
            // the defaults as they are at print time.
            PotableWaterOptionsViewModelFactory potableWaterOptionsViewModelFactory = new PotableWaterOptionsViewModelFactory();
            potableWaterOptionsViewModelFactory.CreateViewModels(CachedOptionenViewModel,
                                                               Dpni.ProductData,
                                                               Dpni.GefiltertesPickerDataRepository(),
                                                               Dpni.TeilstreckenModell,
                                                               new DefaultHydraulicOptionen(GetDefaultOptionen()),
                                                               _optionsChangedHandler,
                                                               Dpni.DpniProductData.ManufacturerRepository,
                                                               OnBauteilPropertyChanged,
                                                               _materialRepository
                                                             );

            UpwDocument network = Dpni.Network;
            // The Rohrfolge provider is passed as a lambda, so it is fetched from Dpni, and Dpni
            // is cast to DpniPotableWater, only when the printer asks for it.
            PotableWaterHydraulicReportPrinter potableWaterHydraulicReportPrinter = new PotableWaterHydraulicReportPrinter(
                                                             Dpni.ProductData,
                                                             Dpni.DpniProductData.MaterialRepository,
                                                             () => CachedOptionenViewModel,
                                                             () => ((DpniPotableWater)Dpni).GetRohrfolgeProvider(),
                                                             CachedOptionenViewModel,
                                                             applicationConfigDirectory,
                                                             userConfigDirectory,
                                                             defaultOptionsDirectory,
                                                             tempDirectory,
                                                             privateDocumentsDirectory,
                                                             applicationVersion,
                                                             userDataRepository,
                                                             Dpni.Messages,
                                                             MessageGroupProvider,
                                                             CachedOptionenViewModel.Nutzungsarten,
                                                             CachedOptionenViewModel,
                                                             potableWaterOptionsViewModelFactory.DruckerhöhungsOptionenViewModel,
                                                             network,
                                                             planeInfos,
                                                             _manufatureRepository,
                                                             RaumRepository,
                                                             Dpni.GetMaterialConfiguration().Derivat,
                                                             Dpni.DpniProductData.BauteilRepository
                                                             );

            // ConfigureAwait(true) resumes after the await on the captured synchronization
            // context, which keeps the continuation on the UI thread when the call starts there.
            // The cast of AuslegungsErgebnis passes null through unchanged and throws
            // InvalidCastException for a result of another runtime type.
            return await potableWaterHydraulicReportPrinter.PrintHydraulicReportAsync(getProjektDeckblatt,
                                                                                        getSeitenLayoutOptionen,
                                                                                        editProjectData,
                                                                                        editApplicationData,
                                                                                        (ITrinkwasserAuslegungsErgebnis)Dpni.AuslegungsErgebnis,
                                                                                        // conversion is safe, because this is a dpni for potable water calculations
                                                                                        ownerWindowHandle,
                                                                                        _dpniPotableWater.NormVolumenstromRepository,
                                                                                        GetTeilstreckenTabellenDependencies(),
                                                                                        Dpni.DocumentFileName,
                                                                                        PrintService_PrintFileExported
                                                                              )
                                                                        .ConfigureAwait(true);
        }

        /// <summary>
        /// Same setup as PrintHydraulicReportAsync; only the final call exports instead of
        /// printing, so any change to the printer arguments belongs in both methods.
        /// </summary>
        public override async Task<bool> ExportHydraulicReportAsync(string applicationConfigDirectory,
                                                                    string userConfigDirectory,
                                                                    string defaultOptionsDirectory,
                                                                    string tempDirectory,
                                                                    string privateDocumentsDirectory,
                                                                    string applicationVersion,
                                                                    IUserDataRepository userDataRepository,
                                                                    Func<ProjektDeckblatt> getProjektDeckblatt,
                                                                    Func<Core.ProjectAndApplicationData.ApplicationData.SeitenLayoutOptionen> getSeitenLayoutOptionen,
                                                                    Func<bool> editProjectData,
                                                                    Func<string, bool> editApplicationData,
                                                                    IntPtr ownerWindowHandle,
                                                                    IEnumerable<PlaneInfo> planeInfos)
        {
            PotableWaterOptionsViewModelFactory potableWaterOptionsViewModelFactory = new PotableWaterOptionsViewModelFactory();
            potableWaterOptionsViewModelFactory.CreateViewModels(CachedOptionenViewModel,
                                                               Dpni.ProductData,
                                                               Dpni.GefiltertesPickerDataRepository(),
                                                               Dpni.TeilstreckenModell,
                                                               new DefaultHydraulicOptionen(GetDefaultOptionen()),
                                                               _optionsChangedHandler,
                                                               Dpni.DpniProductData.ManufacturerRepository,
                                                               OnBauteilPropertyChanged,
                                                               _materialRepository
                                                             );

            UpwDocument network = Dpni.Network;
            PotableWaterHydraulicReportPrinter potableWaterHydraulicReportPrinter = new PotableWaterHydraulicReportPrinter(
                                                             Dpni.ProductData,
                                                             Dpni.DpniProductData.MaterialRepository,
                                                             () => CachedOptionenViewModel,
                                                             () => ((DpniPotableWater)Dpni).GetRohrfolgeProvider(),
                                                             CachedOptionenViewModel,
                                                             applicationConfigDirectory,
                                                             userConfigDirectory,
                                                             defaultOptionsDirectory,
                                                             tempDirectory,
                                                             privateDocumentsDirectory,
                                                             applicationVersion,
                                                             userDataRepository,
                                                             Dpni.Messages,
                                                             MessageGroupProvider,
                                                             CachedOptionenViewModel.Nutzungsarten,
                                                             CachedOptionenViewModel,
                                                             potableWaterOptionsViewModelFactory.DruckerhöhungsOptionenViewModel,
                                                             network,
                                                             planeInfos,
                                                             _manufatureRepository,
                                                             RaumRepository,
                                                             Dpni.GetMaterialConfiguration().Derivat,
                                                             Dpni.DpniProductData.BauteilRepository
                                                             );

            return await potableWaterHydraulicReportPrinter.ExportHydraulicReportAsync(getProjektDeckblatt,
                                                                                        getSeitenLayoutOptionen,
                                                                                        editProjectData,
                                                                                        editApplicationData,
                                                                                        (ITrinkwasserAuslegungsErgebnis)Dpni.AuslegungsErgebnis,
                                                                                        // conversion is safe, because this is a dpni for potable water calculations
                                                                                        ownerWindowHandle,
                                                                                        _dpniPotableWater.NormVolumenstromRepository,
                                                                                        GetTeilstreckenTabellenDependencies(),
                                                                                        Dpni.DocumentFileName,
                                                                                        PrintService_PrintFileExported
                                                                              )
                                                                        .ConfigureAwait(true);
        }

        /// <summary>
        /// Uses PotableWaterSimulationReportPrinter, which takes only product data, directories,
        /// user data, the document file name, rooms and the material configuration's derivative;
        /// the report content comes from the model of the circulation simulation container.
        /// ExportSimulationReportAsync mirrors it up to the final call.
        /// </summary>
        public async Task<bool> PrintSimulationReportAsync(string applicationConfigDirectory,
                                                           string userConfigDirectory,
                                                           string defaultOptionsDirectory,
                                                           string tempDirectory,
                                                           string privateDocumentsDirectory,
                                                           string applicationVersion,
                                                           IUserDataRepository userDataRepository,
                                                           Func<ProjektDeckblatt> getProjektDeckblatt,
                                                           Func<Core.ProjectAndApplicationData.ApplicationData.SeitenLayoutOptionen> getSeitenLayoutOptionen,
                                                           Func<bool> editProjectData,
                                                           Func<string, bool> editApplicationData,
                                                           IntPtr ownerWindowHandle)
        {
            PotableWaterOptionsViewModelFactory potableWaterOptionsViewModelFactory = new PotableWaterOptionsViewModelFactory();
            potableWaterOptionsViewModelFactory.CreateViewModels(CachedOptionenViewModel,
                                                               Dpni.ProductData,
                                                               Dpni.GefiltertesPickerDataRepository(),
                                                               Dpni.TeilstreckenModell,
                                                               new DefaultHydraulicOptionen(GetDefaultOptionen()),
                                                               _optionsChangedHandler,
                                                               Dpni.DpniProductData.ManufacturerRepository,
                                                               OnBauteilPropertyChanged,
                                                               _materialRepository
                                                             );

            PotableWaterSimulationReportPrinter potableWaterSimulationReportPrinter = new PotableWaterSimulationReportPrinter(
                                                             Dpni.DpniProductData,
                                                             applicationConfigDirectory,
                                                             userConfigDirectory,
                                                             defaultOptionsDirectory,
                                                             tempDirectory,
                                                             privateDocumentsDirectory,
                                                             applicationVersion,
                                                             userDataRepository,
                                                             Dpni.DocumentFileName,
                                                             RaumRepository,
                                                             Dpni.GetMaterialConfiguration().Derivat
                                                             );

            // First throws InvalidOperationException when the simulation holds no
            // CirculationSimulationContainer, and the returned task then completes with that
            // exception; with several containers, only the first in GetContainers order is
            // reported.
            CirculationSimulationContainer container = _dpniPotableWater.Simulation.GetContainers().OfType<CirculationSimulationContainer>().First();
            return await potableWaterSimulationReportPrinter.PrintSimulationReportAsync(getProjektDeckblatt,
                                                                                         getSeitenLayoutOptionen,
                                                                                         editProjectData,
                                                                                         editApplicationData,
                                                                                         ownerWindowHandle,
                                                                                         container.Model,
                                                                                         Dpni.DocumentFileName,
                                                                                         PrintService_PrintFileExported
                                                                              )
                                                                        .ConfigureAwait(true);
        }

        /// <summary>
        /// Export counterpart of PrintSimulationReportAsync with the same container rule: without a
        /// CirculationSimulationContainer the task completes with InvalidOperationException.
        /// </summary>
        public async Task<bool> ExportSimulationReportAsync(string applicationConfigDirectory,
                                                            string userConfigDirectory,
                                                            string defaultOptionsDirectory,
                                                            string tempDirectory,
                                                            string privateDocumentsDirectory,
                                                            string applicationVersion,
                                                            IUserDataRepository userDataRepository,
                                                            Func<ProjektDeckblatt> getProjektDeckblatt,
                                                            Func<Core.ProjectAndApplicationData.ApplicationData.SeitenLayoutOptionen> getSeitenLayoutOptionen,
                                                            Func<bool> editProjectData,
                                                            Func<string, bool> editApplicationData,
                                                            IntPtr ownerWindowHandle)
        {
            PotableWaterOptionsViewModelFactory potableWaterOptionsViewModelFactory = new PotableWaterOptionsViewModelFactory();
            potableWaterOptionsViewModelFactory.CreateViewModels(CachedOptionenViewModel,
                                                               Dpni.ProductData,
                                                               Dpni.GefiltertesPickerDataRepository(),
                                                               Dpni.TeilstreckenModell,
                                                               new DefaultHydraulicOptionen(GetDefaultOptionen()),
                                                               _optionsChangedHandler,
                                                               Dpni.DpniProductData.ManufacturerRepository,
                                                               OnBauteilPropertyChanged,
                                                               _materialRepository
                                                             );

            PotableWaterSimulationReportPrinter potableWaterSimulationReportPrinter = new PotableWaterSimulationReportPrinter(
                                                             Dpni.DpniProductData,
                                                             applicationConfigDirectory,
                                                             userConfigDirectory,
                                                             defaultOptionsDirectory,
                                                             tempDirectory,
                                                             privateDocumentsDirectory,
                                                             applicationVersion,
                                                             userDataRepository,
                                                             Dpni.DocumentFileName,
                                                             RaumRepository,
                                                             Dpni.GetMaterialConfiguration().Derivat
                                                             );

            CirculationSimulationContainer container = _dpniPotableWater.Simulation.GetContainers().OfType<CirculationSimulationContainer>().First();
            return await potableWaterSimulationReportPrinter.ExportSimulationReportAsync(getProjektDeckblatt,
                                                                                         getSeitenLayoutOptionen,
                                                                                         editProjectData,
                                                                                         editApplicationData,
                                                                                         ownerWindowHandle,
                                                                                         container.Model,
                                                                                         Dpni.DocumentFileName,
                                                                                         PrintService_PrintFileExported
                                                                              )
                                                                        .ConfigureAwait(true);
        }

        /// <summary>
        /// Prints the LORRIVAN simulation report for the data sets passed in. Unlike the other reports,
        /// the printer receives the product data's default derivative rather than the one from the
        /// current material configuration.
        /// </summary>
        public async Task<bool> PrintLorrivanSimulationReportAsync(string applicationConfigDirectory,
                                                           string userConfigDirectory,
                                                           string defaultOptionsDirectory,
                                                           string tempDirectory,
                                                           string privateDocumentsDirectory,
                                                           string applicationVersion,
                                                           IUserDataRepository userDataRepository,
                                                           Func<ProjektDeckblatt> getProjektDeckblatt,
                                                           Func<Core.ProjectAndApplicationData.ApplicationData.SeitenLayoutOptionen> getSeitenLayoutOptionen,
                                                           Func<bool> editProjectData,
                                                           Func<string, bool> editApplicationData,
                                                           IntPtr ownerWindowHandle,
                                                           LorrivanSimulationReportData[] lorrivanSimulationReportDatas)
        {
            PotableWaterOptionsViewModelFactory potableWaterOptionsViewModelFactory = new PotableWaterOptionsViewModelFactory();
            potableWaterOptionsViewModelFactory.CreateViewModels(CachedOptionenViewModel,
                                                               Dpni.ProductData,
                                                               Dpni.GefiltertesPickerDataRepository(),
                                                               Dpni.TeilstreckenModell,
                                                               new DefaultHydraulicOptionen(GetDefaultOptionen()),
                                                               _optionsChangedHandler,
                                                               Dpni.DpniProductData.ManufacturerRepository,
                                                               OnBauteilPropertyChanged,
                                                               _materialRepository
                                                             );

            PotableWaterLorrivanSimulationReportPrinter potableWaterSimulationReportPrinter = new PotableWaterLorrivanSimulationReportPrinter(
                                                             Dpni.DpniProductData,
                                                             applicationConfigDirectory,
                                                             userConfigDirectory,
                                                             defaultOptionsDirectory,
                                                             tempDirectory,
                                                             privateDocumentsDirectory,
                                                             applicationVersion,
                                                             userDataRepository,
                                                             Dpni.DocumentFileName,
                                                             RaumRepository,
                                                             this.Dpni.DpniProductData.DefaultDerivat
                                                             );

            // The LORRIVAN simulation object itself goes to the printer together with the report
            // data sets supplied by the caller; the cast throws InvalidCastException if Dpni is
            // not a DpniPotableWater.
            var lorrivanSimulation = ((DpniPotableWater)Dpni).LorrivanSimulation;

            return await potableWaterSimulationReportPrinter.PrintLorrivanSimulationReportAsync(getProjektDeckblatt,
                                                                                            getSeitenLayoutOptionen,
                                                                                            editProjectData,
                                                                                            editApplicationData,
                                                                                            ownerWindowHandle,
                                                                                            lorrivanSimulation,
                                                                                            Dpni.DocumentFileName,
                                                                                            PrintService_PrintFileExported,
                                                                                            lorrivanSimulationReportDatas
                                                                              )
                                                                        .ConfigureAwait(true);
        }

        /// <summary>
        /// Same setup as PrintLorrivanSimulationReportAsync; it exports instead of printing.
        /// </summary>
        public override async Task<bool> ExportLorrivanSimulationReportAsync(string applicationConfigDirectory,
                                                            string userConfigDirectory,
                                                            string defaultOptionsDirectory,
                                                            string tempDirectory,
                                                            string privateDocumentsDirectory,
                                                            string applicationVersion,
                                                            IUserDataRepository userDataRepository,
                                                            Func<ProjektDeckblatt> getProjektDeckblatt,
                                                            Func<Core.ProjectAndApplicationData.ApplicationData.SeitenLayoutOptionen> getSeitenLayoutOptionen,
                                                            Func<bool> editProjectData,
                                                            Func<string, bool> editApplicationData,
                                                            IntPtr ownerWindowHandle,
                                                            LorrivanSimulationReportData[] lorrivanSimulationReportDatas)
        {
            PotableWaterOptionsViewModelFactory potableWaterOptionsViewModelFactory = new PotableWaterOptionsViewModelFactory();
            potableWaterOptionsViewModelFactory.CreateViewModels(CachedOptionenViewModel,
                                                               Dpni.ProductData,
                                                               Dpni.GefiltertesPickerDataRepository(),
                                                               Dpni.TeilstreckenModell,
                                                               new DefaultHydraulicOptionen(GetDefaultOptionen()),
                                                               _optionsChangedHandler,
                                                               Dpni.DpniProductData.ManufacturerRepository,
                                                               OnBauteilPropertyChanged,
                                                               _materialRepository
                                                             );

            PotableWaterLorrivanSimulationReportPrinter potableWaterSimulationReportPrinter = new PotableWaterLorrivanSimulationReportPrinter(
                                                             Dpni.DpniProductData,
                                                             applicationConfigDirectory,
                                                             userConfigDirectory,
                                                             defaultOptionsDirectory,
                                                             tempDirectory,
                                                             privateDocumentsDirectory,
                                                             applicationVersion,
                                                             userDataRepository,
                                                             Dpni.DocumentFileName,
                                                             RaumRepository,
                                                             this.Dpni.DpniProductData.DefaultDerivat
                                                             );

            var lorrivanSimulation = ((DpniPotableWater)Dpni).LorrivanSimulation;

            return await potableWaterSimulationReportPrinter.ExportLorrivanSimulationReportAsync(getProjektDeckblatt,
                                                                                            getSeitenLayoutOptionen,
                                                                                            editProjectData,
                                                                                            editApplicationData,
                                                                                            ownerWindowHandle,
                                                                                            lorrivanSimulation,
                                                                                            Dpni.DocumentFileName,
                                                                                            PrintService_PrintFileExported,
                                                                                            lorrivanSimulationReportDatas
                                                                              )
                                                                        .ConfigureAwait(true);
        }

        /// <summary>
        /// The configuration is set on Dpni before the handler call, so anything the handler reads
        /// from Dpni already reflects the new configuration. ResetCachedOptionen runs last, only
        /// after both of these steps.
        /// </summary>
        public override void SelectMaterialConfiguration(MaterialConfiguration materialConfiguration)
        {
            Dpni.SetMaterialConfiguration(materialConfiguration);
            _optionsChangedHandler.ErfassungsOptionenChangedHandler(new Core.Hydraulic.Services.Events.ErfassungsOptionenChangedEvent());
            ResetCachedOptionen();
        }

        /// <summary>
        /// The two checks are independent; a DialogId other than OptionsDialog or OptionsWizard
        /// does nothing, and from here the options dialog opens on OptionsDialogPanel.Undefined.
        /// </summary>
        public override void ShowDialog(DialogId dialogId)
        {
            if (dialogId == DpniDialogs.OptionsDialog) { ShowOptionDialog(OptionsDialogPanel.Undefined);}
            if (dialogId == DpniDialogs.OptionsWizard) { ShowOptionsWizard(); }
        }

        /// <summary>
        /// Refuses to open while the current options have no HerstellerId and shows the
        /// Hersteller-not-set message instead. Otherwise a view model is built from
        /// Dpni.GetOptions() and edited in the dialog together with repositories, the Teilstrecken
        /// model, defaults and the shared handler. Only a true dialog result sends it back through
        /// OnOptionenViewModelChanged; false or null skips that step.
        /// </summary>
        public override void ShowOptionDialog(OptionsDialogPanel optionsDialogPanel = OptionsDialogPanel.Undefined)
        {
            if (Dpni.GetOptions().HerstellerId == null)
            {
                DpniGuiUtils.ShowHerstellerNotSetMessage();
                return;
            }

            PotableWaterOptionDialog optionsDialog = new PotableWaterOptionDialog();
            TrinkwasserOptionenViewModel optionenViewModel = CreateOptionenViewModel();
            if (optionsDialog.ShowDialog(optionenViewModel, Dpni.DpniProductData.BauteilRepository, Dpni.ProductData, Dpni.DpniProductData.MaterialRepository, Dpni.DpniProductData.ManufacturerRepository, Dpni.GefiltertesPickerDataRepository(),
                _dpniPotableWater.NormVolumenstromRepository, Dpni.TeilstreckenModell, _optionsChangedHandler, new DefaultHydraulicOptionen(GetDefaultOptionen()), optionsDialogPanel, OnBauteilPropertyChanged) ?? false)
            {
                OnOptionenViewModelChanged(optionenViewModel);
            }
        }

        /// <summary>
        /// The LORRIVAN containers are read through a factory so the rules always evaluate the
        /// containers that exist when the analysis runs, not those present when the repository was
        /// created.
        /// </summary>
        protected override IAnalyseRuleRepository CreateAnalyseRuleRepository()
        {
            DpniPotableWater dpni = (DpniPotableWater)Dpni;
            return new PotableWaterAnalyseRuleRepository(dpni, () => dpni.LorrivanSimulation.GetLorrivanContainers().OfType<LorrivanStrategyNetworkContainer>().ToArray());
        }

        /// <summary>
        /// The base registers its controls first. Dictionary.Add throws ArgumentException on a key
        /// already present, so none of the ids added here may also be added by the base, and each
        /// may appear only once. Potable water result views are registered with factory method
        /// groups, then the simulation objects are built, and the simulation views come last
        /// because their entries are produced by the SimulationViewManager created in between.
        /// </summary>
        protected override void CreateControls(Dictionary<ControlId, DpniControlInformation> controls)
        {
            base.CreateControls(controls);
            DpniPotableWater dpniPotableWater = (DpniPotableWater)Dpni;

            // The factory is only a method group, so the control is not built here. The lambda
            // reads Dpni.ProjectState each time it is evaluated, so a project that becomes
            // Calculated later enables the view without registering it again.
            controls.Add(DpniPotableWaterControls.PotableWaterVolumeFlows,
                         new DpniControlInformation(CreatePotableWaterVolumeFlowsContainerControl,
                                                    () => Dpni.ProjectState >= ProjectState.Calculated)
                        );

            controls.Add(DpniPotableWaterControls.TemperatureDiagram,
                         new DpniControlInformation(CreateTemperaturVerlaufContainerControl,
                                                    () => Dpni.ProjectState >= ProjectState.Calculated)
                        );

            controls.Add(DpniPotableWaterControls.PressureLine,
                         new DpniControlInformation(CreateDruckVerlaufContainerControl,
                                                    () => Dpni.ProjectState >= ProjectState.Calculated)
                        );

            controls.Add(DpniPotableWaterControls.StagnationTemperature,
                         new DpniControlInformation(CreateStagnationsTemperaturVerlaufControl,
                                                    () => Dpni.ProjectState >= ProjectState.Calculated)
                        );

            controls.Add(DpniPotableWaterControls.Apparats,
                         new DpniControlInformation(CreateApparatsControl,
                                                    () => Dpni.ProjectState >= ProjectState.Calculated)
                        );

            controls.Add(DpniPotableWaterControls.HygieneCharts,
                         new DpniControlInformation(CreateHygieneControl,
                                                    () => Dpni.ProjectState >= ProjectState.Calculated)
                        );

            controls.Add(DpniPotableWaterControls.PwcSplitterOverview,
                        new DpniControlInformation(CreatePwcSplitterOverviewControl,
                                                   () => Dpni.ProjectState >= ProjectState.Calculated)
                        );

            // One LorrivanDpniSelection instance is given to both the top-level view model and the
            // top-level selection, so both work on the same LORRIVAN selection. The view model has
            // to exist before the view manager and the circulation SimulationSelection, which both
            // take it. SimulationSelection reads the design result through a lambda, so it follows
            // later recalculations.
            LorrivanDpniSelection lorrivanSelection = new LorrivanDpniSelection();
            _simulationTopLevelViewModel = new SimulationTopLevelViewModel(dpniPotableWater, lorrivanSelection);
            _simulationViewManager = new SimulationViewManager(_simulationTopLevelViewModel, dpniPotableWater, this);

            SimulationSelection simulationSelection = new SimulationSelection(_simulationTopLevelViewModel, () => Dpni.AuslegungsErgebnis);
            _simulationToplevelSelection = new SimulationToplevelSelection(_simulationTopLevelViewModel, simulationSelection, lorrivanSelection);

            // Any change of the selected simulation object calls OnRefreshViewStates, so the base
            // re-evaluates its views.
            _simulationTopLevelViewModel.SelectedObjectChanged += _simulationTopLevelViewModel_SelectedObjectChanged;

            // FlowpathData is a base control id, but its entry is added here with
            // CreateFlowpathDataView and the same Calculated gate as the potable water result
            // views.
            controls.Add(DpniBaseControls.FlowpathData,
                new DpniControlInformation(CreateFlowpathDataView,
                                               () => Dpni.ProjectState >= ProjectState.Calculated)
                             );

            // Each simulation and LORRIVAN entry is taken from the view manager, which supplies
            // the factory and availability for each id; these lines need _simulationViewManager,
            // assigned above.
            controls.Add(DpniPotableWaterControls.SimulationMainControl, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.SimulationMainControl));
            controls.Add(DpniPotableWaterControls.SimulationSectionTable, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.SimulationSectionTable));
            controls.Add(DpniPotableWaterControls.SimulationCirculation, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.SimulationCirculation));
            controls.Add(DpniPotableWaterControls.SimulationTemperatureDiagram, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.SimulationTemperatureDiagram));
            controls.Add(DpniPotableWaterControls.SimulationInlinerTemperatureDiagram, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.SimulationInlinerTemperatureDiagram));
            controls.Add(DpniPotableWaterControls.SimulationPressureLine, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.SimulationPressureLine));
            controls.Add(DpniPotableWaterControls.SimulationDashboard, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.SimulationDashboard));
            controls.Add(DpniPotableWaterControls.SimulationLogBox, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.SimulationLogBox));
            controls.Add(DpniPotableWaterControls.SimulationSymbolView, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.SimulationSymbolView));
            controls.Add(DpniPotableWaterControls.SimulationMeasurePointlView, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.SimulationMeasurePointlView));
            controls.Add(DpniPotableWaterControls.LorrivanSimulationSectionTableControl, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.LorrivanSimulationSectionTableControl));
            controls.Add(DpniPotableWaterControls.LorrivanCirculationSystemControl, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.LorrivanCirculationSystemControl));
            controls.Add(DpniPotableWaterControls.LorrivanWaterChangeSequencesControl, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.LorrivanWaterChangeSequencesControl));
            controls.Add(DpniPotableWaterControls.LorrivanWaterExtractionEndpointDetailsControl, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.LorrivanWaterExtractionEndpointDetailsControl));
            controls.Add(DpniPotableWaterControls.LorrivanTemperatureCurveControl, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.LorrivanTemperatureCurveControl));
            controls.Add(DpniPotableWaterControls.LorrivanSimulationDashboard, _simulationViewManager.GetControlInformation(DpniPotableWaterControls.LorrivanSimulationDashboard));
        }

        private void _simulationTopLevelViewModel_SelectedObjectChanged(object sender, EventArgs e)
        {
            OnRefreshViewStates();
        }

        /// <summary>
        /// Each call builds a new TrinkwasserBauteilEigenschaftenDependencies. Most options are
        /// passed as lambdas that cast Dpni.GetCalculationOptions() or read CachedOptionenViewModel
        /// anew on every invocation, so edits made after construction are seen. For example, after
        /// the options dialog changes HydrantenOptionen, the next call of that lambda returns the
        /// new value. The strategy lambda creates fresh Zähler, Filter, Apparate and Rohrtrenner
        /// strategies on each call, and RequestProjectEvaluation fills two callback slots.
        /// </summary>
        protected override BauteilEigenschaftenDependencies GetBauteileEigenschaftenDependencies()
        {
            var dpni = (DpniPotableWater)Dpni;
            return new TrinkwasserBauteilEigenschaftenDependencies(
                                     () => Dpni.ProductData,
                                     TrinkwasserKtsAuslegung,
                                     dpni.DpniProductData.MaterialRepository,
                                     dpni.DpniProductData.ManufacturerRepository,
                                     dpni.AktiveProduktfolgenRepository,
                                     GetAlleTeilstrecken,
                                     v => dpni.GetVerbraucherFließwege(v),
                                     RequestProjectEvaluation,
                                     RequestProjectEvaluation,
                                     at => ((TrinkwasserOptionen)dpni.GetCalculationOptions()).ApparateDimensionierungsOptionen.GetMaximalerDruckerverlust(at),
                                     () => new DimensionierungsStrategie[]
                                     {
                                        new ZählerDimensionierungsStrategie(Dpni.ProductData),
                                        new FilterDimensionierungsStrategie(Dpni.ProductData),
                                        new ApparateDimensionierungsStrategie(Dpni.ProductData),
                             new RohrtrennerDimensionierungsStrategie(Dpni.ProductData)
                                     },
                                     () => ((TrinkwasserOptionen)dpni.GetCalculationOptions()).TrinkwasserDimensionierungsOptionen,
                                     () => ((TrinkwasserOptionen)dpni.GetCalculationOptions()).HydrantenOptionen,
                                     dpni.GefiltertesPickerDataRepository,
                                     () => CachedOptionenViewModel.LoadObject<MindestdruckOptionenViewModel>().MindestVersorgungsDruck,
                                     () => CachedOptionenViewModel.LoadObject<MindestdruckOptionenViewModel>().Wasserhärte,
                                     () => CachedOptionenViewModel.LoadObject<MindestdruckOptionenViewModel>().MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln,
                                     () => ((TrinkwasserOptionen)dpni.GetCalculationOptions()).TrinkwasserValidierungsOptionen,
                                     () => CachedOptionenViewModel.Nutzungsarten,
                                     () => CachedOptionenViewModel.Nutzungseinheiten,
                                     () => new DefaultValueAdapter(((TrinkwasserOptionen)dpni.GetCalculationOptions()).BauteilEigenschaftenOptionen),
                                     () => CachedOptionenViewModel.LoadObject<VolumenstromBerechnungsOptionenViewModel>().DefaultNutzungsartId,
                                     () => CachedOptionenViewModel,
                                     () => new DefaultHydraulicOptionen(CachedOptionenViewModel),
                                     new DefaultProductInformationSourceRepository(),
                                     Dpni.DpniProductData.BauteilRepository,
                                     dpni.NormVolumenstromRepository,
                                     RaumRepository
                                    );
        }

        /// <summary>
        /// Converts Dpni's default options into a new view model on each call; dialogs and
        /// factories wrap the result in DefaultHydraulicOptionen, so they receive the defaults as
        /// they are at that call.
        /// </summary>
        protected override TrinkwasserOptionenViewModel GetDefaultOptionen()
        {
            return TrinkwasserOptionenToOptionenViewModelConverter.Convert(Dpni.GetDefaultOptionen());
        }

        /// <summary>
        /// The PwC splitter analysis is passed as a lambda. It reads Dpni.AuslegungsErgebnis and
        /// the calculation options when the Kennlinien views invoke it, not when these dependencies
        /// are built, and passes null as the last TryExecute argument, as the splitter overview
        /// control does.
        /// </summary>
        protected override IKennlinienDependencies GetKennlinienDependencies()
        {
            DpniPotableWater dpni = (DpniPotableWater)Dpni;
            return new TrinkwasserKennlinienDependencies(Dpni.DpniProductData.MaterialRepository,
                                                         Dpni.DpniProductData.ManufacturerRepository,
                                                         dpni.DpniProductData.ProductData.TechnischeDatenRepository,
                                                         dpni.NormVolumenstromRepository,
                                                         () => dpni.TrinkwasserOptions,
                                                         (normVolumenstromRepository, strömungsteiler) => PwcStrömungsteilerAnalyse.TryExecute(normVolumenstromRepository,
                                                                                                                                                       (ITrinkwasserAuslegungsErgebnis)Dpni.AuslegungsErgebnis,
                                                                                                                                                       Dpni.GetCalculationOptions(),
                                                                                                                                                       strömungsteiler,
                                                                                                                                                       null)
                                                   );
        }


        /// <summary>
        /// Needs no data from this UI; each call returns a new instance.
        /// </summary>
        protected override INennweitenVerteilungDependencies GetNennweitenVerteilungDependencies()
        {
            return new TrinkwasserNennweitenVerteilungDependencies();
        }

        /// <summary>
        /// The option lookup by Teilstrecken type and medium and the Rohrfolge provider are both
        /// resolved on each call, so they follow later option changes; the provider cast throws
        /// InvalidCastException if GetRohrfolgeProvider returns another type.
        /// </summary>
        protected override IEditorViewModelDependencies GetTeilstreckenEigenschaftenDependencies()
        {
            DpniPotableWater dpni = (DpniPotableWater)Dpni;
            return new TrinkwasserTeilstreckenEigenschaftenDependencies(Dpni.ProductData,
                                                                        Dpni.DpniProductData.ManufacturerRepository,
                                                                        (typ, medium) => ((TrinkwasserOptionen)dpni.GetCalculationOptions()).TeilstreckenTypSpezifischeOptionen.GetOption(typ, medium),
                                                                        GetAlleTeilstrecken,
                                                                        () => (TrinkwasserRohrfolgeProvider)dpni.GetRohrfolgeProvider(),
                                                                        RequestProjectEvaluation
                                                                       );
        }

        /// <summary>
        /// Converts the current Dpni options, not the defaults, into a new view model on each call;
        /// both the options dialog and the wizard edit such a view model.
        /// </summary>
        protected override TrinkwasserOptionenViewModel CreateOptionenViewModel()
        {
            return TrinkwasserOptionenToOptionenViewModelConverter.Convert(Dpni.GetOptions());
        }

        /// <summary>
        /// The grid uses the base Selection as DataContext, so each binding path below names a
        /// property on that selection. The result-related bindings are OneWay, while
        /// SelectedBauteile is TwoWay, so picking components in the grid writes back to the
        /// selection that other views read.
        /// </summary>
        private UIElement CreateApparatsControl()
        {
            ApparateGridControl apparateGridControl = new ApparateGridControl() { DataContext = Selection, TeilstreckenTabellenDependencies = GetTeilstreckenTabellenDependencies(), RaumRepository = RaumRepository };
            // The binding setup runs inside the WithDisabledZoom scope, which the using statement
            // ends when the block exits, also when an exception is thrown.
            using (new Selection.WithDisabledZoom(Selection as Selection))
            {
                apparateGridControl.SetBinding(ApparateGridControl.AuslegungsErgebnisProperty, new Binding("AuslegungsErgebnis") { Mode = BindingMode.OneWay });
                apparateGridControl.SetBinding(ApparateGridControl.SelectedFließwegProperty, new Binding("SelectedFließweg") { Mode = BindingMode.OneWay });
                apparateGridControl.SetBinding(ApparateGridControl.SelectedBauteileProperty, new Binding("SelectedBauteile") { Mode = BindingMode.TwoWay });
                apparateGridControl.SetBinding(ApparateGridControl.IstErgebnisUpToDateProperty, new Binding("IsResultUpToDate") { Mode = BindingMode.OneWay });
            }
            return apparateGridControl;
        }

        /// <summary>
        /// Options are handed over as a factory that casts Dpni.GetCalculationOptions() on each
        /// call. SelectedTeilstrecken is bound TwoWay, so a section picked in this view updates the
        /// shared selection, while the design result and the flow path only flow in.
        /// </summary>
        private DruckVerlaufContainerControl CreateDruckVerlaufContainerControl()
        {
            DpniPotableWater dpni = (DpniPotableWater)Dpni;
            DruckVerlaufContainerControl druckverlaufContainerControl = new DruckVerlaufContainerControl() { DataContext = Selection, NormVolumenstromRepository = _dpniPotableWater.NormVolumenstromRepository, TrinkwasserOptionenFactory = () => (TrinkwasserOptionen)Dpni.GetCalculationOptions(), TeilstreckenTabellenDependencies = GetTeilstreckenTabellenDependencies(), MaterialRepository = _dpniPotableWater.DpniProductData.MaterialRepository, RaumRepository = RaumRepository };
            druckverlaufContainerControl.SetBinding(DruckVerlaufContainerControl.AuslegungsErgebnisProperty, new Binding("AuslegungsErgebnis") { Mode = BindingMode.OneWay });
            druckverlaufContainerControl.SetBinding(DruckVerlaufContainerControl.SelectedFließwegProperty, new Binding("SelectedFließweg") { Mode = BindingMode.OneWay });
            druckverlaufContainerControl.SetBinding(DruckVerlaufContainerControl.SelectedTeilstreckenProperty, new Binding("SelectedTeilstrecken") { Mode = BindingMode.TwoWay });
            return druckverlaufContainerControl;
        }

        /// <summary>
        /// The control gets its options factory through its constructor and binds only
        /// AuslegungsErgebnis here, so new design results reach it through that binding.
        /// </summary>
        private UIElement CreateHygieneControl()
        {
            DpniPotableWater dpni = (DpniPotableWater)Dpni;
            HygieneChartsContainerControl hygieneChartsContainerControl = new HygieneChartsContainerControl(() => (TrinkwasserOptionen)Dpni.GetCalculationOptions())
            {
                DataContext = Selection,
                NormVolumenstromRepository = _dpniPotableWater.NormVolumenstromRepository
            };

            hygieneChartsContainerControl.SetBinding(HygieneChartsContainerControl.AuslegungsErgebnisProperty, new Binding("AuslegungsErgebnis") { Mode = BindingMode.OneWay });
            return hygieneChartsContainerControl;
        }

        /// <summary>
        /// Unlike the apparatus grid and the pressure line view, this control binds
        /// SelectedFließweg TwoWay and can therefore change the selected flow path; BetriebsFall
        /// and SelectedTeilstrecke are OneWay inputs.
        /// </summary>
        private PotableWaterVolumeFlowsControl CreatePotableWaterVolumeFlowsContainerControl()
        {
            PotableWaterVolumeFlowsControl pwvFlowControl = new PotableWaterVolumeFlowsControl { DataContext = Selection };
            pwvFlowControl.SetBinding(PotableWaterVolumeFlowsControl.IstErgebnisUpToDateProperty, new Binding("IsResultUpToDate") { Mode = BindingMode.OneWay });
            pwvFlowControl.SetBinding(PotableWaterVolumeFlowsControl.AuslegungsErgebnisProperty, new Binding("AuslegungsErgebnis") { Mode = BindingMode.OneWay });
            pwvFlowControl.SetBinding(PotableWaterVolumeFlowsControl.SelectedFließwegProperty, new Binding("SelectedFließweg") { Mode = BindingMode.TwoWay });
            pwvFlowControl.SetBinding(PotableWaterVolumeFlowsControl.BetriebsFallProperty, new Binding("BetriebsFall") { Mode = BindingMode.OneWay });
            pwvFlowControl.SetBinding(PotableWaterVolumeFlowsControl.TeilstreckeProperty, new Binding("SelectedTeilstrecke") { Mode = BindingMode.OneWay });
            return pwvFlowControl;
        }
        /// <summary>
        /// Its PwcStrömungsteilerAnalyseResultGetter runs the same TryExecute call as the
        /// Kennlinien dependencies, reading the design result and options at call time;
        /// SelectedTeilstrecken is TwoWay, so the control can write the section selection back.
        /// </summary>
        private UIElement CreatePwcSplitterOverviewControl()
        {
            DpniPotableWater dpni = (DpniPotableWater)Dpni;
            PwcStrömungsteilerübersichtControl pwcStrömungsteilerControl = new PwcStrömungsteilerübersichtControl(dpni.NormVolumenstromRepository, dpni.DpniProductData.ManufacturerRepository, dpni.DpniProductData.MaterialRepository)
            {
                DataContext = Selection,
                PwcStrömungsteilerAnalyseResultGetter = (normVolumenstromRepository, strömungsteiler) => PwcStrömungsteilerAnalyse.TryExecute(normVolumenstromRepository,
                                                                                                                                                 (ITrinkwasserAuslegungsErgebnis)Dpni.
                                                                                                                                                     AuslegungsErgebnis, Dpni.GetCalculationOptions(),
                                                                                                                                                 strömungsteiler,
                                                                                                                                                 null)
            };
            pwcStrömungsteilerControl.SetBinding(PwcStrömungsteilerübersichtControl.AuslegungsErgebnisProperty, new Binding("AuslegungsErgebnis") { Mode = BindingMode.OneWay });
            pwcStrömungsteilerControl.SetBinding(PwcStrömungsteilerübersichtControl.SelectedTeilstreckenProperty, new Binding("SelectedTeilstrecken") { Mode = BindingMode.TwoWay });
            return pwcStrömungsteilerControl;
        }

        /// <summary>
        /// Only SelectedTeilstrecke is bound, OneWay; the
        /// StagnationBeiTerminierungsbauteilenValidierungsOptionen are read through a lambda
        /// whenever the control asks for them.
        /// </summary>
        private TeilstreckenBeiStagnationTemperaturVerlaufControl CreateStagnationsTemperaturVerlaufControl()
        {
            DpniPotableWater dpni = (DpniPotableWater)Dpni;
            TeilstreckenBeiStagnationTemperaturVerlaufControl teilstreckenBeiStagnationTemperaturVerlaufControl = new TeilstreckenBeiStagnationTemperaturVerlaufControl()
            {
                DataContext = Selection,
                NormVolumenstromRepository = _dpniPotableWater.NormVolumenstromRepository,
                StagnationBeiTerminierungsbauteilenValidierungsOptionen = () => ((TrinkwasserOptionen)Dpni.GetCalculationOptions()).StagnationBeiTerminierungsbauteilenValidierungsOptionen
            };
            teilstreckenBeiStagnationTemperaturVerlaufControl.SetBinding(TeilstreckenBeiStagnationTemperaturVerlaufControl.SelectedTeilstreckeProperty, new Binding("SelectedTeilstrecke") { Mode = BindingMode.OneWay });
            return teilstreckenBeiStagnationTemperaturVerlaufControl;
        }

        /// <summary>
        /// Besides repositories and an options factory, it binds the selected flow path OneWay and
        /// SelectedTeilstrecken TwoWay, as the pressure line view does.
        /// </summary>
        private TemperaturVerlaufContainerControl CreateTemperaturVerlaufContainerControl()
        {
            DpniPotableWater dpni = (DpniPotableWater)Dpni;
            TemperaturVerlaufContainerControl temperaturVerlaufContainerControl = new TemperaturVerlaufContainerControl() { DataContext = Selection, NormVolumenstromRepository = _dpniPotableWater.NormVolumenstromRepository, MaterialRepository = Dpni.DpniProductData.MaterialRepository, BauteilRepository = Dpni.DpniProductData.BauteilRepository, TrinkwasserOptionenFactory = () => (TrinkwasserOptionen)Dpni.GetCalculationOptions() };
            temperaturVerlaufContainerControl.SetBinding(TemperaturVerlaufContainerControl.SelectedFließwegProperty, new Binding("SelectedFließweg") { Mode = BindingMode.OneWay });
            temperaturVerlaufContainerControl.SetBinding(TemperaturVerlaufContainerControl.SelectedTeilstreckenProperty, new Binding("SelectedTeilstrecken") { Mode = BindingMode.TwoWay });
            return temperaturVerlaufContainerControl;
        }

        /// <summary>
        /// The conversion back to TrinkwasserOptionen and Dpni.SetOptions both happen inside the
        /// delegate, so they run when OnOptionenChanged invokes it, not at this call.
        /// </summary>
        private void OnOptionenViewModelChanged(TrinkwasserOptionenViewModel viewModel)
        {
            OnOptionenChanged(() => Dpni.SetOptions(TrinkwasserOptionenViewModelToOptionenConverter.Convert(viewModel)));
        }

        /// <summary>
        /// The guard checks the material configuration's OptionsId and shows the same
        /// Hersteller-not-set message as the options dialog when it is null. Otherwise the flow
        /// matches ShowOptionDialog: a view model built from the current options is edited in the
        /// wizard, and only a true result is applied.
        /// </summary>
        private void ShowOptionsWizard()
        {
            if (Dpni.GetMaterialConfiguration().OptionsId == null)
            {
                DpniGuiUtils.ShowHerstellerNotSetMessage();
                return;
            }

            PotableWaterOptionsWizardDialog optionsDialog = new PotableWaterOptionsWizardDialog();
            TrinkwasserOptionenViewModel optionenViewModel = CreateOptionenViewModel();

            if (optionsDialog.ShowDialog(optionenViewModel,
                                         Dpni.DpniProductData.BauteilRepository,
                                         Dpni.ProductData,
                                         Dpni.GefiltertesPickerDataRepository(),
                                         Dpni.TeilstreckenModell,
                                         _optionsChangedHandler,
                                         new DefaultHydraulicOptionen(GetDefaultOptionen()),
                                         Dpni.DpniProductData.ManufacturerRepository,
                                         OnBauteilPropertyChanged,
                                         _materialRepository) ?? false)
            {
                OnOptionenViewModelChanged(optionenViewModel);
            }
        }

        /// <summary>
        /// Sender and arguments are ignored; a finished circulation simulation only triggers
        /// RefreshAnalyseViewModel.
        /// </summary>
        private void SimulationSimulationFinished(object sender, EventArgs e)
        {
            RefreshAnalyseViewModel();
        }

        /// <summary>
        /// Only edits of "Nutzungsart" or "Nutzungseinheit" get extra handling, and only when a
        /// cached view model existed before the base call. Example: a Nutzungsart edit with
        /// AvoidOptionenChanged false requests a project evaluation and then converts that earlier
        /// view model into options through OnOptionenViewModelChanged. With AvoidOptionenChanged
        /// true, only the evaluation is requested. Any other property name leaves everything to the
        /// base.
        /// </summary>
        protected override void OnBauteilPropertyChanged(object sender, BauteilePropertyGridEditedEventArgs args)
        {
            // Read from the backing field before the base call, so this is the view model that was
            // cached when the edit arrived; null means nothing was cached and the extra handling
            // below is skipped.
            TrinkwasserOptionenViewModel old = CachedOptionenViewModelBackingField;

            base.OnBauteilPropertyChanged(sender, args);
            if (old != null)
            {
                if (args.PropertyName == "Nutzungsart" || args.PropertyName == "Nutzungseinheit")
                {
                    RequestProjectEvaluation();
                    if (!args.AvoidOptionenChanged)
                    {
                        OnOptionenViewModelChanged(old);
                    }
                }
            }
        }

        /// <summary>
        /// The body is marshalled with Dispatcher.Invoke, which blocks the raising thread until the
        /// UI thread has run it. A not-finished event disposes any open indicator and shows a new
        /// one over the topmost active window; a finished event disposes it and clears the field.
        /// Example: start gives indicator A; another not-finished event disposes A and shows B;
        /// finished disposes B and leaves null. A second finished event does nothing more because
        /// of the null-conditional call.
        /// </summary>
        private void KtsAuslegung_CalculationEvent(object sender, TrinkwasserGalnerelCalculationEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                if (e.CalculationFinished)
                {
                    _ktsProgress?.Dispose();
                    _ktsProgress = null;
                }
                else
                {
                    _ktsProgress?.Dispose();
                    var exceptionalProgressIndicator = ExceptionalProgressIndicator.Create(WindowHelper.GetTopmostActiveWindow());
                    _ktsProgress = exceptionalProgressIndicator.Show(UiTexts.Progress_Titel_KTS_Ermittle_günstigste_Variante);
                }
            });
        }

        /// <summary>
        /// The icon is Warning for YesNo and YesNoCancel and Information for every other button
        /// set, so OK gives Information. evt.MessageBoxResult serves twice: its incoming value is
        /// passed to Show, and the value Show returns overwrites it, which is how the answer
        /// reaches the model that raised the event.
        /// </summary>
        private void HandleMessageBoxEvent(object sender, MessageBoxEvent evt)
        {
            var messageBox = new MessageBox();
            var imageType = evt.Buttons == TalrovelMessageBoxButton.YesNo || evt.Buttons == TalrovelMessageBoxButton.YesNoCancel ? TalrovelMessageBoxImage.Warning : TalrovelMessageBoxImage.Information;
            evt.MessageBoxResult = messageBox.Show(evt.Message, evt.Title, evt.Buttons, imageType, evt.MessageBoxResult, null);
        }

        private static class WindowHelper
        {
            /// <summary>
            /// Prefers the first active, non-minimized window in Application.Current.Windows. If
            /// none is active, it takes the visible non-minimized windows and sorts them by Topmost
            /// descending, so Topmost ones come first. The sort is stable, so ties keep collection
            /// order, and the first window is returned. Returns null when no window qualifies, for
            /// instance when every window is minimized.
            /// </summary>
            public static Window GetTopmostActiveWindow()
            {
                var topWindow = Application.Current.Windows
                    .OfType<Window>()
                    .FirstOrDefault(w => w.IsActive && w.WindowState != WindowState.Minimized);

                if (topWindow == null)
                {
                    topWindow = Application.Current.Windows
                        .OfType<Window>()
                        .Where(w => w.IsVisible && w.WindowState != WindowState.Minimized)
                        .OrderByDescending(w => w.Topmost)
                        .FirstOrDefault();
                }

                return topWindow;
            }
        }
    }
}
