/*
 * Builds the material parts-list report and shows its print preview. CreatePrintService maps the
 * options editor control to its view model type and builds the UI print service with factories for
 * page layout and options view models. CreateDialog reads the source document list, builds the
 * report model on a thread-pool thread, then creates the preview control on the dialog's
 * dispatcher thread. CreateReportModel combines a cover-page model and the parts-list model under
 * one master model. It keeps the parts-list model and filter view model in fields so that every
 * filter change can refresh the cover page's document names. Progress from loading is relayed
 * through the Progress event.
 */
using Talrovel.Common.Partslist.Factories;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Report.ReportModels;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Common.Partslist.Services;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.WPF;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.Partslist.Report.Ui.Configuration;
using Talrovel.Core.Partslist.Report.Ui.Properties;
using Talrovel.Core.Partslist.Report.Ui.ViewModels;
using Talrovel.Core.Partslist.Report.Ui.Views.Controls;
using Talrovel.Core.Partslist.UI.Model;
using Talrovel.Core.Partslist.UI.ViewModels;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.Views.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Threading;
using MaterialFilesGetter = Talrovel.Core.Partslist.Generator.MaterialFilesGetter;

namespace Talrovel.Core.Partslist.Report.Ui
{
    /// <summary>
    /// Called once per parts-list model build, when the editable project parts-list manager is
    /// created.
    /// </summary>
    public delegate MaterialOptions GetMaterialOptions();

    /// <summary>
    /// Not called during construction; the cover-page model receives a lambda around it and calls
    /// it whenever it needs project data.
    /// </summary>
    public delegate ProjektDeckblatt GetProjectData();

    /// <summary>
    /// Generierung des Stücklisten-Reports für eine Materialstückliste
    /// </summary>
    public class MaterialPrintService
    {
        /// <summary>
        /// Builds the preview controls; injected once and used by CreateDialog and
        /// CreatePreviewControl.
        /// </summary>
        private readonly IPrintServiceUI _printService;
        private readonly IMaterialRepository _materialRepository;
        private readonly IManufacturerRepository _manufacturerRepository;

        /// <summary>
        /// Set only by CreateReportModel. GetDocumentsNameString and the filter PropertyChanged
        /// handler read these two fields, so both require CreateReportModel to have run first. Each
        /// call overwrites them.
        /// </summary>
        private PartsListReportModel _partsListReportModel;
        private PartsListFilterViewModel _partsListFilterViewModel;

        #region Progress-Event
        /// <summary>
        /// Fortschritts-Ereignis
        /// </summary>
        public event EventHandler<ProgressEvent> Progress;
        #endregion Progress-Event

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public MaterialPrintService(IPrintServiceUI printService, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository)
        {
            _printService = printService;
            _materialRepository = materialRepository;
            _manufacturerRepository = manufacturerRepository;
        }
        #endregion Konstruktor

        #region CreatePrintService
        /// <summary>
        /// The template mapping is registered again on every call. Page-layout and options-editor
        /// objects are not built here; the print service receives factories that run when it asks
        /// for them.
        /// </summary>
        public static IPrintServiceUI CreatePrintService(
            string applicationConfigDirectory,
            string userConfigDirectory,
            string defaultOptionsDirectory,
            string tempDirectory,
            string privateDocumentsDirectory,
            Func<ISeitenLayoutOptionen> seitenLayoutOptionenFactory,
            IVariableEnvironmentProvider variableEnvironmentProvider,
            IProgressVisualizer progressVisualizer,
            IUserDataRepository userDataRepository)
        {
            // Lets PrintOptionsTemplateSelector render a PartsListReportOptionsEditorViewModel
            // with PartsListReportOptionsEditorControl.
            TemplateSelector.MapTypeToControlUsingSelector<PrintOptionsTemplateSelector, PartsListReportOptionsEditorControl>(typeof(PartsListReportOptionsEditorViewModel));
            // Each layout request calls seitenLayoutOptionenFactory again and wraps the result in
            // ReportSeitenLayoutOptionen.
            return PrintServiceUiFactory.CreatePrintService(
                tempDirectory,
                privateDocumentsDirectory,
                () => new ReportSeitenLayoutOptionen(seitenLayoutOptionenFactory()),
                variableEnvironmentProvider,
                progressVisualizer,
                () => CreateOptionsViewModel(applicationConfigDirectory, userConfigDirectory, defaultOptionsDirectory, userDataRepository)
            );
        }

