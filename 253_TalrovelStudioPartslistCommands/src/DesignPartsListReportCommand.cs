/*
 * Opens report-layout management for the project's parts list. The constructor captures the
 * program-data path, project path, active document name and project document names, so it needs an
 * active project. GetUserInput loads the manual parts list and the project price database from the
 * project folder and builds a report model through the print service. It then hands the model to
 * the layout manager, and returns false without doing so if no model is produced.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.Partslist.Report.ReportModels;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Repositories;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.Partslist.Generator.Utils;
using Talrovel.Core.Partslist.Report.Ui;
using Talrovel.Core.Partslist.UI.Model;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Printing.UI;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Services;

namespace Talrovel.Studio.Partslist.Commands
{
    [CommandRegistration("DesignPartsListReport", Hidden = true)]
    // ReSharper disable once UnusedMember.Global (wohl dynamisch aufgerufen)
    internal class DesignPartsListReportCommand : StudioCommand
    {
        private readonly IPrintServiceUI _printService;
        private readonly StudioPartsListPrintService _studioPartsListPrintService;
        private readonly IProjectServices _projectServices;
        private readonly IConfigurationDataRepository _configurationDataRepository;
        private readonly ICurrencySymbolRepository _currencySymbolRepository;
        private readonly string _programDataPath;
        private readonly string _projectPath;
        private readonly string _activeDocumentNameWithoutPath;
        private readonly string _preisDbFileName;
        /// <summary>
        /// The Select is deferred, so file names are produced each time the report model enumerates
        /// this, from the collection returned at construction.
        /// </summary>
        private readonly System.Collections.Generic.IEnumerable<string> _projektDokumente;

        public DesignPartsListReportCommand(IPrintServiceUI printService, StudioPartsListPrintService studioPartsListPrintService, IProjectServices projectServices, IApplicationFolders applicationFolders, IConfigurationDataRepository configurationDataRepository, ICurrencySymbolRepository currencySymbolRepository)
        {
            IsExecutedAsync = false;
            _printService = printService;
            _studioPartsListPrintService = studioPartsListPrintService;
            _projectServices = projectServices;
            _configurationDataRepository = configurationDataRepository;
            _currencySymbolRepository = currencySymbolRepository;
            _programDataPath = applicationFolders.ProgramData;
            _projectPath = projectServices.ActiveProject.ProjectPath;
            _activeDocumentNameWithoutPath = projectServices.ActiveProject?.ActiveDocument?.FileNameWithoutPath;
            _preisDbFileName = Path.Combine(_projectPath, "Projektpreise.prdb");
            _projektDokumente = projectServices.ActiveProject.GetProjectDocuments().Select(doc => doc.FileName);
        }

        /// <summary>
        /// Passed as a delegate into the report model. It returns the FileName of the first DWG
        /// document whose trimmed project-relative name prefixes the trimmed argument, or null.
        /// </summary>
        protected string TryGetProjectDocumentOfStücklistenFileName(string stücklistenFileName)
        {
            var projectDocuments = _projectServices.ActiveProject.GetProjectDocuments();
            var lookForFileName = RemoveTrailingBackslashes(stücklistenFileName);

            foreach (var document in projectDocuments.OfType<Studio.CadApi.DocumentHandling.IDwgDocument>())
            {
                // Alle projekt-Dwg-Dokumente durchlaufen, z.B. "Projekte\ABC">"Wasser"
                var compareTo = RemoveTrailingBackslashes(document.FileNameRelativeToProject);
                // Linked DwgDocumente haben einen langen Dateipfad, z.B. "Projekte\ABC\pfad1\\arbeitsplan.Dwg", hier muss ein Vergleich erfolgen
                if (lookForFileName.StartsWith(compareTo))
                {
                    return document.FileName;
                }

            }
            return null;
        }

        private static string RemoveTrailingBackslashes(string s)
        {
            // Removes backslashes at both ends of the string.
            return s.Trim(new[] { '\\' });
        }

        public override void ExecuteNonInteractive()
        {
        }

        public override bool GetUserInput()
        {
            var manuelleStückliste = new ManuelleStückliste();
            manuelleStückliste.Load(_projectServices.ActiveProject.ProjectPath);
            // Recomputed from the project active at this call, with the same file name used in the
            // constructor.
            var preisDbFileName = Path.Combine(_projectServices.ActiveProject.ProjectPath, "Projektpreise.prdb");

            var preisRepo = new ExternesPreisRepository();
            preisRepo.Load(preisDbFileName);

            // Material options are passed as a factory, so configuration and the project cover
            // sheet are read only when the report model invokes it.
            PartsListReportModel partsListReportModel = _studioPartsListPrintService.CreatePrintService().CreatePartsListReportModel(_programDataPath, _projectPath, _activeDocumentNameWithoutPath, preisRepo, manuelleStückliste.Stückliste, _projektDokumente, null, TryGetProjectDocumentOfStücklistenFileName, () => new MaterialOptionsAdapter(_configurationDataRepository.GetObject<MaterialKosten>(), _projectServices.ActiveProject.ProjektDeckblatt.Materialauszug).MaterialOptions, true, _currencySymbolRepository.CurrenySymbol);

            if (partsListReportModel == null)
                return false;

            // Only reached with a non-null model; returning true lets the command proceed after
            // layout management.
            _printService.VerwalteReportLayouts(partsListReportModel);
            return true;
        }
    }
}
