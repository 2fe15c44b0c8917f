/*
 * Builds the waste-water hydraulic report and its preview dialog. The static CreatePrintService
 * registers the options editor control for the options view model and creates the print service
 * UI, handing it factories for the page layout options and for that view model. An instance holds
 * the project services the report generator needs. CreateDialog awaits the
 * regenspendenPositionsInfo, builds the report model on a thread-pool thread through
 * CreateReportModel, and then creates the preview control on the dialog's dispatcher.
 * CreateReportModel combines a cover-sheet model and the waste-water data model into one master
 * model, and progress from its ProgressManager is re-raised through the Progress event.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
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
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.Properties;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportGenerators;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.Views.Controls;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.Products;
using Talrovel.Messages.Contracts;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Printing.UI.Views.Controls;
using ReportSeitenLayoutOptionen = Talrovel.Common.ProjectData.Report.Reporting.ReportSeitenLayoutOptionen;
using SeitenLayoutOptionen = Talrovel.Core.ProjectAndApplicationData.ApplicationData.SeitenLayoutOptionen;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater
{
    /// <summary>
    ///     PrintService für die Erstellung des Abwasserreports.
    /// </summary>
    public class WasteWaterReportPrintService
    {
        /// <summary>
        /// Only DimensioningOptions.AbwasserTeilstreckenOptionen is read from these options, and
        /// only when a report generator is built.
        /// </summary>
        private readonly AbwasserOptionen _abwasserOptions;
        /// <summary>
        /// Used to create preview controls and to look up the document name among its environment
        /// values.
        /// </summary>
        private readonly IPrintServiceUI _printServiceUi;
        private readonly IEnumerable<IMessage> _messages;
        private readonly IProductData _productData;
        private readonly IDocumentDataRepository _objectRepository;
        /// <summary>
        /// Handed to the report generator without being invoked; this class never creates a
        /// provider itself.
        /// </summary>
        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFactory;
        private readonly IAktiveRohrfolgenRepository _aktiveRohrfolgenRepository;
        private readonly ITeilstreckenTypToBauteilIdMapper _teilstreckenTypToBauteilIdMapper;
        private readonly IMessageGroupProvider _messageGroupProvider;
        private readonly ICadImageHighlightService _cadImageHighlightService;
        private readonly IRaumRepository _raumRepository;
        private readonly IRohrfolgeErmittler _rohrfolgeErmittler;
        private readonly Derivat _derivat;
        private readonly Talrovel.Material.Articles.Contract.Repositories.IManufacturerRepository _manufacturerRepository;
        private readonly IMaterialRepository _materialRepository;

        /// <summary>
        /// Only stores the dependencies; the report generator receives most of them when
        /// CreateWasteWaterReportDataModel runs.
        /// </summary>
        public WasteWaterReportPrintService(AbwasserOptionen abwasserOptions,
                                            IPrintServiceUI printServiceUi,
                                            IEnumerable<IMessage> messages,
                                            IMaterialRepository materialRepository,
                                            Talrovel.Material.Articles.Contract.Repositories.IManufacturerRepository manufacturerRepository,
                                            IProductData productData,
                                            IDocumentDataRepository objectRepository,
                                            Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
                                            IAktiveRohrfolgenRepository aktiveRohrfolgenRepository,
                                            ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper,
                                            IMessageGroupProvider messageGroupProvider,
                                            ICadImageHighlightService cadImageHighlightService,
                                            IRaumRepository raumRepository,
                                            IRohrfolgeErmittler rohrfolgeErmittler,
                                            Derivat derivat)
        {
            _abwasserOptions = abwasserOptions;
            _printServiceUi = printServiceUi;
            _messages = messages;
            _productData = productData;
            _objectRepository = objectRepository;
            _rohrfolgeProviderFactory = rohrfolgeProviderFactory;
            _aktiveRohrfolgenRepository = aktiveRohrfolgenRepository;
            _teilstreckenTypToBauteilIdMapper = teilstreckenTypToBauteilIdMapper;
            _messageGroupProvider = messageGroupProvider;
            _cadImageHighlightService = cadImageHighlightService;
            _raumRepository = raumRepository;
            _rohrfolgeErmittler = rohrfolgeErmittler;
            _derivat = derivat;

            _manufacturerRepository = manufacturerRepository;
            _materialRepository = materialRepository;
        }

        /// <summary>
        ///     Erstellt den PrintService.
        /// </summary>
        public static IPrintServiceUI CreatePrintService(
            string applicationConfigDirectory,
            string userConfigDirectory,
            string defaultOptionsDirectory,
            string tempDirectory,
            string privateDocumentsDirectory,
            Func<SeitenLayoutOptionen> seitenLayoutOptionenFactory,
            IVariableEnvironmentProvider variableEnvironmentProvider,
            IProgressVisualizer progressVisualizer,
            IUserDataRepository userDataRepository,
            IAbwasserAuslegungsErgebnis auslegungsErgebnis,
            IFließwegCadSelectionControllerFactory factory,
            TeilstreckenTabellenDependencies teilstreckenTabellenDependencies,
            IRaumRepository raumRepository)
        {
            // The mapping lets the print options template selector pair
            // AbwasserReportOptionenEditorControl with a WasteWaterReportOptionsEditorViewModel.
            // It is a static registration, and it runs again on every call of this method.
            TemplateSelector.MapTypeToControlUsingSelector<PrintOptionsTemplateSelector, AbwasserReportOptionenEditorControl>(
                                                                                                                               typeof(
                                                                                                                                       WasteWaterReportOptionsEditorViewModel));

            // Both factory arguments built here are delegates, and neither is invoked in this
            // method. Each call of the first wraps a fresh SeitenLayoutOptionen from
            // seitenLayoutOptionenFactory in a ReportSeitenLayoutOptionen. Each call of the second
            // builds a complete new options view model from the captured directories and services,
            // so the config directories reach the print service only through that delegate.
            return PrintServiceUiFactory.CreatePrintService(
                                                            tempDirectory,
                                                            privateDocumentsDirectory,
                                                            () => new ReportSeitenLayoutOptionen(seitenLayoutOptionenFactory()),
                                                            variableEnvironmentProvider,
                                                            progressVisualizer,
                                                            () => CreateOptionsViewModel(
                                                                                         applicationConfigDirectory,
                                                                                         userConfigDirectory,
                                                                                         defaultOptionsDirectory,
                                                                                         userDataRepository,
                                                                                         auslegungsErgebnis,
                                                                                         factory,
                                                                                         teilstreckenTabellenDependencies,
                                                                                         raumRepository));
        }

        /// <summary>
        ///     Erstellt den Vorschau-Dialog.
        /// </summary>
        public async Task<PrintPreviewDialog> CreateDialog(IAuslegungsErgebnis auslegungsErgebnis,
                                                           EditProjectDataHandler editProjectData,
                                                           EditApplicationDataHandler editApplicationData,
                                                           RegenspendenPositionsInfoGetter regenspendenPositionsInfoGetter,
                                                           RegenwasserOptionen regenwasserOptions,
                                                           IReadableDachflächenRepository readableEntwässerungsflächenRepository,
                                                           GetProjectData getProjectData,
                                                           IGefiltertesPickerDataRepository pickerDataRepository)
        {
            var progressManager = new ProgressManager();
            progressManager.Progress += ProgressManager_Progress;

            // The dialog is created before the first await, on the calling thread, so
            // dialog.Dispatcher below belongs to that thread.
            var dialog = new PrintPreviewDialog
                         {
                             Title = Resources.WasteWaterReportPrintService_Hydraulikreport_Abwasser
                         };

            // The info is awaited before the background work so that CreateReportModel gets a
            // finished value rather than a task.
            var regenspendenPositionsInfo = await regenspendenPositionsInfoGetter();
            // CreateReportModel, including the whole data-model generation, runs on a thread-pool
            // thread. Because of ConfigureAwait(false), the code after this await may also
            // continue off the thread that created the dialog.
            var reportModel = await Task.Run(() =>
                                                 CreateReportModel(
                                                                   auslegungsErgebnis,
                                                                   getProjectData,
                                                                   regenspendenPositionsInfo,
                                                                   regenwasserOptions,
                                                                   readableEntwässerungsflächenRepository,
                                                                   pickerDataRepository))
                                   .ConfigureAwait(false);

            // For that reason the preview control is created and attached through the dialog's
            // Dispatcher.Invoke, which runs the lambda synchronously on the thread that owns the
            // dialog, as WPF objects require; the method returns only after the control is set.
            dialog.Dispatcher.Invoke(() =>
                                     {
                                         var printControl = _printServiceUi.CreatePrintPreviewControl(
                                                                                                      reportModel,
                                                                                                      editProjectData,
                                                                                                      editApplicationData);

                                         dialog.SetPrintControl(printControl);
                                     });

            // The returned dialog already holds its print control; this method does not show it.
            return dialog;
        }

        /// <summary>
        /// Builds a new options repository, preset picker, converter and view model on each call.
        /// The same repository instance goes to both the preset picker and the editor view model,
        /// so both work through one repository.
        /// </summary>
        private static WasteWaterReportOptionsEditorViewModel CreateOptionsViewModel(string applicationConfigDirectory,
                                                                                     string userConfigDirectory,
                                                                                     string defaultOptionsDirectory,
                                                                                     IUserDataRepository userDataRepository,
                                                                                     IAbwasserAuslegungsErgebnis auslegungsErgebnis,
                                                                                     IFließwegCadSelectionControllerFactory factory,
                                                                                     TeilstreckenTabellenDependencies teilstreckenTabellenDependencies,
                                                                                     IRaumRepository raumRepository)
        {
            var userOptionsRepository =
                new WasteWaterReportOptionsRepository(applicationConfigDirectory, userConfigDirectory);

            // Besides the shared repository, the preset picker gets all three config directories
            // and an input box for its prompts.
            var presetPickerViewModel = new PresetPickerViewModel<WasteWaterReportOptions>(
                                                                                    applicationConfigDirectory,
                                                                                    userConfigDirectory,
                                                                                    defaultOptionsDirectory,
                                                                                    userOptionsRepository,
                                                                                    InputBoxFassade.Create());

            return new WasteWaterReportOptionsEditorViewModel(
                                                              userOptionsRepository,
                                                              presetPickerViewModel,
                                                              auslegungsErgebnis,
                                                              userDataRepository,
                                                              new IntegerCollectionToStringConverter(),
                                                              factory,
                                                              teilstreckenTabellenDependencies,
                                                              raumRepository);
        }

        /// <summary>
        ///     Erstellt das Report-Modell.
        /// </summary>
        public ReportModel CreateReportModel(IAuslegungsErgebnis auslegungsErgebnis,
                                             GetProjectData getProjectData,
                                             RegenspendenPositionsInfo regenspendenPositionsInfo,
                                             RegenwasserOptionen regenwasserOptions,
                                             IReadableDachflächenRepository readableEntwässerungsflächenRepository,
                                             IGefiltertesPickerDataRepository pickerDataRepository)
        {
            // The first Progress notification announces report generation before any model is
            // built; subscribers receive this service as the sender.
            Progress?.Invoke(this, new ProgressEvent(Resources.WasteWaterReportPrintService_Abwasserreport_generieren));

            // Each report gets a fresh ProgressManager; its events come back through
            // ProgressManager_Progress and leave through this service's Progress event.
            var progressManager = new ProgressManager();
            progressManager.Progress += ProgressManager_Progress;

            // The data model is built synchronously here, so when this method is called from
            // CreateDialog, this is the work that runs on the thread pool. The caller's own
            // rohrfolgeErmittler parameter is not used; the injected one is passed instead.
            var reportDataModel = CreateWasteWaterReportDataModel(
                                                                  auslegungsErgebnis,
                                                                  progressManager,
                                                                  regenspendenPositionsInfo,
                                                                  regenwasserOptions,
                                                                  readableEntwässerungsflächenRepository,
                                                                  _rohrfolgeErmittler,
                                                                  pickerDataRepository);

            // Project data is fetched through a lambda, so getProjectData runs only when the
            // cover-sheet model invokes it, not during this construction. If the print service has
            // no "Dokument.Name" environment value, the document name becomes an empty string
            // rather than null.
            var projectReportModel = new DeckblattReportModel(() => getProjectData())
                                     {
                                         ReportTitle = Resources.WasteWaterReportPrintService_Entwässerungsberechnung,
                                         DokumentName =
                                             _printServiceUi.TryGetEnvironmentValue("Dokument.Name", out var dokumentName)
                                                 ? dokumentName
                                                 : string.Empty
                                     };

            // The master model takes its options from the data model and lists the cover sheet
            // before the data model.
            return new MasterReportModel(reportDataModel.Optionen, new ReportModel[] { projectReportModel, reportDataModel });
        }

        /// <summary>
        ///     Erstellt das WasteWaterReportDataModel.
        /// </summary>
        public WasteWaterReportModel CreateWasteWaterReportDataModel(
            IAuslegungsErgebnis auslegungsErgebnis,
            ProgressManager progressManager,
            RegenspendenPositionsInfo regenspendenPositionsInfo,
            RegenwasserOptionen regenwasserOptions,
            IReadableDachflächenRepository readableEntwässerungsflächenRepository,
            IRohrfolgeErmittler rohrfolgeErmittler,
            IGefiltertesPickerDataRepository pickerDataRepository)
        {
            // The generator receives the progressManager passed in, so its progress reaches
            // whoever subscribed to that manager; when called from CreateReportModel, that is the
            // forwarding handler. The postal code is supplied through a delegate that reads the
            // captured regenspendenPositionsInfo each time it is invoked, and it yields null
            // instead of throwing when that info is null.
            var reportGenerator = new WasteWaterReportGenerator(
                                                                _messages,
                                                                auslegungsErgebnis,
                                                                _objectRepository,
                                                                _abwasserOptions.DimensioningOptions.AbwasserTeilstreckenOptionen,
                                                                _rohrfolgeProviderFactory,
                                                                _aktiveRohrfolgenRepository,
                                                                _productData,
                                                                _teilstreckenTypToBauteilIdMapper,
                                                                progressManager,
                                                                _materialRepository,
                                                                _messageGroupProvider,
                                                                _cadImageHighlightService,
                                                                _manufacturerRepository,
                                                                () => regenspendenPositionsInfo?.PostleitZahl,
                                                                regenwasserOptions,
                                                                readableEntwässerungsflächenRepository);

            // The generator builds the model, and the default file name is set afterwards,
            // overwriting whatever value the generator left there.
            var wasteWaterReportDataModel = reportGenerator.CreateReportDataModel();
            wasteWaterReportDataModel.DefaultReportFileName = Resources.WasteWaterReportPrintService_Entwässerungsberechnung;

            return wasteWaterReportDataModel;
        }

        /// <summary>
        ///     Erstellt das Print-Control für den Vorschaudialog.
        /// </summary>
        public IDisposable CreatePreviewControl(ReportModel masterReportModel,
                                                EditProjectDataHandler editProjectData,
                                                EditApplicationDataHandler editApplicationData)
            => _printServiceUi.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);

        /// <summary>
        /// Re-raises each ProgressManager event unchanged but with this service as the sender; when
        /// there are no subscribers, the event is dropped.
        /// </summary>
        private void ProgressManager_Progress(object sender, ProgressEvent e) { Progress?.Invoke(this, e); }

        /// <summary>
        ///     Meldet den Fortschritt der Report-Erstellung.
        /// </summary>
        public event EventHandler<ProgressEvent> Progress;
    }
}
