/*
 * Builds the material editor dialog for a project's parts lists and fills it with an editor view
 * model. Each CreateDialog overload creates the dialog, runs TryCreateData on a thread-pool task
 * to build a ProjektStücklisteEditorViewModel, and then passes it to dialog.Init through the
 * dialog's Dispatcher. One path starts from project documents returned by a supplied function. The
 * other starts from Stückliste objects that are already loaded. Progress from each new
 * ProgressManager and GaebFileExported from the view model are raised again as this service's own
 * events, so listeners must subscribe before calling CreateDialog to see loading progress.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Talrovel.Common.Partslist.Factories;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Services;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.Partslist.UI.Model;
using Talrovel.Core.Partslist.UI.Properties;
using Talrovel.Core.Partslist.UI.ViewModels;
using Talrovel.Core.Partslist.UI.Views;
using System.Collections.Generic;
using System.IO;
using MaterialFilesGetter = Talrovel.Core.Partslist.Generator.MaterialFilesGetter;

namespace Talrovel.Core.Partslist.UI.Services
{
    public class MaterialEditorService
    {
        private readonly IMaterialRepository _materialRepository;
        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly IProductInformationSourceRepository _productInformationSourceRepository;

        public event EventHandler<ProgressEvent> Progress;
        public event EventHandler<GaebFileExportedEventArgs> GaebFileExported;

        public MaterialEditorService(
            IMaterialRepository materialRepository,
            IManufacturerRepository manufacturerRepository,
            IProductInformationSourceRepository productInformationSourceRepository)
        {
            _materialRepository = materialRepository;
            _manufacturerRepository = manufacturerRepository;
            _productInformationSourceRepository = productInformationSourceRepository;
        }

        public async Task<MaterialEditorDialog> CreateDialog(
            string programDataPath,
            string projectPath,
            string activeDocumentFileName,
            Func<string, IEnumerable<string>> getStücklistenSourceDocuments,
            IExternesPreisRepository externesPreisRepository,
            Stückliste manuelleStückliste,
            ICurrencySymbolRepository currencySymbolRepository)
        {
            // The dialog is created before the await, so its Dispatcher belongs to the calling
            // thread.
            var dialog = new MaterialEditorDialog();

            // The documents are gathered into an array once, so TryCreateData and the lookup
            // lambda both work on the same list.
            var documents = getStücklistenSourceDocuments(projectPath).ToArray();

           // The lookup lambda maps each parts-list file name to a project document by prefix
           // match. The material options start with all four values at zero.
           var data = 
               await Task.Run(() => TryCreateData(programDataPath, projectPath, activeDocumentFileName, externesPreisRepository, manuelleStückliste, documents, 
                   s => TryGetProjectDocumentOfStücklistenFileName(documents, s), new MaterialOptions(0d, 0d, 0d, 0d), currencySymbolRepository)).ConfigureAwait(false);

            // After ConfigureAwait(false) the code may continue on a pool thread, so Init is
            // marshalled to the dialog's thread. Invoke blocks until Init finishes, so the
            // returned dialog is already initialised.
            dialog.Dispatcher.Invoke(() =>
                                         {
                                             dialog.Init(data);
                                         });

            return dialog;
        }

        public async Task<MaterialEditorDialog> CreateDialog(
            string programDataPath,
            string projectPath, 
            string activeDocumentFileName,
            IEnumerable<Stückliste> stücklisten, 
            IExternesPreisRepository externesPreisRepository, 
            Stückliste manuelleStückliste,
            ICurrencySymbolRepository currencySymbolRepository)
        {
            var dialog = new MaterialEditorDialog();

            // This path uses the one-argument lookup, which returns only the file name and does no
            // matching against project documents.
            var data = await Task.Run(() => TryCreateData(programDataPath, projectPath, activeDocumentFileName, externesPreisRepository, manuelleStückliste, 
                stücklisten, TryGetProjectDocumentOfStücklistenFileName, new MaterialOptions(0d, 0d, 0d, 0d), currencySymbolRepository)).ConfigureAwait(false);

            dialog.Dispatcher.Invoke(() =>
                                         {
                                             dialog.Init(data);
                                         });

            return dialog;
        }

        /// <summary>
        /// Gives the last path segment with its extension kept, for example "C:\proj\plan.txt"
        /// gives "plan.txt".
        /// </summary>
        private string TryGetProjectDocumentOfStücklistenFileName(string stücklistenFileName)
        {
            return Path.GetFileName(stücklistenFileName);
        }

        /// <summary>
        /// Returns the first project document whose file name is a prefix of the parts-list file
        /// name, or null if none match. For example, with "D:\x\Haus.dwg" and "Haus.dwg.xml", it
        /// returns "D:\x\Haus.dwg". Order decides ties: "Haus" listed before "Haus2" would also
        /// match "Haus2.xml".
        /// </summary>
        private string TryGetProjectDocumentOfStücklistenFileName(IEnumerable<string> projectDocuments, string stücklistenFileName)
        {
            var stücklistenFileNameWithoutExtension = Path.GetFileName(stücklistenFileName);

            foreach (var projectDocument in projectDocuments)
            {
                var projectDocumentName = Path.GetFileName(projectDocument);
                // The comparison is case-sensitive and culture-sensitive, because it uses the
                // string overload of StartsWith.
                if (stücklistenFileNameWithoutExtension.StartsWith(projectDocumentName))
                    return projectDocument;
            }

            return null;
        }

        /// <summary>
        /// CreateDialog runs this on a background thread, so both events fire on that thread. The
        /// view model is returned typed as IDisposable.
        /// </summary>
        public IDisposable TryCreateData(string programDataPath, string projectPath, string activeDocumentFileName, 
            IExternesPreisRepository externesPreisRepository, Stückliste manuelleStückliste, IEnumerable<string> projektDokumente,
            Func<string, string> tryGetProjectDocumentOfStücklistenFileName, MaterialOptions materialOptions, ICurrencySymbolRepository currencySymbolRepository)
        {
            // A loading message is raised before any work starts, so listeners get a status at
            // once.
            Progress?.Invoke(this, new ProgressEvent(Resources.MaterialEditorService_MaterialEditorService_Stücklisten_laden));

            // A fresh ProgressManager is created per call and shared by the manager and the view
            // model. Its reports are forwarded through ProgressManager_Progress.
            var progressManager = new ProgressManager();
            progressManager.Progress += ProgressManager_Progress;

            // Collects the parts-list files that belong to the given project documents. They are
            // loaded later by viewModel.Init.
            var fileManager = MaterialFilesGetter.GetDocumentStücklistenFiles(projektDokumente);

            var stücklisteManager = new EditierbareProjektStücklisteManager(tryGetProjectDocumentOfStücklistenFileName, _manufacturerRepository, materialOptions, _materialRepository,
                externesPreisRepository, manuelleStückliste, progressManager);

            // The generator resolves article links through the material repository. The outline
            // provider falls back to "unbekannt", and the filter uses the options held by
            // stücklisteManager.
            var viewModel = new ProjektStücklisteEditorViewModel(stücklisteManager, PartsListServicesManager.Instance.CreateProjektStücklistenGenerator(
                link => _materialRepository.TryGetArticle(link)), progressManager, GliederungsProviderFactory.Get(() => "unbekannt"),
                    projectPath, activeDocumentFileName, "Projektstückliste", new PartsListFilterViewModel(_manufacturerRepository, externesPreisRepository, stücklisteManager.MaterialOptions), externesPreisRepository, manuelleStückliste,
                    _materialRepository, _manufacturerRepository, _productInformationSourceRepository, currencySymbolRepository);

            viewModel.GaebFileExported += ViewModel_GaebFileExported;

            // Init runs last, after both handlers are attached, so progress raised while loading
            // reaches this service's listeners.
            viewModel.Init(fileManager);

            return viewModel;
        }

        /// <summary>
        /// Keeps the original sender, which is the view model, rather than this service.
        /// </summary>
        private void ViewModel_GaebFileExported(object sender, GaebFileExportedEventArgs e)
        {
            GaebFileExported?.Invoke(sender, e);
        }

        /// <summary>
        /// Same as the document-based overload except that it skips file discovery and initialises
        /// the view model directly from the given parts lists.
        /// </summary>
        public IDisposable TryCreateData(string programDataPath, string projectPath, string activeDocumentFileName, 
            IExternesPreisRepository externesPreisRepository, Stückliste manuelleStückliste, IEnumerable<Stückliste> stücklisten,
            Func<string,string> tryGetProjectDocumentOfStücklistenFileName, MaterialOptions materialOptions, ICurrencySymbolRepository currencySymbolRepository)
        {
            Progress?.Invoke(this, new ProgressEvent(Resources.MaterialEditorService_MaterialEditorService_Stücklisten_laden));

            var progressManager = new ProgressManager();
            progressManager.Progress += ProgressManager_Progress;

            var stücklisteManager = new EditierbareProjektStücklisteManager(tryGetProjectDocumentOfStücklistenFileName, _manufacturerRepository, materialOptions, _materialRepository,
                externesPreisRepository, manuelleStückliste, progressManager);

            var viewModel = new ProjektStücklisteEditorViewModel(stücklisteManager, PartsListServicesManager.Instance.CreateProjektStücklistenGenerator(
                link => _materialRepository.TryGetArticle(link)), progressManager, GliederungsProviderFactory.Get(() => "unbekannt"),
                    projectPath, activeDocumentFileName, "Projektstückliste", new PartsListFilterViewModel(_manufacturerRepository, externesPreisRepository, stücklisteManager.MaterialOptions),
                    externesPreisRepository, manuelleStückliste, _materialRepository, _manufacturerRepository, _productInformationSourceRepository, currencySymbolRepository);

            viewModel.GaebFileExported += ViewModel_GaebFileExported;

            viewModel.Init(stücklisten);

            return viewModel;
        }

        /// <summary>
        /// Re-raises with this service as sender, unlike the GAEB forwarding.
        /// </summary>
        private void ProgressManager_Progress(object sender, ProgressEvent e)
        {
            Progress?.Invoke(this, e);
        }
    }
}
