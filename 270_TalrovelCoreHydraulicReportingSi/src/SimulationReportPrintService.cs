/*
 * Builds a printable report of the simulation held in a SimulationCore and shows it in a print
 * preview. The static CreatePrintService registers the options editor and creates the print
 * service, whose options view model works on the given SimulationCore. The instance methods then
 * build a MasterReportModel of a cover sheet followed by the simulation report. The generator
 * receives a ProgressManager whose events are re-raised through this service's Progress event.
 * CreateDialog builds the model on a worker thread and attaches the preview control through the
 * dialog's dispatcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Threading;

using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.Utilities.Services;
using Talrovel.Common.WPF;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.Hydraulic.Reporting.Simulation.Properties;
using Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels;
using Talrovel.Core.Hydraulic.Reporting.Simulation.ReportModels.Generators;
using Talrovel.Core.Hydraulic.Reporting.Simulation.ReportOptions;
using Talrovel.Core.Hydraulic.Reporting.Simulation.Views.Controls;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.Simulation;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Printing.UI.Views.Controls;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation
{
    public class SimulationReportPrintService
    {
        /// <summary>
        /// Raised when generation starts and for each event of the ProgressManager passed to the
        /// generator. Handlers run on a thread-pool thread when CreateDialog builds the model.
        /// </summary>
        public event EventHandler<ProgressEvent> Progress;
        
        private readonly Talrovel.Printing.UI.IPrintServiceUI _printService;
        private readonly IMaterialRepository _materialRepository;
        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly string _tempDirectory;

        /// <summary>
        /// Input of the report generator, and source of the flow paths and root objects read when a
        /// complete documentation is built.
        /// </summary>
        private readonly SimulationCore _simulationCore;
        private readonly Talrovel.Core.PipeNetwork.Model.Rooms.IRaumRepository _raumRepository;
        private readonly Talrovel.Common.Installation.Derivat _derivat;
        /// <summary>
        /// This repository and the two config directories are read only in the isGesamtDoku branch,
        /// to load the user's selected options preset.
        /// </summary>
        private readonly IUserDataRepository _userDataRepository;
        private readonly string _userConfigDirectory;
        private readonly string _applicationConfigDirectory;

        public SimulationReportPrintService(Talrovel.Printing.UI.IPrintServiceUI printService, IMaterialRepository materialRepository,
            IManufacturerRepository manufacturerRepository, string tempDirectory,
            SimulationCore simulationCore, Talrovel.Core.PipeNetwork.Model.Rooms.IRaumRepository raumRepository,
            Talrovel.Common.Installation.Derivat derivat, IUserDataRepository userDataRepository,
            string userConfigDirectory, string applicationConfigDirectory)
        {                        
            this._printService = printService;
            this._materialRepository = materialRepository;
            this._manufacturerRepository = manufacturerRepository;
            this._tempDirectory = tempDirectory;

            this._simulationCore = simulationCore;
            this._raumRepository = raumRepository;
            this._derivat = derivat;
            this._userDataRepository = userDataRepository;
            this._userConfigDirectory = userConfigDirectory;
            this._applicationConfigDirectory = applicationConfigDirectory;
        }

        /// <summary>
        /// Returns the service the constructor expects as printService. simulationCore is captured
        /// by the options view model factory.
        /// </summary>
        public static Talrovel.Printing.UI.IPrintServiceUI CreatePrintService(string applicationConfigDirectory, string userConfigDirectory,
            string defaultOptionsDirectory, string tempDirectory, string privateDocumentsDirectory,
            Func<SeitenLayoutOptionen> seitenLayoutOptionenFactory, IVariableEnvironmentProvider variableEnvironmentProvider,
            Talrovel.Common.UiServices.Progress.IProgressVisualizer progressVisualizer, IUserDataRepository userDataRepository,
             SimulationCore simulationCore)
        {
            // Registers SimulationReportOptionsEditorControl as the control the print options
            // template selector shows for SimulationReportOptionsEditorViewModel.
            TemplateSelector.MapTypeToControlUsingSelector<PrintOptionsTemplateSelector, SimulationReportOptionsEditorControl>(
                typeof(SimulationReportOptionsEditorViewModel));

            // Each factory call wraps the page layout options in ReportSeitenLayoutOptionen. The
            // options view model is built only when the print service calls the second lambda.
            var printService = PrintServiceUiFactory.CreatePrintService(tempDirectory, privateDocumentsDirectory, () =>
                new Talrovel.Common.ProjectData.Report.Reporting.ReportSeitenLayoutOptionen(seitenLayoutOptionenFactory()), variableEnvironmentProvider,
                    progressVisualizer, () => CreateOptionsViewModel(simulationCore, applicationConfigDirectory, 
                    userConfigDirectory, defaultOptionsDirectory, userDataRepository));

            return printService;
        }

        /// <summary>
        /// The presets repository is shared by the preset picker and the editor view model, which
        /// also gets the simulation core and user data.
        /// </summary>
        private static SimulationReportOptionsEditorViewModel CreateOptionsViewModel(SimulationCore simulationCore, string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, IUserDataRepository userDataRepository)
        {
            var presetsRepository = new SimulationReportOptionsRepository(applicationConfigDirectory, userConfigDirectory);
            var presetPickerVm = new PresetPickerViewModel<SimulationReportOptions>(applicationConfigDirectory, userConfigDirectory, defaultOptionsDirectory, presetsRepository,
                InputBoxFassade.Create());

            return new SimulationReportOptionsEditorViewModel(simulationCore, presetsRepository, presetPickerVm, userDataRepository);
        }

        /// <summary>
        /// Returns cover sheet and simulation report as one master report. With isGesamtDoku set,
        /// the options also receive the flow path filter, the selected preset's variables and the
        /// simulation root objects.
        /// </summary>
        public ReportModel CreateMasterReportModel(Func<ProjektDeckblatt> getProjectData, string documentName, bool isGesamtDoku = false)
        {
            this.Progress?.Invoke(this, new ProgressEvent(Resources.SimulationReportService_Simulationsreport_generieren));
            
            // A fresh ProgressManager per call; while the generator runs, its events reach
            // Progress through ProgressManager_Progress.
            var progressManager = new ProgressManager();
            progressManager.Progress += ProgressManager_Progress;

            var simulationReport = this.CreateSimulationReportModel(progressManager, getProjectData, documentName);
            var reportOptions = SimulationReportOptions.CreateDefault();
            reportOptions.ReportModel = simulationReport;

            if(isGesamtDoku)
            {
                // Every flow path Id must parse as an int, or int.Parse throws.
                int[] fließweg = this._simulationCore.FlowPathes.Select(f => int.Parse(f.Id)).ToArray();
                // The filter text is parsed within the range of existing ids, for example 1 to 7
                // for ids 1, 3 and 7. DefaultIfEmpty makes that range 0 to 0 when there are no
                // flow paths.
                List<int> filter = new IntegerCollectionToStringConverter().ConvertStringToIntegerCollection(reportOptions.FließwegFilter ?? string.Empty,
                    fließweg.DefaultIfEmpty().Min(), fließweg.DefaultIfEmpty().Max()).ToList();

                // An empty filter result means no restriction: all ids are used, e.g. "1", "3",
                // "7".
                reportOptions.FilteredFlowpaths = filter.Any() ? filter.Select(i => i.ToString()) : fließweg.Select(i => i.ToString());


                var selectReportOptions = this._userDataRepository.GetObject<SelectedReportOptions>("SimulationReportOptions", false);
                var optionsRepos = new SimulationReportOptionsRepository(this._applicationConfigDirectory, this._userConfigDirectory);
                // Without a stored selection nothing is loaded, and the repository's current
                // Preset supplies the variables.
                if (selectReportOptions != null) 
                    optionsRepos.Load(selectReportOptions.Filename);

                reportOptions.Variables = optionsRepos.Preset.Variables;
                reportOptions.SimulationRootObjects = SimulationReportGenerator.CreateSimulationRootObjects(this._simulationCore, null);
            }
            
            // The cover's document name is the print service's Dokument.Name environment value, or
            // empty when it is not available.
            var deckblatt = new Talrovel.Common.ProjectData.Report.Reporting.DeckblattReportModel(getProjectData)
            {
                ReportTitle = Resources.SimulationReportService_Simulation_Trinkwasserinstallation,
                DokumentName = this._printService.TryGetEnvironmentValue("Dokument.Name", out var docName) ? docName : string.Empty
            };

            // Array order is page order: cover first, then the simulation report.
            var masterReportModel = new MasterReportModel(reportOptions, new ReportModel[] { deckblatt, simulationReport });
            return masterReportModel;
        }

        /// <summary>
        /// Creates the dialog on the caller's thread and builds the model on a thread-pool thread
        /// with isGesamtDoku left false.
        /// </summary>
        public async Task<PrintPreviewDialog> CreateDialog(EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData, Func<ProjektDeckblatt> getProjectData, string documentName)
        {
            var progressManager = new ProgressManager();
            progressManager.Progress += ProgressManager_Progress;

            PrintPreviewDialog dialog = new PrintPreviewDialog();

            // After ConfigureAwait(false) the method may continue on a thread-pool thread, so the
            // control is created through the dialog's Dispatcher. Invoke blocks until the control
            // is set.
            var masterReportModel = await Task.Run(() => this.CreateMasterReportModel(getProjectData, documentName)).ConfigureAwait(false);
            dialog.Dispatcher.Invoke(() =>
            {
                IDisposable printControl =
                    this._printService.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);
                dialog.SetPrintControl(printControl);
            });

            return dialog;
        }

        /// <summary>
        /// Runs SimulationReportGenerator over the simulation core with the repositories, temp
        /// directory, project data and document name, then sets the model's default file name.
        /// </summary>
        public SimulationReportModel CreateSimulationReportModel(ProgressManager progressManager, Func<ProjektDeckblatt> getProjectData, string documentName)
        {
            var reportGenerator  = new SimulationReportGenerator(progressManager, this._simulationCore,
                this._derivat);
            
            var model = reportGenerator.CreateReportDataModel(this._materialRepository, this._manufacturerRepository, this._tempDirectory, getProjectData, documentName,
                this._raumRepository);
            model.DefaultReportFileName = Resources.SimulationReportService_Simulation_Trinkwasserinstallation;
            return model;
        }

        public IDisposable CreatePreviewControl(ReportModel masterReportModel, EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData)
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