        private static PartsListReportOptionsEditorViewModel CreateOptionsViewModel(
            string applicationConfigDirectory,
            string userConfigDirectory,
            string defaultOptionsDirectory,
            IUserDataRepository userDataRepository)
        {
            // One repository instance is shared by the preset picker and the editor view model, so
            // both work on the same preset store.
            var partsListReportOptionsRepository = new PartsListReportOptionsRepository(applicationConfigDirectory, userConfigDirectory);
            return new PartsListReportOptionsEditorViewModel(
                new PresetPickerViewModel<PartsListReportOptions>(
                    applicationConfigDirectory,
                    userConfigDirectory,
                    defaultOptionsDirectory,
                    partsListReportOptionsRepository,
                    InputBoxFassade.Create()
                ),
                userDataRepository,
                partsListReportOptionsRepository);
        }

        #endregion CreatePrintService

        #region CreateDialog

        /// <summary>
        /// PrintPreview-Dialog erzeugen
        /// </summary>
        public async Task<PrintPreviewDialog> CreateDialog(string programDataPath, string projectPath, string activeDocumentNameWithoutPath, GetProjectData getProjectData, GetMaterialOptions getMaterialOptions, EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData, Func<string, IEnumerable<string>> getStücklistenSourceDocuments, Stückliste[] stücklisten, IExternesPreisRepository externesPreisRepository, Stückliste manuelleStückliste, ICurrencySymbolRepository currencySymbolRepository)
        {
            // Created on the calling thread, so its Dispatcher belongs to that thread and is used
            // later to build the control there.
            var dialog = new PrintPreviewDialog();
            // Materialized once, so the background build and the document lookup lambda use the
            // same list.
            string[] documents = getStücklistenSourceDocuments(projectPath).ToArray();
            // Because of ConfigureAwait(false), the code after the await may run on a thread-pool
            // thread, not the caller's.
            ReportModel reportModel = await Task.Run(() =>
            {
                // All arguments, including the currency symbol, are read inside the lambda on the
                // thread-pool thread. Progress events from the build are therefore raised on that
                // thread.
                return CreateReportModel(programDataPath, projectPath, activeDocumentNameWithoutPath, externesPreisRepository, manuelleStückliste, documents, stücklisten, s => TryGetProjectDocumentOfStücklistenFileName(documents, s), getProjectData, getMaterialOptions, currencySymbolRepository.CurrenySymbol);
            }).ConfigureAwait(false);

            // WPF controls belong to their dispatcher's thread, so the preview control is created
            // and attached synchronously on the dialog's thread.
            dialog.Dispatcher.Invoke(() =>
            {
                IDisposable printControl = _printService.CreatePrintPreviewControl(reportModel, editProjectData, editApplicationData);
                dialog.SetPrintControl(printControl);
            });

            return dialog;
        }
        #endregion CreateDialog

