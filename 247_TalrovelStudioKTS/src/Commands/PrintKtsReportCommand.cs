using Talrovel.Core.KTS.Report.UI.Services;
using Talrovel.Core.Material.Contracts;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.UI.Contracts;
using Talrovel.Printing.Contracts;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Commands.Reporting;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Services;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.KTS.Commands
{
    /// <summary>
    /// Shows the print preview of the KTS report (cover page of the active project, then the report of the design
    /// selected in the document), as the main view's result page asks for it. Every studio command carries its registration.
    /// </summary>
    [CommandRegistration("PrintKtsReport", Hidden = true)]
    public class PrintKtsReportCommand : StudioPrintReportBaseCommand
    {
        private readonly IDocument _document;
        private readonly IProjectServices _projectServices;
        private readonly IProductFactory _productFactory;
        private readonly IMaterialRepository _materialRepository;

        public PrintKtsReportCommand(IDocument document, IProjectServices projectServices, IProductFactory productFactory, IMaterialRepository materialRepository)
        {
            _document = document;
            _projectServices = projectServices;
            _productFactory = productFactory;
            _materialRepository = materialRepository;
        }

        public override void ExecuteNonInteractive()
        {
        }

        protected override ReportModel CreateReportModel()
        {
            var berechnungsErgebnis = _document.UnityContainer.Resolve<IKtsDocumentStateController>().SelectedBerechnungsErgebnis;
            if (berechnungsErgebnis == null)
                return null;

            var printService = new KtsPrintService(PrintServiceFactory(), berechnungsErgebnis, RalmeriaSettings.TryGetRalmeriaArticleUrl, _productFactory, _materialRepository);
            return printService.CreateReportModel(() => _projectServices.ActiveProject.ProjektDeckblatt);
        }
    }
}
