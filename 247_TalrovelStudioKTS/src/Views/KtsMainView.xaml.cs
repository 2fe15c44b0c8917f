/*
 * Shows a KTS document as a wizard that is bound as DataContext. EditDocument builds the start
 * page and its state controller from the document's container. It hooks the controller's
 * calculation events to a progress indicator and gives the start page callbacks for the report,
 * schema and parts-list commands. It then reopens the wizard page index stored in the document.
 * The view keeps the progress handle from CalculationStarted until CalculationFinished.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Talrovel.Core.Material.Contracts;
using Talrovel.Studio.Engine.Perspectives;
using Talrovel.Studio.UI.WPF.Views;
using Talrovel.Core.Products;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Contracts.Options.KtsDocument;
using Talrovel.KTS.UI;
using Talrovel.KTS.UI.Contracts;
using Talrovel.KTS.UI.ViewModels.WizardPages;
using Talrovel.Common.WPF.Wizards;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Talrovel.Studio.KTS.Commands;
using Talrovel.Studio.KTS.DokumentHandling;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.DocumentModel;
using Microsoft.Practices.Unity;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.KTS.AuslegungsWizard;
using Talrovel.KTS.UI.KtsDocument;

namespace Talrovel.Studio.KTS.Views
{
    [DocumentDefaultPerspective("KtsPerspective")]
    public partial class KtsMainView : DocumentView
    {
        #region fields

        /// <summary>
        /// Set in EditDocument. AvtivateWizardPage dereferences it, so that method must not run
        /// before EditDocument.
        /// </summary>
        private WizardPageViewModel _startPageViewModel;
        private IExceptionalProgressIndicator _progressIndicator;
        /// <summary>
        /// Handle returned by the progress indicator; it is non-null only between a calculation's
        /// start and finish events.
        /// </summary>
        private IDisposable _progress;
        /// <summary>
        /// Editiertest KTS
        /// </summary>
        private DocumentBase _document;
        /// <summary>
        /// Resolved in EditDocument and used to look up the parts-list commands by name.
        /// </summary>
        private ICommandInterpreter _commandInterpreter;
        
        #endregion

        #region constructor

        public KtsMainView()
        {
            InitializeComponent();

            Wizard = new WizardBase();
        }

        #endregion

        #region properties

        public WizardBase Wizard { get; set; }

        #endregion

        #region methods
        
        /// <summary>
        /// Indices above 1 are clamped to 1. The one visible subpage with that index becomes
        /// active, or the start page if none matches. For example, a stored index 3 becomes 1, and
        /// if page 1 is hidden the start page is shown. SingleOrDefault throws if two visible
        /// subpages share the index.
        /// </summary>
        public void AvtivateWizardPage(int pageIndex)
        {
            if (pageIndex > 1)
            {
                pageIndex = 1;
            }

            Wizard.ActivePage = _startPageViewModel.SubPages
                                    .Where(page => page.PageIndex == pageIndex && !page.IsHidden)
                                    .SingleOrDefault() ?? _startPageViewModel;
        }

        public override void EditDocument(DocumentBase doc)
        {
            // The base call comes first. The doc must be a KtsDocument, or the cast below throws.
            base.EditDocument(doc);

            var productData = doc.UnityContainer.Resolve<IProductData>();
            var materialRepository = doc.UnityContainer.Resolve<IMaterialRepository>();
            var ktsData = ((KtsDocument)doc).Data;
            var berechnungsOptionen = ktsData.BerechnungsOptionen;

            var programDataFolder = doc.UnityContainer.Resolve<IApplicationFolders>().ProgramData;

            var startPageFactory = new StartPageFactory(new KtsProduktfolgenAdapter(productData), materialRepository, programDataFolder,
                productData.TechnischeDatenRepository, productData);
            _startPageViewModel = startPageFactory.CreateStartPage(berechnungsOptionen);

            // Registering the state controller makes it resolvable from the document container.
            // Its Modified event marks the document as changed.
            doc.UnityContainer.RegisterInstance<IKtsDocumentStateController>(startPageFactory.KtsDocumentStateController);
            startPageFactory.KtsDocumentStateController.CalculationStarted += KtsDocumentStateController_CalculationStarted;
            startPageFactory.KtsDocumentStateController.CalculationFinished += KtsDocumentStateController_CalculationFinished;
            startPageFactory.KtsDocumentStateController.Modified += (o, args) => doc.Modified = true;
            _commandInterpreter = doc.UnityContainer.Resolve<ICommandInterpreter>();

            _document = doc;
            _progressIndicator = _document.UnityContainer.Resolve<IExceptionalProgressIndicator>();

            // The start page gets callbacks rather than commands; each callback resolves its
            // command only when invoked.
            var ktsCommands = new KtsCommands
            {
                PrintKtsReport = PrintKtsReport,
                GenerateKtsSchema = GenerateKtsSchema,
                PrintKtsPartsList = PrintKtsMaterial,
                EditKtsPartsList = EditKtsMaterial
            };

            ((BedarfsErmittlungViewModel) _startPageViewModel).SetKtsCommands(ktsCommands);

            var wizardPageIndex = ktsData.AktiveWizardPageIndex;

            // MainPage and the active page are set before DataContext, so the bindings see the
            // finished wizard.
            Wizard.MainPage = _startPageViewModel;

            AvtivateWizardPage(wizardPageIndex);

            Wizard.ShowWizardSummary = false;

            DataContext = Wizard;
        }

        private void KtsDocumentStateController_CalculationStarted(object sender, KtsCalculationEventArgs e)
        {
            string message = "Ermittle günstigste Variante...";

            // Stores the handle so CalculationFinished can close the progress display.
            _progress = _progressIndicator.Show(message);
        }
        private void KtsDocumentStateController_CalculationFinished(object sender, KtsCalculationEventArgs e)
        {
            // The null check makes a finish without a matching start, or a second finish, do
            // nothing.
            if (_progress != null)
            {
                _progress.Dispose();
                _progress = null;
            }

            // Asks WPF to re-evaluate CanExecute so command buttons update their enabled state
            // after the calculation.
            CommandManager.InvalidateRequerySuggested();
        }
        private void PrintKtsReport()
        {
            // The report and schema commands are resolved from the document's container on each
            // call and run with a null parameter.
            var command = _document.UnityContainer.Resolve<PrintKtsReportCommand>();

            command.Execute(null);
        }

        private void GenerateKtsSchema()
        {
            var command = _document.UnityContainer.Resolve<GenerateKtsSchemaCommand>();

            command.Execute(null);
        }

        private void EditKtsMaterial()
        {
            // The parts-list commands are looked up by name through the command interpreter.
            var command = _commandInterpreter.ResolveCommand("EditPartsList");
            command.Execute(null);
        }

        private void PrintKtsMaterial()
        {
            var command = _commandInterpreter.ResolveCommand("PrintPartsList");
            command.Execute(null);
        }
        #endregion
    }
}
