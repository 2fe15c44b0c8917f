/*
 * Builds a potable water simulation report and either shows it in a preview dialog or exports it
 * straight to a file. Each public method builds its own progress indicator and print service from
 * the stored directories, version and a variable environment, then a report service bound to that
 * print service. Both forward exported-file notifications to the caller's callback.
 * FinishedAsyncOperation is raised from a finally block, so it also fires on the key-shortcut
 * path, which never raised StartingAsyncOperation. A user cancellation is swallowed and reported
 * as false.
 */
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Dpni.Implementation.PotableWater.EntnahmeSimulation;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Reporting.Simulation;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Services;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Printing;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Lorrivan.Simulation.Reporting;
using Talrovel.Lorrivan.Simulation.Reporting.ReportOptions;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.UI;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Common.UiServices;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater;

public class PotableWaterLorrivanSimulationReportPrinter
{
    private readonly DpniProductData _dpniProductData;
    /// <summary>
    /// These directories and the version string are passed unchanged to CreatePrintService on every
    /// call, and two of them also go to the report service.
    /// </summary>
    private readonly string _applicationConfigDirectory;
    private readonly string _userConfigDirectory;
    private readonly string _defaultOptionsDirectory;
    private readonly string _tempDirectory;
    private readonly string _privateDocumentsDirectory;
    private readonly string _applicationVersion;
    private readonly IUserDataRepository _userDataRepository;
    /// <summary>
    /// Used as the document name only when building the preview dialog; the export path passes a
    /// fixed placeholder name instead.
    /// </summary>
    private readonly string _documentName;
    private readonly IRaumRepository _raumrepository;
    private readonly Derivat _derivat;

    public PotableWaterLorrivanSimulationReportPrinter(DpniProductData dpniProductData,
        string applicationConfigDirectory,
        string userConfigDirectory,
        string defaultOptionsDirectory,
        string tempDirectory,
        string privateDocumentsDirectory,
        string applicationVersion,
        IUserDataRepository userDataRepository,
        string documentName,
        IRaumRepository raumrepository,
        Derivat derivat)
    {
        _dpniProductData = dpniProductData;
        _applicationConfigDirectory = applicationConfigDirectory;
        _userConfigDirectory = userConfigDirectory;
        _defaultOptionsDirectory = defaultOptionsDirectory;
        _tempDirectory = tempDirectory;
        _privateDocumentsDirectory = privateDocumentsDirectory;
        _applicationVersion = applicationVersion;
        _userDataRepository = userDataRepository;
        _documentName = documentName;
        _raumrepository = raumrepository;
        _derivat = derivat;
    }

    /// <summary>
    /// StartingAsyncOperation is raised before the long-running work; FinishedAsyncOperation is
    /// raised in finally after it, even when an exception other than cancellation escapes.
    /// </summary>
    public event EventHandler? StartingAsyncOperation;
    public event EventHandler? FinishedAsyncOperation;

    /// <summary>
    /// Returns true only when a preview dialog was created and shown, and false on cancellation or
    /// on the layout-management shortcut.
    /// </summary>
    public async Task<Boolean> PrintLorrivanSimulationReportAsync(
        Func<ProjektDeckblatt> getProjektDeckblatt,
        Func<SeitenLayoutOptionen> getSeitenLayoutOptionen,
        Func<Boolean> editProjectData,
        Func<String, Boolean> editApplicationData,
        IntPtr ownerWindowHandle,
        DpniLorrivanSimulation dpniLorrivanSimulation,
        String documentFileName,
        Action<PrintFileExportedEventArgs> onPrintFileExported,
        LorrivanSimulationReportData[] lorrivanSimulationReportDatas)
    {
        // The indicator is disposed when the method returns, which is after the modal dialog has
        // closed.
        using var progressIndicator = new ExceptionalProgressIndicator();
        var printService = LorrivanSimulationReportPrintService.CreatePrintService(
            _applicationConfigDirectory,
            _userConfigDirectory,
            _defaultOptionsDirectory,
            _tempDirectory,
            _privateDocumentsDirectory,
            getSeitenLayoutOptionen,
            new VariableEnvironmentProvider(getProjektDeckblatt, _applicationVersion, documentFileName, null),
            progressIndicator,
            _userDataRepository,
            lorrivanSimulationReportDatas);
        // The sender is dropped and only the event arguments reach the caller.
        printService.PrintFileExported += (s, a) => onPrintFileExported(a);

        var lorrivanSimulationReportService = new LorrivanSimulationReportPrintService
            (printService,
            _dpniProductData.MaterialRepository,
            _derivat,
            _userDataRepository,
            _userConfigDirectory,
            _applicationConfigDirectory);

        // Progress reported by the report service drives the same indicator that the print service
        // received.
        lorrivanSimulationReportService.Progress += progressIndicator.ProgressEventHandler;
        // Stays null if creation is cancelled, which makes the method return false below.
        PrintPreviewDialog? dialog = null;

        try
        {
            // Holding left Ctrl, left Shift and left Alt together skips the preview. It builds the
            // report model, opens layout management for its inner report model, and returns false.
            // The cast assumes the model's options are LorrivanSimulationReportOptions.
            if (Keyboard.IsKeyDown(Key.LeftCtrl) &&
                Keyboard.IsKeyDown(Key.LeftShift) &&
                Keyboard.IsKeyDown(Key.LeftAlt))
            {
                var x = lorrivanSimulationReportService.CreateReportModel(getProjektDeckblatt, "DummyDocumentName", lorrivanSimulationReportDatas, false);
                printService.VerwalteReportLayouts(((LorrivanSimulationReportOptions)x.Optionen).ReportModel);
                return false;
            }

            StartingAsyncOperation?.Invoke(this, EventArgs.Empty);
            // The progress window covers only dialog creation and is closed when this block ends,
            // before the dialog is shown.
            using (progressIndicator.Show(Properties.Resources.Progress_Titel_Simulationsreport_anzeigen))
            {
                dialog = await lorrivanSimulationReportService.CreateLorrivanDialog(
                    () => editProjectData(),
                    s => editApplicationData(s),
                    getProjektDeckblatt,
                    _documentName,
                    lorrivanSimulationReportDatas);

                // Each time the dialog's visibility changes, the indicator is given the dialog as
                // its owner.
                dialog.IsVisibleChanged += (sender, args) =>
                    progressIndicator.SetOwner(dialog);
            }
        }
        catch (OperationCanceledByUserException)
        {
            // User canceled, go back to dpni
        }
        finally
        {
            // Runs on success, on cancellation and on the early shortcut return.
            FinishedAsyncOperation?.Invoke(this, EventArgs.Empty);
        }

        if (dialog == null)
        {
            return false;
        }

        // A zero handle means no owner; otherwise the dialog's Win32 owner is set to the caller's
        // window before showing.
        if (ownerWindowHandle != IntPtr.Zero)
        {
			var helper = new System.Windows.Interop.WindowInteropHelper(dialog);
			helper.Owner = ownerWindowHandle;
		}

        // Blocks until the dialog closes, and the result is true whatever the dialog returns.
        dialog.ShowDialog();
        return true;
    }

