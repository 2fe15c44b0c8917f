/*
 * Builds the potable-water (Trinkwasser) calculation report and its print preview.
 * CreateReportModel turns a design result into a master report: a cover page followed by the
 * Trinkwasser report. Along the way it picks flow paths for the report's filter and, for the
 * overall documentation, loads the user's stored option preset. CreateDialog and
 * CreatePreviewControl pass that model to the injected print service to build a preview control.
 * The static CreatePrintService sets up such a print service with a factory for the options
 * editor. Progress from report building is forwarded through ProgressManager instances to this
 * class's Progress event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.Utilities.Services;
using Talrovel.Common.WPF;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Controls;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Extensions;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Properties;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels.Berechnungsvorgaben;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Printing.UI.Views.Controls;
using Talrovel.Core.BauteilLibrary.Contracts;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater
{
    public class PotableWaterReportPrintService
    {
        /// <summary>
        /// Raised with this service as sender, both for the start message of CreateReportModel and
        /// for every event a ProgressManager created here reports.
        /// </summary>
        public event EventHandler<ProgressEvent> Progress;

        private readonly IPrintServiceUI _printService;
        private readonly IEnumerable<IMessage> _messages;
        private readonly IMaterialRepository _materialRepository;
        private readonly IMessageGroupProvider _messageGroupProvider;

        private readonly TrinkwasserTeilstreckenBauteilViewModelFactory
            _trinkwasserTeilstreckenBauteilViewModelFactory;

        /// <summary>
        /// The options view model feeds the Berechnungsvorgaben section, while the immutable
        /// TrinkwasserOptionen below is handed to the Trinkwasser report model itself.
        /// </summary>
        private readonly TrinkwasserOptionenViewModel _trinkwasserOptionen;

        private readonly TrinkwasserOptionen _imTrinkwasserOptionen;

        private readonly ICollection<NutzungsartViewModel> _nutzungsartenRepository;
        private readonly IProductData _productData;
        private readonly DefaultHydraulicOptionen _defaultTrinkwasserOptionen;

        private readonly IDocumentDataRepository _objectRepository;
        private readonly IAktiveRohrfolgenRepository _aktiveRohrfolgenRepository;

        private readonly DruckerhöhungsOptionenViewModel _druckerhöhungsOptionenViewModel;

        private readonly ITeilstreckenTypToBauteilIdMapper _teilstreckenTypToBauteilIdMapper;

        private readonly ICadImageHighlightService _cadImageHighlightService;
        private readonly INormVolumenstromRepository _normVolumenstromRepository;
        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly IRaumRepository _raumRepository;
        private readonly Derivat _derivat;
        private readonly IComponentRepository _bauteilRepository;
        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFactory;
        private readonly IUserDataRepository _userDataRepository;
        /// <summary>
        /// Both config directories are read only in the overall-documentation branch of
        /// CreateReportModel, to open the report option presets.
        /// </summary>
        private readonly string _userConfigDirectory;
        private readonly string _applicationConfigDirectory;

        /// <summary>
        /// Only stores the dependencies; nothing is checked here, so a null argument shows up only
        /// when the member that uses it runs.
        /// </summary>
        public PotableWaterReportPrintService(IPrintServiceUI printService, IEnumerable<IMessage> messages,
            IMaterialRepository materialRepository, IMessageGroupProvider messageGroupProvider,
            TrinkwasserTeilstreckenBauteilViewModelFactory trinkwasserTeilstreckenBauteilViewModelFactory,
            TrinkwasserOptionen imTrinkwasserOptionen,
            TrinkwasserOptionenViewModel trinkwasserOptionen,
            ICollection<NutzungsartViewModel> nutzungsartenRepository,
            IProductData productData,
            Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
            DefaultHydraulicOptionen defaultTrinkwasserOptionen,
            IDocumentDataRepository objectRepository,
            IAktiveRohrfolgenRepository aktiveRohrfolgenRepository,
            DruckerhöhungsOptionenViewModel druckerhöhungsOptionenViewModel,
            ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper,
            ICadImageHighlightService cadImageHighlightService,
            INormVolumenstromRepository normVolumenstromRepository,
            IManufacturerRepository manufacturerRepository,
            IRaumRepository raumRepository,
            Derivat derivat,
            IComponentRepository bauteilRepository,
            IUserDataRepository userDataRepository,
            string userConfigDirectory,
            string applicationConfigDirectory)
        {
            _printService = printService;
            _messages = messages;
            _materialRepository = materialRepository;
            _messageGroupProvider = messageGroupProvider;
            _trinkwasserTeilstreckenBauteilViewModelFactory = trinkwasserTeilstreckenBauteilViewModelFactory;
            _imTrinkwasserOptionen = imTrinkwasserOptionen;
            _trinkwasserOptionen = trinkwasserOptionen;
            _nutzungsartenRepository = nutzungsartenRepository;
            _productData = productData;
            _rohrfolgeProviderFactory = rohrfolgeProviderFactory;
            _defaultTrinkwasserOptionen = defaultTrinkwasserOptionen;
            _objectRepository = objectRepository;
            _aktiveRohrfolgenRepository = aktiveRohrfolgenRepository;
            _druckerhöhungsOptionenViewModel = druckerhöhungsOptionenViewModel;
            _teilstreckenTypToBauteilIdMapper = teilstreckenTypToBauteilIdMapper;
            _cadImageHighlightService = cadImageHighlightService;
            _normVolumenstromRepository = normVolumenstromRepository;
            _manufacturerRepository = manufacturerRepository;
            _raumRepository = raumRepository;
            _derivat = derivat;
            _bauteilRepository = bauteilRepository;
            _userDataRepository = userDataRepository;
            _userConfigDirectory = userConfigDirectory;
            _applicationConfigDirectory = applicationConfigDirectory;
        }

        public static IPrintServiceUI CreatePrintService(string applicationConfigDirectory,
            string userConfigDirectory,
            string defaultOptionsDirectory,
            string tempDirectory,
            string privateDocumentsDirectory,
            Func<SeitenLayoutOptionen> seitenLayoutOptionenFactory,
            IVariableEnvironmentProvider variableEnvironmentProvider, IProgressVisualizer progressVisualizer,
            IUserDataRepository userDataRepository,
            ITrinkwasserAuslegungsErgebnis auslegungsErgebnis,
            IFließwegCadSelectionControllerFactory factory,
            TeilstreckenTabellenDependencies teilstreckenTabellenDependencies,
            IRaumRepository raumRepository)
        {
            // Registers the Trinkwasser options editor control for the editor view model type, so
            // the print dialog's template selector can show it; this must happen before the print
            // service builds its options UI.
            TemplateSelector.MapTypeToControlUsingSelector<PrintOptionsTemplateSelector,
                TrinkwasserReportOptionenEditorControl>(typeof(TrinkwasserReportOptionsEditorViewModel));

            // The page layout and options view model arguments are delegates, so a new
            // ReportSeitenLayoutOptionen and a new editor view model are built each time the print
            // service invokes them, not once here.
            return PrintServiceUiFactory.CreatePrintService(tempDirectory, privateDocumentsDirectory,
                () => new ReportSeitenLayoutOptionen(seitenLayoutOptionenFactory()), variableEnvironmentProvider,
                progressVisualizer, () => CreateOptionsViewModel(applicationConfigDirectory,
                    userConfigDirectory, defaultOptionsDirectory, userDataRepository, auslegungsErgebnis, factory,
                    teilstreckenTabellenDependencies, raumRepository));
        }


        public async Task<PrintPreviewDialog> CreateDialog(IAuslegungsErgebnis auslegungsErgebnis,
            EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData,
            GetProjectData getProjectData)
        {
            ProgressManager progressManager = new ProgressManager();
            progressManager.Progress += ProgressManager_Progress;

            // The report model is built synchronously on the calling thread before the await, so
            // the caller waits for the whole report generation.
            var dialog = new PrintPreviewDialog { Title = Resources.TrinkwasserReport_Titel };
            var reportModel =
                CreateReportModel(auslegungsErgebnis, getProjectData);
            // With ConfigureAwait(false) the code after this await may resume on a thread-pool
            // thread rather than the caller's context.
            await Task.Run(() => { return 2; }).ConfigureAwait(continueOnCapturedContext: false);
            // Because of that possible thread switch, the preview control is created and attached
            // through the dialog's Dispatcher, on the thread that owns the dialog.
            dialog.Dispatcher.Invoke(() =>
            {
                var print = _printService.CreatePrintPreviewControl(reportModel, editProjectData, editApplicationData);
                dialog.SetPrintControl(print);
            });

            return dialog;
        }

        /// <summary>
        /// Returns a MasterReportModel; isGesamtDoku additionally applies the stored option preset
        /// and refreshes the report once the filter is set.
        /// </summary>
        public ReportModel CreateReportModel(IAuslegungsErgebnis auslegungsErgebnis,
            GetProjectData getProjectData, bool isGesamtDoku = false)
        {
            // Announces the start before any model work, so listeners see this message ahead of
            // the forwarded ProgressManager events.
            Progress?.Invoke(this, new ProgressEvent(Resources.TrinkwasserReportPrintService_Trinkwasserreport_generieren));

            // The manager is handed into the Trinkwasser report model, which reports its progress
            // through it; the handler re-raises each event as this service's Progress.
            ProgressManager progressManager = new ProgressManager();
            progressManager.Progress += ProgressManager_Progress;

            TrinkwasserReportModel trinkwasserReportModel = CreateTrinkwasserReportModel(auslegungsErgebnis, progressManager);
            trinkwasserReportModel.DefaultReportFileName = Resources.TrinkwasserReportPrintService_Trinkwasserberechnung;

            // Starts from default options each call; the report model is attached so the options
            // and the report refer to the same instance.
            TrinkwasserReportOptionen reportOptionen = TrinkwasserReportOptionen.CreateDefault();

            reportOptionen.ReportModel = trinkwasserReportModel;

            if (isGesamtDoku)
            {
                // Reads the user's last selection under the key "TrinkwasserReportOptionen"; when
                // nothing is stored the result is null and the repository keeps its own Preset.
                var selectedReportOptions = _userDataRepository.GetObject<SelectedReportOptions>("TrinkwasserReportOptionen", false);
                var rep = new TrinkwasserReportOptionsRepository(this._applicationConfigDirectory, this._userConfigDirectory);
                if (selectedReportOptions is not null)
                {
                    rep.Load(selectedReportOptions.Filename);
                }
                // Only the variables of the preset are taken over; the flow-path filter is set
                // just below from the design result, not from the preset.
                reportOptionen.Variables = rep.Preset.Variables;
            }

            // The filter string is written to both the report model's options and the report
            // options, so both hold the same selection of flow paths.
            var fließwegFilter = this.SelectUngünstigsteFließwege((ITrinkwasserAuslegungsErgebnis)auslegungsErgebnis);
            trinkwasserReportModel.Optionen.FließwegFilter = fließwegFilter;
            reportOptionen.FließwegFilter = fließwegFilter;

            // Refreshing after the filter has been assigned lets the report rebuild with the
            // selected flow paths in the overall documentation.
            if (isGesamtDoku)
            {
                trinkwasserReportModel.Refresh();
            }

            // The project data is read through a lambda, so it is fetched when the cover needs it;
            // the document name falls back to an empty string when the print environment has no
            // "Dokument.Name" value.
            var deckblattReportModel = new DeckblattReportModel(() => getProjectData())
            {
                ReportTitle = Resources.TrinkwasserReportPrintService_Trinkwasserberechnung,
                DokumentName = _printService.TryGetEnvironmentValue("Dokument.Name", out var dokumentName) ? dokumentName : string.Empty
            };

            // The array order makes the cover the first page section and the Trinkwasser report
            // the second.
            MasterReportModel masterReportModel =
                new MasterReportModel(reportOptionen, new ReportModel[] { deckblattReportModel, trinkwasserReportModel });
            return masterReportModel;
        }

        /// <summary>
        /// For each pressure stage, picks the first non-flush draw-off path, the first circulation
        /// return path of each circulation system and the first flush path, and returns their
        /// running numbers as one filter string. A stage without a matching path contributes
        /// nothing to that set.
        /// </summary>
        private string SelectUngünstigsteFließwege(ITrinkwasserAuslegungsErgebnis auslegungsErgebnis)
        {
            // First set: in each stage's Fließwege order, the first IPwcPwhEntnahmeFließweg for
            // which IstSpülfließweg() is false; Cast throws InvalidCastException if such a path is
            // not an IAusgelegterFließweg.
            var entnahmeMaxDruckstufeFließwege = auslegungsErgebnis.Druckstufen
                .Select(druckstufe => new
                {
                    druckstufe,
                    ungünstigsterFließweg = druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>()
                            .FirstOrDefault(fw => !fw.IstSpülfließweg())
                })
                .Where(a => a.ungünstigsterFließweg != null)
                .Select(a => a.ungünstigsterFließweg)
                .Cast<IAusgelegterFließweg>()
                .ToArray();

            // Second set, named groups: each circulation system of each stage adds its first
            // ITrinkwasserZirkulationsRücklaufFließweg, so one stage can add several paths.
            var groups = auslegungsErgebnis.Druckstufen
                .SelectMany(druckstufe => druckstufe.ZirkulationsAnlagen, (druckstufe, zirkulationsanlage) => new { druckstufe, zirkulationsanlage })
                .Select(a => new
                {
                    a,
                    rücklaufFließweg = a.zirkulationsanlage.Fließwege.OfType<ITrinkwasserZirkulationsRücklaufFließweg>().FirstOrDefault()
                })
                .Where(a => a.rücklaufFließweg != null)
                .Select(a => a.rücklaufFließweg)
                .ToArray();

            // Third set: per stage the first IEntnahmeFließweg for which IstSpülfließweg() is
            // true.
            var entnahmeMaxMinFließwege = auslegungsErgebnis.Druckstufen
                .Select(druckstufe => new
                {
                    druckstufe,
                    ungünstigsterFließweg = druckstufe.Fließwege.OfType<IEntnahmeFließweg>()
                            .FirstOrDefault(fw => fw.IstSpülfließweg())
                })
                .Where(a => a.ungünstigsterFließweg != null)
                .Select(a => a.ungünstigsterFließweg)
                .Cast<IAusgelegterFließweg>()
                .ToArray();

            // Union keeps first-seen order and drops a path object already taken by an earlier
            // set. Example: a stage lists flush path 3, then regular draw-off paths 5 and 7, and
            // has one circulation system with return path 9. If path 3 is an IEntnahmeFließweg and
            // path 5 an IPwcPwhEntnahmeFließweg, the numbers come out as 5, 9, 3.
            var fließwege = entnahmeMaxDruckstufeFließwege.Union(groups).Union(entnahmeMaxMinFließwege);
            // Duplicates are removed by object, not by number, so two distinct path objects with
            // equal LaufendeNummer would both appear.
            return this.SetzeFließwegFilter(fließwege.Select(fw => fw.LaufendeNummer));
        }

        /// <summary>
        /// The string layout is whatever IntegerCollectionToStringConverter produces; the options
        /// editor view model is given the same converter type.
        /// </summary>
        private string SetzeFließwegFilter(IEnumerable<int> fließwegNummern)
        {
            return new IntegerCollectionToStringConverter().ConvertIntegerCollectionToString(fließwegNummern);
        }

        /// <summary>
        /// The cast below throws InvalidCastException unless the result is an
        /// ITrinkwasserAuslegungsErgebnis; progress from building the report flows through the
        /// given manager.
        /// </summary>
        public TrinkwasserReportModel CreateTrinkwasserReportModel(IAuslegungsErgebnis auslegungsErgebnis,
            ProgressManager progressManager)
        {
            // The message list section is built from the injected messages and their group
            // provider, and is passed into the Trinkwasser report rather than appended to the
            // master report.
            var meldungslisteReportModel =
                new MeldungslisteReportModel(_messages, _messageGroupProvider);

            // A new StagnationBeiTerminierungsbauteilenValidierungsOptionenViewModel is created on
            // every call, so no validation option state carries over between reports.
            var trinkwasserReportModel = new TrinkwasserReportModel((ITrinkwasserAuslegungsErgebnis)auslegungsErgebnis,
                new StagnationBeiTerminierungsbauteilenValidierungsOptionenViewModel(),
                _imTrinkwasserOptionen, _trinkwasserTeilstreckenBauteilViewModelFactory, _nutzungsartenRepository,
                CreateBerechnungsvorgabenReportModel(auslegungsErgebnis),
                progressManager, meldungslisteReportModel, _cadImageHighlightService,
                _normVolumenstromRepository, _materialRepository, _manufacturerRepository, _productData,
                _raumRepository, _derivat, _printService,
                _bauteilRepository);

            return trinkwasserReportModel;
        }

        /// <summary>
        /// Builds the calculation-settings section from the design result plus the options view
        /// model, pipe sequence and pressure-boost dependencies held by this service.
        /// </summary>
        private BerechnungsVorgabenReportModel CreateBerechnungsvorgabenReportModel(
            IAuslegungsErgebnis auslegungsErgebnis)
        {

            var trinkwasserAuslegungsergebnis = (ITrinkwasserAuslegungsErgebnis)auslegungsErgebnis;

            // The document name is looked up the same way as for the cover page, with an empty
            // string when the environment value is missing.
            var berechnungsVorgabenReportModel = new BerechnungsVorgabenReportModel(trinkwasserAuslegungsergebnis,
                _objectRepository, _trinkwasserOptionen, _productData, _rohrfolgeProviderFactory,
                _aktiveRohrfolgenRepository,
                _defaultTrinkwasserOptionen,
                _druckerhöhungsOptionenViewModel, _teilstreckenTypToBauteilIdMapper,
                _printService.TryGetEnvironmentValue("Dokument.Name", out var dokumentName) ? dokumentName : string.Empty, 
                _materialRepository); // the built model has no hydrant table (HydrantenOptionen, another version's argument)

            return berechnungsVorgabenReportModel;
        }

        /// <summary>
        /// Called through the delegate given to the print service, so each call yields a fresh
        /// editor view model.
        /// </summary>
        private static TrinkwasserReportOptionsEditorViewModel CreateOptionsViewModel(string applicationConfigDirectory,
            string userConfigDirectory, string defaultOptionsDirectory, IUserDataRepository userDataRepository,
            ITrinkwasserAuslegungsErgebnis auslegungsErgebnis,
            IFließwegCadSelectionControllerFactory factory, TeilstreckenTabellenDependencies teilstreckenTabellenDependencies, IRaumRepository raumRepository)
        {
            // One preset repository instance is shared by the preset picker and the editor, so
            // both work on the same set of presets.
            var presetRepository = new TrinkwasserReportOptionsRepository(applicationConfigDirectory,
                userConfigDirectory);
            var presetPickerViewModel = new PresetPickerViewModel<TrinkwasserReportOptionen>(applicationConfigDirectory,
                userConfigDirectory, defaultOptionsDirectory, presetRepository, InputBoxFassade.Create());
            return new TrinkwasserReportOptionsEditorViewModel(presetRepository, presetPickerViewModel,
                auslegungsErgebnis, userDataRepository, new IntegerCollectionToStringConverter(), factory, teilstreckenTabellenDependencies, raumRepository);
        }
       
        /// <summary>
        /// Builds a preview for an already created report model without a dialog; the returned
        /// control is IDisposable, so its caller controls its lifetime.
        /// </summary>
        public IDisposable CreatePreviewControl(ReportModel masterReportModel, EditProjectDataHandler editProjectData,
            EditApplicationDataHandler editApplicationData)
        {
            return _printService.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);
        }

        /// <summary>
        /// Re-raises events under this service as sender; with no subscribers the null-conditional
        /// call does nothing.
        /// </summary>
        private void ProgressManager_Progress(object sender, ProgressEvent e)
        {
            Progress?.Invoke(this, e);
        }
    }
}