        /// <summary>
        /// Printmodel erstellen
        /// </summary>
        public ReportModel CreateReportModel(string programDataPath, string projectPath, string activeDocumentNameWithoutPath, IExternesPreisRepository externesPreisRepository, Stückliste manuelleStückliste, IEnumerable<string> projektDokumente, Stückliste[] stücklisten, Func<string, string> tryGetProjectDocumentOfStücklistenFileName, GetProjectData getProjectData, GetMaterialOptions getMaterialOptions, string currencySymbol)
        {
            // BerücksichtigeMedium is read from these defaults once and copied into the
            // StückReportModelFactory. Later changes to the option do not reach that factory.
            var options = PartsListReportOptions.CreateDefault();
            // The out parameter returns the filter view model created inside the
            // StückReportModelFactory.
            _partsListReportModel = CreatePartsListReportModelIntern(projectPath, activeDocumentNameWithoutPath, externesPreisRepository, manuelleStückliste, projektDokumente, stücklisten, tryGetProjectDocumentOfStücklistenFileName, getMaterialOptions, options.BerücksichtigeMedium, currencySymbol, out PartsListFilterViewModel partsListFilterViewModel);
            _partsListReportModel.DefaultReportFileName = Resources.MaterialPrintService_Materialzusammenstellung;
            // Must be assigned before the cover-page model is built, because
            // GetDocumentsNameString reads it.
            _partsListFilterViewModel = partsListFilterViewModel;

            // Attaching the model and filter to the options lets
            // PartsListReportOptionsEditorViewModel reach them through its ReportModel and
            // FilterViewModel properties.
            options.ReportModel = _partsListReportModel;
            options.PartslistFilter = partsListFilterViewModel;
            // After this, every filter change rewrites the cover page's document names and is
            // re-raised on the parts-list report model.
            partsListFilterViewModel.PropertyChanged += PartsListFilterViewModel_PropertyChanged;

            // DokumentName holds the document names checked at this moment. The PropertyChanged
            // handler refreshes it later.
            var deckblattReportModel = new DeckblattReportModel(() => getProjectData(), null, null, null, null, null) { ReportTitle = Resources.MaterialPrintService_Materialzusammenstellung, DokumentName = GetDocumentsNameString() };
            // The cover page must stay first, because the filter handler finds it with
            // ReportModels.First().
            var masterReportModel = new MasterReportModel(options, new ReportModel[] { deckblattReportModel, _partsListReportModel });
            // Back-reference used by the filter handler to reach the cover-page model.
            _partsListReportModel.MasterReportModel = masterReportModel;
            return masterReportModel;
        }

        private string GetDocumentsNameString()
        {
            // Only the check boxes of the first group count, and only the checked ones. First()
            // throws if the filter has no groups.
            var checkedNodes = _partsListFilterViewModel.GroupCheckBoxViewModels.Select(gcbvm => gcbvm.CheckBoxViewModels).First().Where(t => t.IsChecked);
            var documentNames = new StringBuilder();
            foreach (var node in checkedNodes)
            {
                // The manual entry "<Manuell>" keeps its name as it is. Other entries lose their
                // directory and extension, e.g. "C:\p\Plan1.dwg" becomes "Plan1". Each name ends
                // with a line break.
                documentNames.AppendLine(node.Id == "<Manuell>" ? node.Name : Path.GetFileNameWithoutExtension(node.Name));
            }

            return documentNames.ToString();
        }

        /// <summary>
        /// Prefixes the property name, e.g. "IsChecked" becomes "FilterViewModel.IsChecked". A null
        /// or empty name is passed on unchanged, so an all-properties notification keeps that
        /// meaning.
        /// </summary>
        private void PartsListFilterViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ((MasterReportModel)_partsListReportModel.MasterReportModel).ReportModels.First().DokumentName = GetDocumentsNameString();
            _partsListReportModel.OnPropertyChanged(string.IsNullOrEmpty(e.PropertyName) ? e.PropertyName : "FilterViewModel." + e.PropertyName);
        }

        /// <summary>
        /// Printmodel erstellen
        /// </summary>
        public PartsListReportModel CreatePartsListReportModel(string programDataPath, string projectPath, string activeDocumentNameWithoutPath, IExternesPreisRepository externesPreisRepository, Stückliste manuelleStückliste, IEnumerable<string> projektDokumente, Stückliste[] stücklisten, Func<string, string> tryGetProjectDocumentOfStücklistenFileName, GetMaterialOptions getMaterialOptions, bool berücksichtigeMedium, string currencySymbol)
        {
            // The filter view model is discarded and no fields or subscriptions are touched. The
            // returned model has no master report model set.
            return CreatePartsListReportModelIntern(projectPath, activeDocumentNameWithoutPath, externesPreisRepository, manuelleStückliste, projektDokumente, stücklisten, tryGetProjectDocumentOfStücklistenFileName, getMaterialOptions, berücksichtigeMedium, currencySymbol, out PartsListFilterViewModel _);
        }