    /// <summary>
    /// Returns true once the export call completes, and false if the user cancels.
    /// </summary>
    public async Task<Boolean> ExportLorrivanSimulationReportAsync(
        Func<ProjektDeckblatt> getProjektDeckblatt,
        Func<SeitenLayoutOptionen> getSeitenLayoutOptionen,
        Func<Boolean> editProjectData,
        Func<String, Boolean> editApplicationData,
        IntPtr ownerWindowHandle,
        DpniLorrivanSimulation dpniLorrivanSimulation,
        String documentFileName,
        Action<PrintFileExportedEventArgs> onPrintFileExported,
        LorrivanSimulationReportData[] lorrivanSimulationReportDatas)
    {
        using var progressIndicator = new ExceptionalProgressIndicator();
        var printService = LorrivanSimulationReportPrintService.CreatePrintService(
            _applicationConfigDirectory,
            _userConfigDirectory,
            _defaultOptionsDirectory,
            _tempDirectory,
            _privateDocumentsDirectory,
            getSeitenLayoutOptionen,
            new VariableEnvironmentProvider(getProjektDeckblatt, _applicationVersion, documentFileName, null),
            progressIndicator,
            _userDataRepository,
            lorrivanSimulationReportDatas);
        printService.PrintFileExported += (s, a) => onPrintFileExported(a);

        var lorrivanSimulationReportService = new LorrivanSimulationReportPrintService
            (printService,
            _dpniProductData.MaterialRepository,
            _derivat,
            _userDataRepository,
            _userConfigDirectory,
            _applicationConfigDirectory);

        lorrivanSimulationReportService.Progress += progressIndicator.ProgressEventHandler;

        try
        {
            StartingAsyncOperation?.Invoke(this, EventArgs.Empty);
            // The export path has no real document name, so a fixed placeholder is used.
            var dummyDocumentName = "DummyDocumentName";
            // The calculation for the lorrivan simulation might take some time.
            // Therefore we must run it in a separate async background thread.
            var reportModel = await Task.Run(() =>
                lorrivanSimulationReportService.CreateReportModel(getProjektDeckblatt, dummyDocumentName, lorrivanSimulationReportDatas, true));

            // Assumes the report model is a MasterReportModel whose last inner model is the
            // simulation data model; otherwise the cast throws.
            var dataModel = (LorrivanSimulationReportDataModel)((MasterReportModel)reportModel).ReportModels.Last();

            // Note: The second table contains the simulation time properties and is a subreport!
            dataModel.Tables.First().RecordFilter = null;

            // Takes the first layout offered for the data model without asking the user; First
            // throws if none is returned.
            var layout = printService.GetReportLayouts(dataModel).First();
            // The export also runs on a background thread so the caller's thread is not blocked.
            await Task.Run(() => printService.ExportReport(reportModel, layout, true));
            
            return true;
        }
        catch (OperationCanceledByUserException)
        {
            // User canceled, go back to dpni
        }
        finally
        {
            FinishedAsyncOperation?.Invoke(this, EventArgs.Empty);
        }

        // Reached only after the cancellation catch.
        return false;
    }
}
