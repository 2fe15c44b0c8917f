using System;
using System.Threading.Tasks;
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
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
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.Simulation;
using Talrovel.Core.Simulation.Flushing;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Printing.UI.Views.Controls;

namespace Talrovel.Core.Hydraulic.Reporting.Simulation;

/// <summary>
/// Service für hydraulische Simulationsberichte.
/// </summary>
public class SimulationReportService
{
    #region Dependencies
    /// <summary>
    /// Adapter für den Druckservice.
    /// </summary>
    private readonly IPrintServiceUI _printService;

    /// <summary>
    /// The material repository.
    /// </summary>
    private readonly IMaterialRepository _materialRepository;

    /// <summary>
    /// The manufacturer repository.
    /// </summary>
    private readonly IManufacturerRepository _manufacturerRepository;

    /// <summary>
    /// Verzeichnis für temporäre Daten.
    /// </summary>
    private readonly string _tempDirectory;

    /// <summary>
    /// The simulation core.
    /// </summary>
    private readonly SimulationCore _simulationCore;

    /// <summary>
    /// The raum repository.
    /// </summary>
    private readonly IRaumRepository _raumRepository;

    /// <summary>
    /// The derivat.
    /// </summary>
    private readonly Derivat _derivat;

    /// <summary>
    /// Occurs when progress is reported.
    /// </summary>
    public event EventHandler<ProgressEvent>? Progress;
    #endregion //Dependencies

    /// <summary>
    /// Initializes a new instance of the <see cref="SimulationReportService" /> class.
    /// </summary>
    /// <param name="printService">The print service.</param>
    /// <param name="materialRepository">The material repository.</param>
    /// <param name="manufacturerRepository">The manufacturer repository.</param>
    /// <param name="tempDirectory">The temp directory.</param>
    /// <param name="simulationCore">The simulation core.</param>
    /// <param name="raumRepository">The raum repository.</param>
    /// <param name="derivat">The derivat.</param>
    public SimulationReportService(IPrintServiceUI printService, IMaterialRepository materialRepository,
        IManufacturerRepository manufacturerRepository, string tempDirectory, SimulationCore simulationCore,
        IRaumRepository raumRepository, Derivat derivat)
    {
        _printService = printService;
        _materialRepository = materialRepository;
        _manufacturerRepository = manufacturerRepository;
        _tempDirectory = tempDirectory;
        _simulationCore = simulationCore;
        _raumRepository = raumRepository;
        _derivat = derivat;
    }

    /// <summary>
    /// Creates the print service.
    /// </summary>
    /// <param name="applicationConfigDirectory">The application configuration directory.</param>
    /// <param name="userConfigDirectory">The user configuration directory.</param>
    /// <param name="defaultOptionsDirectory">The director containing the default options.</param>
    /// <param name="tempDirectory">The temporary files directory.</param>
    /// <param name="privateDocumentsDirectory">The private documents directory.</param>
    /// <param name="seitenLayoutOptionenFactory">Factory method for a <see cref="SeitenLayoutOptionen"/> instance.</param>
    /// <param name="variableEnvironmentProvider">The environment variable provider.</param>
    /// <param name="progressVisualizer">The progress visualizer.</param>
    /// <param name="userDataRepository">The user data repository.</param>
    /// <param name="simulationCore">The simulation core.</param>
    /// <returns>A <see cref="IPrintServiceUI"/> instance.</returns>
    public static IPrintServiceUI CreatePrintService(string applicationConfigDirectory,
        string userConfigDirectory, string defaultOptionsDirectory,
        string tempDirectory, string privateDocumentsDirectory,
        Func<SeitenLayoutOptionen> seitenLayoutOptionenFactory, IVariableEnvironmentProvider variableEnvironmentProvider, IProgressVisualizer progressVisualizer,
        IUserDataRepository userDataRepository, SimulationCore simulationCore)
    {
        TemplateSelector.MapTypeToControlUsingSelector<PrintOptionsTemplateSelector, SimulationReportOptionsEditorControl>(typeof(SimulationReportOptionsEditorViewModel)); // NOSONAR Assembly nicht statisch analysierbar

        return PrintServiceUiFactory.CreatePrintService(tempDirectory, privateDocumentsDirectory,
            () => new ReportSeitenLayoutOptionen(seitenLayoutOptionenFactory()), variableEnvironmentProvider, progressVisualizer,
             () => CreateOptionsViewModel(simulationCore,
                applicationConfigDirectory, userConfigDirectory, defaultOptionsDirectory,
                userDataRepository));
    }

