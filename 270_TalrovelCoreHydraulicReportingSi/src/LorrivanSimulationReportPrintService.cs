/*
 * Builds a printable report over one or more Lorrivan simulation variants and shows it in a print
 * preview. The static CreatePrintService registers the options editor and creates the print
 * service, whose options view model is built from the containers given there. The instance methods
 * then turn containers into a MasterReportModel holding a cover sheet and the simulation report.
 * CreateLorrivanDialog builds that model on a worker thread, then attaches the preview control
 * through the dialog's dispatcher. The report generator gets article images and URLs through
 * callbacks into the material repository and the derivat's Sortiment.
 */
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.WPF;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.Hydraulic.Reporting.Simulation.Properties;
using Talrovel.Core.Hydraulic.Reporting.Simulation.ReportOptions;
using Talrovel.Core.Hydraulic.Reporting.Simulation.Views.Controls;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Lorrivan.Simulation.Reporting;
using Talrovel.Lorrivan.Simulation.Reporting.ReportGenerators;
using Talrovel.Lorrivan.Simulation.Reporting.ReportOptions;
using Talrovel.Lorrivan.Simulation.Ui.Model.Extensions;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;
using Ui = Talrovel.Lorrivan.Simulation.Ui.Model;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation
{
    public class LorrivanSimulationReportPrintService
    {
        /// <summary>
        /// Raised by CreateReportModel when generation starts and by ProgressManager_Progress. When
        /// CreateLorrivanDialog builds the model, handlers run on a thread-pool thread.
        /// </summary>
        public event EventHandler<ProgressEvent> Progress;

        private readonly Talrovel.Printing.UI.IPrintServiceUI _printService;
        private readonly IMaterialRepository _materialRepository;
        /// <summary>
        /// Only its Sortiment is read, by GetArticleUrl.
        /// </summary>
        private readonly Talrovel.Common.Installation.Derivat _derivat;
        /// <summary>
        /// This repository and the two config directories below are read only when
        /// CreateReportModel runs with isGesamtDoku set, to find and load the user's selected
        /// options preset.
        /// </summary>
        private readonly IUserDataRepository _userDataRepository;
        private readonly string _userConfigDirectory;
        private readonly string _applicationConfigDirectory;

        /// <summary>
        /// Image callback for the report generator: wraps manufacturer id and article number in a
        /// DatanormLink and converts it to an article link. It then fetches that article's image
        /// from the material repository and converts it to a PNG bitmap with a transparent
        /// background.
        /// </summary>
        private Bitmap GetArticleImage(string manufacturerId, string articleNumber)
        {
            var link = new Talrovel.Common.Domaintypes.DatanormLink(manufacturerId, articleNumber).ToArticleLink();
            return Talrovel.Ui.Wpf.Graphics.ImageHelper.ConvertBitmapImage2PngBitmapWithTransparentBackground(
                this._materialRepository.TryGetImage(link));
        }

        /// <summary>
        /// URL callback for the report generator, resolved within the derivat's Sortiment.
        /// </summary>
        private string GetArticleUrl(string manufacturerId, string articleNumber)
        {
            return ArticlesExtensions.TryGetRalmeriaArticlesUrl(manufacturerId, articleNumber, this._derivat.Sortiment);
        }

        public LorrivanSimulationReportPrintService(Talrovel.Printing.UI.IPrintServiceUI printService, IMaterialRepository materialRepository,
            Talrovel.Common.Installation.Derivat derivat, IUserDataRepository userDataRepository, string userConfigDirectory, string applicationConfigDirectory)
        {
            this._printService = printService;
            this._materialRepository = materialRepository;
            this._derivat = derivat;
            this._userDataRepository = userDataRepository;
            this._userConfigDirectory = userConfigDirectory;
            this._applicationConfigDirectory = applicationConfigDirectory;
        }

        /// <summary>
        /// The returned service is what the constructor expects as printService. The containers are
        /// captured by the options view model factory, so the options editor works on this array,
        /// not on the containers later passed to CreateReportModel.
        /// </summary>
        public static Talrovel.Printing.UI.IPrintServiceUI CreatePrintService(string applicationConfigDirectory, string userConfigDirectory,
            string defaultOptionsDirectory, string tempDirectory, string privateDocumentsDirectory,
            Func<SeitenLayoutOptionen> seitenLayoutOptionenFactory, IVariableEnvironmentProvider variableEnvironmentProvider,
            Talrovel.Common.UiServices.Progress.IProgressVisualizer progressVisualizer, IUserDataRepository userDataRepository,
            LorrivanSimulationReportData[] containers)
        {
            // Registers LorrivanSimulationReportOptionsEditorControl as the control the print
            // options template selector shows for the editor view model type.
            TemplateSelector.MapTypeToControlUsingSelector<Talrovel.Printing.UI.Views.Controls.PrintOptionsTemplateSelector, LorrivanSimulationReportOptionsEditorControl>(typeof(LorrivanSimulationReportOptionsEditorViewModel));

            // Both lambdas are factories: each page layout options object is wrapped in a
            // ReportSeitenLayoutOptionen, and the options view model is built only when the print
            // service calls the second one.
            var printService = Talrovel.Printing.UI.PrintServiceUiFactory.CreatePrintService(tempDirectory, privateDocumentsDirectory, () => new Talrovel.Common.ProjectData.Report.Reporting.ReportSeitenLayoutOptionen(seitenLayoutOptionenFactory()), variableEnvironmentProvider,
                progressVisualizer, () => CreateOptionsViewModel(containers, applicationConfigDirectory,
                userConfigDirectory, defaultOptionsDirectory, userDataRepository));

            return printService;
        }

        /// <summary>
        /// The presets repository over the application and user config directories is shared by the
        /// preset picker and the editor view model.
        /// </summary>
        private static LorrivanSimulationReportOptionsEditorViewModel CreateOptionsViewModel(LorrivanSimulationReportData[] containers, string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, IUserDataRepository userDataRepository)
        {
            var presetsRepository = new LorrivanSimulationReportOptionsRepository(applicationConfigDirectory, userConfigDirectory);
            var presetPickerVm = new PresetPickerViewModel<LorrivanSimulationReportOptions>(
                applicationConfigDirectory, userConfigDirectory, defaultOptionsDirectory, presetsRepository,
                    InputBoxFassade.Create());

            return new LorrivanSimulationReportOptionsEditorViewModel(containers, presetsRepository, presetPickerVm, userDataRepository);
        }

        /// <summary>
        /// Returns the cover sheet and the simulation report as one master report. With
        /// isGesamtDoku set, the variables come from the preset the user last selected; otherwise
        /// the default options' variables stay.
        /// </summary>
        public ReportModel CreateReportModel(Func<ProjektDeckblatt> getProjectData, string documentName, LorrivanSimulationReportData[] containers, bool isGesamtDoku = false)
        {
            this.Progress?.Invoke(this, new ProgressEvent(Resources.SimulationReportService_Simulationsreport_generieren));

            var simulationReport = this.CreateLorrivanSimulationReportModel(getProjectData, documentName, containers);
            var reportOptions = LorrivanSimulationReportOptions.CreateDefault();
            reportOptions.ReportModel = simulationReport;

            if (isGesamtDoku)
            {
                var selectReportOptions = this._userDataRepository.GetObject<SelectedReportOptions>("LorrivanSimulationReportOptions", false);
                var optionsRepos = new LorrivanSimulationReportOptionsRepository(this._applicationConfigDirectory, this._userConfigDirectory);
                // Without a stored selection nothing is loaded, and the repository's current
                // Preset supplies the variables as it is.
                if (selectReportOptions != null)
                    optionsRepos.Load(selectReportOptions.Filename);

                reportOptions.Variables = optionsRepos.Preset.Variables;
            }

            // The cover's document name is the print service's Dokument.Name environment value, or
            // empty when that value is not available.
            var deckblatt = new Talrovel.Common.ProjectData.Report.Reporting.DeckblattReportModel(getProjectData)
            {
                ReportTitle = Resources.SimulationReportService_Simulation_Wasserentnahme,
                DokumentName = this._printService.TryGetEnvironmentValue("Dokument.Name", out var docName)
                    ? docName
                    : string.Empty
            };

            // Array order is page order: cover sheet first, then the simulation report.
            var masterReportModel = new MasterReportModel(reportOptions, new ReportModel[] { deckblatt, simulationReport });
            return masterReportModel;
        }

        /// <summary>
        /// The dialog is created before the await, so it belongs to the caller's thread. Only the
        /// report model is built on a thread-pool thread.
        /// </summary>
        public async Task<PrintPreviewDialog> CreateLorrivanDialog(EditProjectDataHandler editProjectData,
            EditApplicationDataHandler editApplicationData, Func<ProjektDeckblatt> getProjectData, string documentName,
            LorrivanSimulationReportData[] containers)
        {
            var progressManager = new ProgressManager();
            progressManager.Progress += ProgressManager_Progress;

            PrintPreviewDialog dialog = new PrintPreviewDialog();

            // After ConfigureAwait(false) the method may continue on a thread-pool thread, so the
            // control is created through the dialog's Dispatcher. Invoke blocks until the control
            // is set, so the returned dialog is complete.
            var masterReportModel = await Task.Run(() => this.CreateReportModel(getProjectData, documentName, containers)).ConfigureAwait(false);
            dialog.Dispatcher.Invoke(() =>
            {
                IDisposable printControl =
                    this._printService.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);
                dialog.SetPrintControl(printControl);
            });

            return dialog;
        }

        /// <summary>
        /// Builds one ExtendedSimulationResult per variant, each with flushing results computed
        /// from that variant's own map, and has the generator build the report model. Returns null
        /// when the results fail CheckForValidReportDatas.
        /// </summary>
        public Lorrivan.Simulation.Reporting.LorrivanSimulationReportDataModel CreateLorrivanSimulationReportModel(Func<ProjektDeckblatt> getProjectData, string documentName, LorrivanSimulationReportData[] containers)
        {
            var reportGenerator = new LorrivanSimulationReportGenerator(this.GetArticleImage, this.GetArticleUrl);

            var variants =
                (from c in containers
                 select (c.Strategy, c.SimulationResult, c.Network, c.Map, c.Name)).ToArray();

            var resultList = new List<Lorrivan.Simulation.Ui.Model.ExtendedSimulationResult>();
            // containers must not be empty, since First throws on an empty sequence. The first
            // variant's map is the one handed to the generator for the whole report.
            var minimumMap = variants.First().Map;
            foreach (var container in variants)
                resultList.Add(new Lorrivan.Simulation.Ui.Model.ExtendedSimulationResult(container.Strategy,
                    container.SimulationResult, container.SimulationResult.CreateFlushingResultsDictionaries(container.Map),
                    container.Network, container.Name));

            if (!resultList.ToArray().CheckForValidReportDatas())
                return null;

            var simulationReport = reportGenerator.CreateReportDataModel(resultList.ToArray(), minimumMap);
            simulationReport.DefaultReportFileName = Resources.SimulationReportService_Simulation_Wasserentnahme;

            return simulationReport;
        }

        public IDisposable CreatePreviewControl(ReportModel masterReportModel, EditProjectDataHandler editProjectData,
            EditApplicationDataHandler editApplicationData)
        {
            return this._printService.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);
        }

        /// <summary>
        /// Re-raises a ProgressManager event as this service's Progress, with this service as
        /// sender.
        /// </summary>
        private void ProgressManager_Progress(object sender, ProgressEvent e)
        {
            this.Progress?.Invoke(this, e);
        }
    }
}