        /// <summary>
        /// Printmodel erstellen
        /// </summary>
        private PartsListReportModel CreatePartsListReportModelIntern(string projectPath, string activeDocumentNameWithoutPath, IExternesPreisRepository externesPreisRepository, Stückliste manuelleStückliste, IEnumerable<string> projektDokumente, Stückliste[] stücklisten, Func<string, string> tryGetProjectDocumentOfStücklistenFileName, GetMaterialOptions getMaterialOptions, bool berücksichtigeMedium, string currencySymbol, out PartsListFilterViewModel partsListFilterViewModel)
        {
            // Raised before any loading, on whatever thread runs this method.
            Progress?.Invoke(this, new ProgressEvent(Resources.MaterialPrintService_Stücklisten_laden));
            var progressManager = new ProgressManager();
            // Progress from the manager is re-raised through ProgressManager_Progress with this
            // service as the sender.
            progressManager.Progress += ProgressManager_Progress;
            // getMaterialOptions is invoked here, once per build.
            var editierbareProjektStücklisteManager = new EditierbareProjektStücklisteManager(tryGetProjectDocumentOfStücklistenFileName, _manufacturerRepository, getMaterialOptions(), _materialRepository, externesPreisRepository, manuelleStückliste, progressManager);

            var partsListServicesManager = PartsListServicesManager.Instance;
            // The generator resolves article links through the material repository.
            var projektStücklistenGenerator = partsListServicesManager.CreateProjektStücklistenGenerator((link) => _materialRepository.TryGetArticle(link));

            Stückliste projektStückliste;
            // Given parts lists take precedence. Only null switches to loading files, so an empty
            // array still goes through the first branch.
            if (stücklisten != null)
            {
                projektStückliste = projektStücklistenGenerator.CreateStückliste(stücklisten);
            }
            else
            {
                // Collects the parts-list files belonging to the project documents and
                // materializes them.
                var stücklistenFilesOutput = MaterialFilesGetter.GetDocumentStücklistenFiles(projektDokumente).ToArray();
                projektStückliste = projektStücklistenGenerator.CreateStückliste(stücklistenFilesOutput, projectPath, "Projektstückliste");
            }

            // The factory's constructor creates the filter view model and initializes it with this
            // project parts list.
            var stückReportModelFactory = new StückReportModelFactory(_manufacturerRepository, _materialRepository, editierbareProjektStücklisteManager, activeDocumentNameWithoutPath, projektStückliste, manuelleStückliste, berücksichtigeMedium);
            partsListFilterViewModel = stückReportModelFactory.FilterViewModel;
            // The "basis of quantities" object wraps the same filter view model, so it follows the
            // current filter selection.
            return new PartsListReportModel(GliederungsProviderFactory.Get(() => "unbekannt"), GetManufacturerData, stückReportModelFactory, new BasisDerMassenAusFilterViewModel(partsListFilterViewModel), currencySymbol);
        }


        /// <summary>
        /// Passed as a method group to the report model for manufacturer lookups by id.
        /// </summary>
        private ManufacturerData GetManufacturerData(ManufacturerId manufacturerId)
        {
            return _manufacturerRepository.TryGetManufacturer(manufacturerId);
        }

        /// <summary>
        /// Erzeuge Materialstücklisten-Vorschau
        /// </summary>
        public IDisposable CreatePreviewControl(ReportModel masterReportModel, EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData)
        {
            // Builds no model itself. The caller supplies one, for example the master model from
            // CreateReportModel.
            return _printService.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);
        }

        #region privateMethoden
        /// <summary>
        /// Fortschrittanzeige erzeugen
        /// </summary>
        private void ProgressManager_Progress(object sender, ProgressEvent e)
        {
            // Replaces the progress manager as the sender with this service.
            Progress?.Invoke(this, e);
        }

        /// <summary>
        /// Projektdokument zu einem Stücklistenamen herausfinden
        /// </summary>
        private string TryGetProjectDocumentOfStücklistenFileName(IEnumerable<string> projectDocuments, string stücklistenFileName)
        {
            // Compares file names only, ignoring directories. A parts-list file matches when its
            // name starts with the full document file name including extension, e.g.
            // "Plan1.dwg.xml" matches "Plan1.dwg". The first matching document in sequence wins,
            // and null means no match.
            string stücklisteName = Path.GetFileName(stücklistenFileName);
            foreach (var projectDocument in projectDocuments)
            {
                string projectDocumentName = Path.GetFileName(projectDocument);
                if (stücklisteName.StartsWith(projectDocumentName))
                {
                    return projectDocument;
                }
            }
            return null;
        }
        #endregion privateMethoden
    }
}
