/*
 * Builds the print reports and the print preview for a potable-water design result. A caller first
 * gets an IPrintServiceUI from the static CreatePrintService, which registers the options editor
 * control and hands the print layer factories for page layout and report options. An instance of
 * the service then stores that print service and the domain repositories. From them,
 * CreateReportModel assembles a master report: a cover sheet plus the potable-water report, which
 * carries message list and calculation-defaults sub-models. Progress from the ProgressManager
 * instances it creates is re-raised through the service's own Progress event.
 */
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.Utilities.Services;
using Talrovel.Common.WPF;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Controls;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels.Berechnungsvorgaben;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Products;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.ProjectData.Model;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Printing.UI.Views.Controls;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater
{
    public class TrinkwasserReportPrintService
    {
        private readonly IPrintServiceUI _printService;
        private readonly IEnumerable<Messages.Contracts.IMessage> _messages;
        private readonly Material.Contracts.IMaterialRepository _materialRepository;
        private readonly Messages.Contracts.IMessageGroupProvider _messageGroupProvider;
        private readonly TrinkwasserTeilstreckenBauteilViewModelFactory _trinkwasserTeilstreckenBauteilViewModelFactory;
        /// <summary>
        /// Mutable options view model; only the calculation-defaults sub-model receives it.
        /// </summary>
        private readonly TrinkwasserOptionenViewModel _trinkwasserOptionen;
        /// <summary>
        /// Immutable options snapshot; only the main potable-water report model receives it.
        /// </summary>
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
        private readonly Material.Model.IManufacturerRepository _manufacturerRepository;
        private readonly IRaumRepository _raumRepository;
        private readonly Talrovel.Common.Installation.Derivat _derivat;
        private readonly BauteilLibrary.Contracts.IComponentRepository _bauteilRepository;
        /// <summary>
        /// Kept as a factory and passed on uninvoked, so the calculation-defaults model decides
        /// when a provider is created.
        /// </summary>
        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFactory;

        /// <summary>
        /// Raised directly by CreateReportModel and, via ProgressManager_Progress, for every step a
        /// ProgressManager created here reports.
        /// </summary>
        public event EventHandler<ProgressEvent> Progress;

        public TrinkwasserReportPrintService(IPrintServiceUI printService, IEnumerable<Messages.Contracts.IMessage> messages, Material.Contracts.IMaterialRepository materialRepository, Messages.Contracts.IMessageGroupProvider messageGroupProvider, TrinkwasserTeilstreckenBauteilViewModelFactory trinkwasserTeilstreckenBauteilViewModelFactory, TrinkwasserOptionen imTrinkwasserOptionen, TrinkwasserOptionenViewModel trinkwasserOptionen, ICollection<NutzungsartViewModel> nutzungsartenRepository, IProductData productData, Func<IRohrfolgeProvider> rohrfolgeProviderFactory, DefaultHydraulicOptionen defaultTrinkwasserOptionen, IDocumentDataRepository objectRepository, IAktiveRohrfolgenRepository aktiveRohrfolgenRepository, DruckerhöhungsOptionenViewModel druckerhöhungsOptionenViewModel, ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper, ICadImageHighlightService cadImageHighlightService, INormVolumenstromRepository normVolumenstromRepository, Material.Model.IManufacturerRepository manufacturerRepository, IRaumRepository raumRepository, Talrovel.Common.Installation.Derivat derivat, BauteilLibrary.Contracts.IComponentRepository bauteilRepository)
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
        }

        public static IPrintServiceUI CreatePrintService(string applicationConfigDirectory,
            string userConfigDirectory,
            string defaultOptionsDirectory,
            string tempDirectory,
            string privateDocumentsDirectory,
            Func<SeitenLayoutOptionen> seitenLayoutOptionenFactory,
            IVariableEnvironmentProvider variableEnvironmentProvider,
            IProgressVisualizer progressVisualizer,
            IUserDataRepository userDataRepository,
            Hydraulic.Trinkwasser.Contracts.Ergebnisse.ITrinkwasserAuslegungsErgebnis auslegungsErgebnis,
            IFließwegCadSelectionControllerFactory factory,
            TeilstreckenTabellenDependencies teilstreckenTabellenDependencies,
            IRaumRepository raumRepository)
        {
            // Tells PrintOptionsTemplateSelector to render TrinkwasserReportOptionsEditorViewModel
            // with TrinkwasserReportOptionenEditorControl. The mapping is registered before the
            // print service exists, so it is in place before the factory below can produce such a
            // view model.
            TemplateSelector.MapTypeToControlUsingSelector<PrintOptionsTemplateSelector, TrinkwasserReportOptionenEditorControl>(typeof(TrinkwasserReportOptionsEditorViewModel));

            // Both lambdas are deferred. Each page-layout request wraps a fresh result of
            // seitenLayoutOptionenFactory in a new ReportSeitenLayoutOptionen. The options editor
            // view model is only built when the print service invokes the second factory, using
            // the directories and dependencies captured here.
            return PrintServiceUiFactory.CreatePrintService(tempDirectory, privateDocumentsDirectory, () => new ReportSeitenLayoutOptionen(seitenLayoutOptionenFactory()), variableEnvironmentProvider, progressVisualizer, () => CreateOptionsViewModel(applicationConfigDirectory, userConfigDirectory, defaultOptionsDirectory, userDataRepository, auslegungsErgebnis, factory, teilstreckenTabellenDependencies, raumRepository ));
        }

        /// <summary>
        /// Creates the dialog on the calling thread, which must therefore be one that can create
        /// the dialog. The report model is built before the first await, so its Progress events
        /// fire on that thread too.
        /// </summary>
        public async Task<PrintPreviewDialog> CreateDialog(IAuslegungsErgebnis auslegungsErgebnis, EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData, GetProjectData getProjectData)
        {
            var progressManager = new ProgressManager();
            progressManager.Progress += ProgressManager_Progress;
            var dialog = new PrintPreviewDialog
            {
                Title = Properties.Resources.TrinkwasserReport_Titel
            };
            var sampleReportModel = CreateReportModel(auslegungsErgebnis, getProjectData);

            // Awaiting a pool task with ConfigureAwait(false) means the rest of the method may
            // resume on a thread-pool thread rather than the caller's thread. The result value
            // itself is discarded.
            _ = await Task.Run(() => 2).ConfigureAwait(false);

            // Because of the possible thread switch above, the preview control is created and
            // attached through the dialog's Dispatcher, on the thread that owns the dialog.
            dialog.Dispatcher.Invoke(() =>
            {
                var printControl = _printService.CreatePrintPreviewControl(sampleReportModel, editProjectData, editApplicationData);
                dialog.SetPrintControl(printControl);
            });

            return dialog;
        }

        /// <summary>
        /// Returns a MasterReportModel, not the potable-water model itself. The options, cover
        /// sheet and content models are freshly created on each call.
        /// </summary>
        public ReportModel CreateReportModel(IAuslegungsErgebnis auslegungsErgebnis, GetProjectData getProjectData)
        {
            // Signals the start of report generation before any sub-model is built.
            Progress?.Invoke(this, new ProgressEvent(Properties.Resources.TrinkwasserReportPrintService_Trinkwasserreport_generieren));

            var progressManager = new ProgressManager();
            // Progress from the sub-models flows through this manager into
            // ProgressManager_Progress and out through this service's Progress event.
            progressManager.Progress += ProgressManager_Progress;

            var trinkwasserReportModel = CreateTrinkwasserReportModel(auslegungsErgebnis, progressManager);

            trinkwasserReportModel.DefaultReportFileName = Properties.Resources.TrinkwasserReportPrintService_Trinkwasserberechnung;

            // Starts from default report options rather than a saved preset, and points them at
            // the content model so the options know which report they configure.
            var reportOptionen = TrinkwasserReportOptionen.CreateDefault();
            reportOptionen.ReportModel = trinkwasserReportModel;
            // The lambda defers calling getProjectData until the cover sheet reads the project
            // data, so it sees the data as it is at that time rather than at construction.
            var deckblattReportModel = new DeckblattReportModel(() => getProjectData())
            {
                ReportTitle = Properties.Resources.TrinkwasserReportPrintService_Trinkwasserberechnung,
                DokumentName = _printService.TryGetEnvironmentValue("Dokument.Name", out var dok) ? dok : string.Empty
            };

            // The array order fixes the output order: cover sheet first, then the potable-water
            // report.
            var masterReportModel = new MasterReportModel(reportOptionen, new ReportModel[] { deckblattReportModel, trinkwasserReportModel });

            return masterReportModel;
        }

        /// <summary>
        /// The message list, the stagnation validation options view model and the
        /// calculation-defaults model are new for every call, while all other inputs are the shared
        /// instances injected into this service.
        /// </summary>
        public TrinkwasserReportModel CreateTrinkwasserReportModel(IAuslegungsErgebnis auslegungsErgebnis, ProgressManager progressManager)
        {
            var messageReportModel = new Common.MeldungslisteReportModel(_messages, _messageGroupProvider);
            // The explicit cast throws InvalidCastException when the result is not an
            // ITrinkwasserAuslegungsErgebnis; CreateBerechnungsvorgabenReportModel repeats the
            // same cast.
            var trinkwasserReportModel = new TrinkwasserReportModel((ITrinkwasserAuslegungsErgebnis)auslegungsErgebnis, new StagnationBeiTerminierungsbauteilenValidierungsOptionenViewModel(), _imTrinkwasserOptionen, _trinkwasserTeilstreckenBauteilViewModelFactory, _nutzungsartenRepository, CreateBerechnungsvorgabenReportModel(auslegungsErgebnis), progressManager, messageReportModel, _cadImageHighlightService, _normVolumenstromRepository, _materialRepository, _manufacturerRepository, _productData, _raumRepository, _derivat, _printService, _bauteilRepository);

            return trinkwasserReportModel;
        }

        private BerechnungsVorgabenReportModel CreateBerechnungsvorgabenReportModel(IAuslegungsErgebnis auslegungsErgebnis)
        {

            var trinkwasserAuslegungsErgebnis = (ITrinkwasserAuslegungsErgebnis)auslegungsErgebnis;

            // Reads "Dokument.Name" independently of CreateReportModel, with the same empty-string
            // fallback, at the time this sub-model is built.
            return new BerechnungsVorgabenReportModel(trinkwasserAuslegungsErgebnis, _objectRepository, _trinkwasserOptionen, _productData, _rohrfolgeProviderFactory, _aktiveRohrfolgenRepository, _defaultTrinkwasserOptionen, _druckerhöhungsOptionenViewModel, _teilstreckenTypToBauteilIdMapper, _printService.TryGetEnvironmentValue("Dokument.Name", out var dok) ? dok : string.Empty, _materialRepository);
        }

        /// <summary>
        /// Static because the print service invokes it through the factory lambda, with only the
        /// captured parameters and no instance state.
        /// </summary>
        private static TrinkwasserReportOptionsEditorViewModel CreateOptionsViewModel(string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, IUserDataRepository userDataRepository, Hydraulic.Trinkwasser.Contracts.Ergebnisse.ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, IFließwegCadSelectionControllerFactory factory, TeilstreckenTabellenDependencies teilstreckenTabellenDependencies, IRaumRepository raumRepository)
        {
            // One repository instance backs both the preset picker and the editor, so presets
            // picked and options edited go through the same application and user configuration
            // directories.
            var trinkwasserReportOptionsRepository = new TrinkwasserReportOptionsRepository(applicationConfigDirectory, userConfigDirectory);
            // Also takes the default options directory and an input box facade, which the editor
            // itself does not receive.
            var presetPicker = new PresetPickerViewModel<TrinkwasserReportOptionen>(applicationConfigDirectory, userConfigDirectory, defaultOptionsDirectory, trinkwasserReportOptionsRepository, InputBoxFassade.Create());
            return new TrinkwasserReportOptionsEditorViewModel(trinkwasserReportOptionsRepository, presetPicker, auslegungsErgebnis, userDataRepository, new IntegerCollectionToStringConverter(), factory, teilstreckenTabellenDependencies, raumRepository);
        }

        /// <summary>
        /// Passes an already built report model, for example one from CreateReportModel, straight
        /// to the print service. The returned control is IDisposable, so the caller is responsible
        /// for disposing it.
        /// </summary>
        public IDisposable CreatePreviewControl(ReportModel masterReportModel, EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData)
        {
            return _printService.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);
        }

        /// <summary>
        /// Re-raises the event with this service as sender, so subscribers never see the
        /// ProgressManager. With no subscribers the null-conditional call does nothing.
        /// </summary>
        private void ProgressManager_Progress(object sender, ProgressEvent e)
        {
            Progress?.Invoke(this, e);
        }
    }
}
