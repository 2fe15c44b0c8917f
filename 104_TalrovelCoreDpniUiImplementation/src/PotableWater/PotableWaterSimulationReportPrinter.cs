/*
 * Builds the potable water simulation report and either shows it in a preview dialog or exports it
 * straight to a file. The class keeps directories, repositories and settings from its constructor.
 * Each public method uses them, with the caller's delegates and simulation core, to create a fresh
 * print service and a SimulationReportPrintService. It routes exported-file notifications back to
 * the caller and reports progress through a progress indicator that is disposed when the method
 * ends. Both methods raise FinishedAsyncOperation in a finally block, so it fires after success,
 * after user cancellation and before other exceptions propagate.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Interop;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.Reporting.Simulation;
using Talrovel.Core.Hydraulic.Reporting.Simulation.ReportOptions;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData;
using Talrovel.Core.Simulation;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.UI;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater
{
    /// <summary>
    /// Holds per-document settings, so each print or export call only passes the delegates and
    /// simulation state that can change between calls.
    /// </summary>
    public class PotableWaterSimulationReportPrinter
    {
        #region Members

        /// <summary>
        /// Supplies the material and manufacturer repositories that both methods hand to
        /// SimulationReportPrintService.
        /// </summary>
        private readonly DpniProductData _dpniProductData;
        private readonly string _applicationConfigDirectory;
        private readonly string _userConfigDirectory;
        private readonly string _defaultOptionsDirectory;
        private readonly string _tempDirectory;
        private readonly string _privateDocumentsDirectory;
        private readonly string _applicationVersion;
        private readonly IUserDataRepository _userDataRepository;
        /// <summary>
        /// Used only as the document name for the preview dialog; the export path and the layout
        /// shortcut pass a fixed name instead.
        /// </summary>
        private readonly string _documentName;
        private readonly Talrovel.Core.PipeNetwork.Model.Rooms.IRaumRepository _raumrepository;
        private readonly Talrovel.Common.Installation.Derivat _derivat;
        #endregion

        #region Constructors

        /// <summary>
        /// Stores every argument as given, without checks, so a null value only shows up once a
        /// report method uses it.
        /// </summary>
        public PotableWaterSimulationReportPrinter(DpniProductData dpniProductData,
                                            string applicationConfigDirectory,
                                            string userConfigDirectory,
                                            string defaultOptionsDirectory,
                                            string tempDirectory,
                                            string privateDocumentsDirectory,
                                            string applicationVersion,
                                            IUserDataRepository userDataRepository,
                                            string documentName,
                                            Talrovel.Core.PipeNetwork.Model.Rooms.IRaumRepository raumrepository,
                                            Talrovel.Common.Installation.Derivat derivat)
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

        #endregion

        #region Properties
        #region Async-Events

        /// <summary>
        /// The caller of this function should show hour glass when this event is called.
        /// </summary>
        public event EventHandler StartingAsyncOperation;
        /// <summary>
        /// The caller of this function should hide hour glass when this event is called.
        /// </summary>
        public event EventHandler FinishedAsyncOperation;

        #endregion
        #endregion

        #region Methods

        /// <summary>
        /// Returns true only after a preview dialog was built and shown. It returns false for the
        /// layout-management shortcut, for user cancellation, or when no dialog was created.
        /// </summary>
        public async Task<bool> PrintSimulationReportAsync(Func<Common.ProjectData.Model.ProjektDeckblatt> getProjektDeckblatt,
                                                           Func<SeitenLayoutOptionen> getSeitenLayoutOptionen,
                                                           Func<bool> editProjectData,
                                                           Func<string, bool> editApplicationData,
                                                           IntPtr ownerWindowHandle,
                                                           SimulationCore simulationCore,
                                                           string documentFileName,
                                                           Action<PrintFileExportedEventArgs> onPrintFileExported)
        {
            // The same indicator is passed to the print service and subscribed to the report
            // service's Progress event. The using block disposes it on every return path,
            // including after the modal dialog closes.
            using (var progressIndicator = new ExceptionalProgressIndicator())
            {
                var printService = SimulationReportPrintService.CreatePrintService(_applicationConfigDirectory,
                                                                                   _userConfigDirectory,
                                                                                   _defaultOptionsDirectory,
                                                                                   _tempDirectory,
                                                                                   _privateDocumentsDirectory,
                                                                                   getSeitenLayoutOptionen,
                                                                                   new VariableEnvironmentProvider(getProjektDeckblatt,
                                                                                                                   _applicationVersion,
                                                                                                                   activeDocumentFileName: documentFileName, projectFileName: null),
                                                                                   progressIndicator,
                                                                                   _userDataRepository,
                                                                                   simulationCore);
                // Forwards each export notification to the caller. The delegate is invoked without
                // a null check, so callers must pass one whenever a file can be exported from the
                // preview.
                printService.PrintFileExported += (s, a) =>
                {
                    onPrintFileExported(a);
                };

                // Combines the print service with product, room and derivative data and the
                // configuration directories to build the report models and the dialog.
                var service = new SimulationReportPrintService(printService, _dpniProductData.MaterialRepository, _dpniProductData.ManufacturerRepository, _tempDirectory, simulationCore, _raumrepository, _derivat, _userDataRepository, _userConfigDirectory, _applicationConfigDirectory);
                service.Progress += progressIndicator.ProgressEventHandler;
                // Declared outside the try so that the code after the finally block can tell
                // whether creation finished; it stays null if creation is cancelled.
                Talrovel.Core.Printing.Dialogs.PrintPreviewDialog dialog = null;

                try
                {
                    // When left Ctrl, left Shift and left Alt are all held, the report layouts are
                    // opened for management and no preview is built. Returning here still runs the
                    // finally block, so FinishedAsyncOperation is raised.
                    if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftShift) && Keyboard.IsKeyDown(Key.LeftAlt))
                    {
                        var model = service.CreateMasterReportModel(getProjektDeckblatt, "DummyDocumentName", false);
                        // The options of the model built above are cast to SimulationReportOptions
                        // to reach the report model whose layouts are managed; any other options
                        // type throws InvalidCastException.
                        printService.VerwalteReportLayouts(((SimulationReportOptions)model.Optionen).ReportModel);
                        return false;
                    }

                    // Raised only after the shortcut check, so the caller is told about the
                    // long-running dialog creation but not about the layout-management path.
                    StartingAsyncOperation?.Invoke(this, EventArgs.Empty);

                    // Disposing the value returned by Show ends the progress display once dialog
                    // creation has finished or failed.
                    using (progressIndicator.Show(Properties.Resources.Progress_Titel_Simulationsreport_anzeigen))
                    {
                        // The edit delegates are wrapped in lambdas, so they run only when the
                        // dialog asks for project or application data to be edited.
                        dialog = await service.CreateDialog(() => editProjectData.Invoke(),
                                                            s => editApplicationData.Invoke(s),
                                                            getProjektDeckblatt, _documentName);
                        // The handler runs on every visibility change of the dialog, hiding
                        // included, and sets the same dialog as owner each time.
                        dialog.IsVisibleChanged += (sender, args) =>
                        {
                            // The owner is needed for correct visualization of the progress indicator.
                            progressIndicator.SetOwner(dialog);
                        };
                    }
                }
                catch (OperationCanceledByUserException)
                {
                    //nothing to do
                }
                finally
                {
                    // Runs after normal completion, cancellation and the shortcut return. For any
                    // other exception it runs before the exception leaves the method.
                    FinishedAsyncOperation?.Invoke(this, EventArgs.Empty);
                }
                // A null dialog here means creation was cancelled by the user.
                if (dialog == null)
                {
                    return false;
                }

                // IntPtr.Zero means there is no owner; otherwise the Win32 handle becomes the
                // dialog's owner through WindowInteropHelper, which keeps the dialog above that
                // window.
                if (ownerWindowHandle != IntPtr.Zero)
                {
                    var helper = new WindowInteropHelper(dialog);
                    helper.Owner = ownerWindowHandle;
                }

                // Blocks until the user closes the dialog; true is returned whatever the dialog
                // result is.
                dialog.ShowDialog();
                return true;
            }
        }

        
        /// <summary>
        /// Returns true only after the export finishes. OperationCanceledByUserException leads to
        /// false, and other exceptions propagate after FinishedAsyncOperation is raised.
        /// </summary>
        public async Task<bool> ExportSimulationReportAsync(Func<Common.ProjectData.Model.ProjektDeckblatt> getProjektDeckblatt,
                                                    Func<SeitenLayoutOptionen> getSeitenLayoutOptionen,
                                                    Func<bool> editProjectData,
                                                    Func<string, bool> editApplicationData,
                                                    IntPtr ownerWindowHandle,
                                                    SimulationCore simulationCore,
                                                    string documentFileName,
                                                    Action<PrintFileExportedEventArgs> onPrintFileExported)
        {
            using (var progressIndicator = new ExceptionalProgressIndicator())
            {
                var printService = SimulationReportPrintService.CreatePrintService(_applicationConfigDirectory,
                                                                                   _userConfigDirectory,
                                                                                   _defaultOptionsDirectory,
                                                                                   _tempDirectory,
                                                                                   _privateDocumentsDirectory,
                                                                                   getSeitenLayoutOptionen,
                                                                                   new VariableEnvironmentProvider(getProjektDeckblatt,
                                                                                                                   _applicationVersion,
                                                                                                                   activeDocumentFileName: documentFileName, projectFileName: null),
                                                                                   progressIndicator,
                                                                                   _userDataRepository, simulationCore);
                printService.PrintFileExported += (s, a) =>
                {
                    onPrintFileExported(a);
                };

                var service = new SimulationReportPrintService(printService, _dpniProductData.MaterialRepository, _dpniProductData.ManufacturerRepository, _tempDirectory, simulationCore, _raumrepository, _derivat, _userDataRepository, _userConfigDirectory, _applicationConfigDirectory);

                // Progress from the report service is shown through the same indicator the print
                // service received.
                service.Progress += progressIndicator.ProgressEventHandler;

                try
                {
                    // Task.Run builds the master report model off the calling thread. The cast
                    // assumes CreateMasterReportModel returns a MasterReportModel for this call;
                    // otherwise InvalidCastException propagates.
                    var model = await Task.Run(() => (MasterReportModel)service.CreateMasterReportModel(getProjektDeckblatt, "DummyDocumentName", true));
                    // The export layout is taken from the last report model. Last() and First()
                    // throw InvalidOperationException if there are no report models or no layouts,
                    // and that exception is not caught here.
                    var lastReport = model.ReportModels.Last();
                    var layout = printService.GetReportLayouts(lastReport).First();

                    // The export also runs through Task.Run, so a caller awaiting this method is
                    // not blocked while the file is written.
                    await Task.Run(() => printService.ExportReport(model, layout, true));
                    return true;
                }
                catch (OperationCanceledByUserException)
                {
                    //nothing to do
                }
                finally
                {
                    // FinishedAsyncOperation fires here on success, cancellation and error alike.
                    FinishedAsyncOperation?.Invoke(this, EventArgs.Empty);
                }

                // Reached only when the user cancelled model creation or the export.
                return false;
            }
        }
    }

    #endregion
}