    /// <summary>
    /// Creates the options view model.
    /// </summary>
    /// <param name="simulationCore">The simulation core.</param>
    /// <param name="applicationConfigDirectory">The application configuration directory.</param>
    /// <param name="userConfigDirectory">The user configuration directory.</param>
    /// <param name="defaultOptionsDirectory">The default options directory.</param>
    /// <param name="userDataRepository">The user data repository.</param>
    /// <returns>A <see cref="SimulationReportOptionsEditorViewModel"/> instance.</returns>
    private static SimulationReportOptionsEditorViewModel CreateOptionsViewModel(SimulationCore simulationCore, string applicationConfigDirectory,
        string userConfigDirectory, string defaultOptionsDirectory,
        IUserDataRepository userDataRepository)
    {
        var reportOptionsRepository =
            new SimulationReportOptionsRepository(applicationConfigDirectory, userConfigDirectory);

        var presetPickerViewModel = new PresetPickerViewModel<SimulationReportOptions>(applicationConfigDirectory, userConfigDirectory,
            defaultOptionsDirectory,
            reportOptionsRepository, InputBoxFassade.Create());

        return new SimulationReportOptionsEditorViewModel(simulationCore, reportOptionsRepository,
            presetPickerViewModel, userDataRepository);
    }

    /// <summary>
    /// Creates the report model.
    /// </summary>
    /// <param name="getProjectData">Funktion das die zu druckenden Projektdaten von der Datenquelle liefert.</param>
    /// <param name="documentName">The document name.</param>
    /// <returns>The report model.</returns>
    public ReportModel CreateReportModel(Func<ProjektDeckblatt> getProjectData, string documentName)
    {
        Progress?.Invoke(this, new ProgressEvent(Resources.SimulationReportService_Simulationsreport_generieren));

        var progressManager = new ProgressManager();
        progressManager.Progress += ProgressManager_Progress;
        var simulationReportModel = CreateSimulationReportModel(progressManager, getProjectData, documentName);

        var reportOptions = SimulationReportOptions.CreateDefault();
        reportOptions.ReportModel = simulationReportModel;

        var deckblattReportModel = new DeckblattReportModel(getProjectData)
        {
            ReportTitle = Resources.SimulationReportService_Simulation_Trinkwasserinstallation,
            DokumentName = _printService.TryGetEnvironmentValue("Dokument.Name", out string? dokumentName) ? dokumentName : string.Empty
        };
        var masterReportModel = new MasterReportModel(reportOptions, [deckblattReportModel, simulationReportModel]);

        return masterReportModel;
    }

    /// <summary>
    /// Creates the preview dialog.
    /// </summary>
    /// <param name="editProjectData">The project data editing handler.</param>
    /// <param name="editApplicationData">The application data editing handler.</param>
    /// <param name="getProjectData">Function for getting the project.</param>
    /// <param name="documentName">The document name.</param>
    /// <returns>The <see cref="PrintPreviewDialog"/> instance.</returns>
    public async Task<PrintPreviewDialog> CreateDialog(EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData, Func<ProjektDeckblatt> getProjectData, string documentName)
    {
        var progressManager = new ProgressManager();
        progressManager.Progress += ProgressManager_Progress;
        var dialog = new PrintPreviewDialog();
        var masterReportModel = await Task.Run(() => CreateReportModel(getProjectData, documentName)).ConfigureAwait(false);

        dialog.Dispatcher.Invoke(() =>
        {
            var previewControl = _printService.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);
            dialog.SetPrintControl(previewControl);
        });

        return dialog;
    }

    /// <summary>
    /// Creates the simulation report model.
    /// </summary>
    /// <param name="progressManager">The progress manager.</param>
    /// <param name="getProjectData">Function for getting the project.</param>
    /// <param name="documentName">The document name.</param>
    /// <returns>The <see cref="SimulationReportModel"/> instance.</returns>
    public SimulationReportModel CreateSimulationReportModel(ProgressManager progressManager, Func<ProjektDeckblatt> getProjectData, string documentName)
    {
        var simulationReportGenerator = new SimulationReportGenerator(progressManager, _simulationCore, _derivat);
        var result = simulationReportGenerator.CreateReportDataModel(_materialRepository, _manufacturerRepository,
            _tempDirectory, getProjectData, documentName, _raumRepository);

        result.DefaultReportFileName = Resources.SimulationReportService_Simulation_Trinkwasserinstallation;

        return result;
    }

    /// <summary>
    /// Creates a preview control.
    /// </summary>
    /// <param name="masterReportModel">The master report model.</param>
    /// <param name="editProjectData">The project data editing handler.</param>
    /// <param name="editApplicationData">The application data editing handler.</param>
    /// <returns>The preview control.</returns>
    public IDisposable CreatePreviewControl(ReportModel masterReportModel, EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData)
    {
        return _printService.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);
    }

    /// <summary>
    /// Handles the Progress event of the ProgressManager control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="ProgressEvent"/> instance containing the event data.</param>
    private void ProgressManager_Progress(object? sender, ProgressEvent e)
    {
        Progress?.Invoke(this, e);
    }
}
