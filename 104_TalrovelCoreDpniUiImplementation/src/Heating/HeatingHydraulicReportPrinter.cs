/*
 * Builds the heating hydraulic report for a heating design result and either shows it in a modal
 * preview dialog or exports it directly. Both public methods follow the same path: they create a
 * low-level print service from the stored directories and the per-call callbacks, wrap it in a
 * HeizungsReportPrintService together with view-model factories and a CAD image highlighter, and
 * route its Progress events into a progress indicator that is disposed when the call ends.
 * Printing returns after the preview dialog closes, while exporting builds the report model on a
 * pool thread and exports it with the first layout of the last sub-report. Both methods raise
 * FinishedAsyncOperation from a finally block after the asynchronous work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Interop;
using Talrovel.Api.Upw;
using Talrovel.Core.CadCtrl;
using Talrovel.Common.Installation;
using Talrovel.Common.Partslist;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Dpni.Ui.Implementation.Properties;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Reporting.Heating;
using Talrovel.Core.Hydraulic.Reporting.Heating.ReportOptions;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.Products;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData;
using Talrovel.Api.Upw.Ui;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.Upw.CadApi;
using Talrovel.Lorrivan.Simulation.Reporting;
using Talrovel.Messages.Contracts;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;

namespace Talrovel.Core.Dpni.Ui.Implementation.Heating
{
    /// <summary>
    /// Holds dependencies that stay the same across calls, while each print or export call builds
    /// its own services, factories and progress indicator, so no report state is carried from one
    /// call to the next.
    /// </summary>
    public class HeatingHydraulicReportPrinter
    {
        #region private fields
        private readonly IProductData _productData;
        private readonly IMaterialRepository _materialRepository;
        /// <summary>
        /// Passed on unchanged to every HeizungsReportPrintService, which decides when to create
        /// providers.
        /// </summary>
        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFactory;
        /// <summary>
        /// These five directories are passed to CreatePrintService in the same order by both
        /// methods.
        /// </summary>
        private readonly string _applicationConfigDirectory;
        private readonly string _userConfigDirectory;
        private readonly string _defaultOptionsDirectory;
        private readonly string _tempDirectory;
        private readonly string _privateDocumentsDirectory;
        /// <summary>
        /// Goes into the VariableEnvironmentProvider together with the cover-sheet callback and the
        /// document file name, to fill print variables.
        /// </summary>
        private readonly string _applicationVersion;
        private readonly IUserDataRepository _userDataRepository;
        private readonly IEnumerable<IMessage> _messages;
        private readonly IMessageGroupProvider _messageGroupProvider;
        private readonly Func<HeizungsOptionenViewModel> _heizungsOptionenFactory;
        /// <summary>
        /// Used for two things: Fließweg selection in the CAD view (with _planeInfos) and bitmap
        /// rendering for image highlighting.
        /// </summary>
        private readonly UpwDocument _upwDocument;
        private readonly IEnumerable<PlaneInfo> _planeInfos;
        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly IRaumRepository _raumrepository;
        private readonly Derivat _derivat;
        #endregion

        /// <summary>
        /// Only stores the arguments; nothing is checked here, so a null dependency surfaces later,
        /// when a report call uses it.
        /// </summary>
        public HeatingHydraulicReportPrinter(
            IProductData productData,
            IMaterialRepository materialRepository,
            Func<HeizungsOptionenViewModel> heizungsOptionenFactory,
            Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
            string applicationConfigDirectory,
            string userConfigDirectory,
            string defaultOptionsDirectory,
            string tempDirectory,
            string privateDocumentsDirectory,
            string applicationVersion,
            IUserDataRepository userDataRepository,
            IEnumerable<IMessage> messages,
            IMessageGroupProvider messageGroupProvider,
            UpwDocument upwDocument,
            IEnumerable<PlaneInfo> planeInfos,
            IManufacturerRepository manufacturerRepository,
            IRaumRepository raumrepository,
            Derivat derivat)
        {
            this._productData = productData;
            this._materialRepository = materialRepository;
            this._rohrfolgeProviderFactory = rohrfolgeProviderFactory;
            this._applicationConfigDirectory = applicationConfigDirectory;
            this._userConfigDirectory = userConfigDirectory;
            this._defaultOptionsDirectory = defaultOptionsDirectory;
            this._tempDirectory = tempDirectory;
            this._privateDocumentsDirectory = privateDocumentsDirectory;
            this._applicationVersion = applicationVersion;
            this._userDataRepository = userDataRepository;
            this._messages = messages;
            this._messageGroupProvider = messageGroupProvider;
            this._heizungsOptionenFactory = heizungsOptionenFactory;
            this._upwDocument = upwDocument;
            this._planeInfos = planeInfos;
            this._manufacturerRepository = manufacturerRepository;
            this._raumrepository = raumrepository;
            this._derivat = derivat;
        }

        /// <summary>
        /// Returns true only after the preview dialog has been created, shown modally and closed.
        /// It returns false when the layout-management key combination is held, when the user
        /// cancels during creation, or when no dialog was produced.
        /// </summary>
        public async Task<bool> PrintHydraulicReportAsync(
            Func<ProjektDeckblatt> getProjektDeckblatt,
            Func<SeitenLayoutOptionen> getSeitenLayoutOptionen,
            Func<bool> editProjectData,
            Func<string,bool> editApplicationData,
            IHeizungsAuslegungsErgebnis auslegungsErgebnis,
            IntPtr ownerWindowHandle,
            IKennlinienDependencies kennlinienDependencies,
            TeilstreckenTabellenDependencies teilstreckenTabellenDependencies,
            string documentFileName,
            Action<PrintFileExportedEventArgs> onPrintFileExported)
        {
            // The using block also covers the modal ShowDialog below, so the indicator stays alive
            // until the preview window has closed.
            using (var progressIndicator = new ExceptionalProgressIndicator())
            {
                var heizungsPrintService = HeizungsReportPrintService.CreatePrintService(
                    _applicationConfigDirectory,
                    _userConfigDirectory,
                    _defaultOptionsDirectory,
                    _tempDirectory,
                    _privateDocumentsDirectory,
                    getSeitenLayoutOptionen,
                    new VariableEnvironmentProvider(getProjektDeckblatt, _applicationVersion, documentFileName, null),
                    progressIndicator,
                    _userDataRepository,
                    auslegungsErgebnis, 
                    new FließwegCadSelectionControllerFactory(_upwDocument, _planeInfos),
                    teilstreckenTabellenDependencies,
                    _raumrepository);

                // Only the event args reach the caller's callback; a null onPrintFileExported
                // would throw once a file is exported.
                heizungsPrintService.PrintFileExported += (s, a) => onPrintFileExported(a);

                // The same component view-model factory is given to the Fließweg factory and to
                // the service, so both work with one instance.
                var heizungsBauteilViewModelFactory = new HeizungsTeilstreckenBauteilViewModelFactory(_materialRepository);
                var heizungsFließwegViewModelFactory = new HeizungsFließwegViewModelsFactory(heizungsBauteilViewModelFactory, _materialRepository);
                var service = new HeizungsReportPrintService(
                    heizungsPrintService,
                    _messages,
                    _materialRepository,
                    _messageGroupProvider,
                    heizungsBauteilViewModelFactory,
                    heizungsFließwegViewModelFactory,
                    _heizungsOptionenFactory,
                    _productData,
                    _rohrfolgeProviderFactory,
                    null,
                    new CadImageHighlightServiceProxy(new CadBitmapRenderer(_upwDocument, new UpwSymbolDefinitionService(ComponentRepository.DefaultInstance).DefineBlock)),
                    kennlinienDependencies,
                    _manufacturerRepository,
                    _raumrepository,
                    _derivat,
                    _userDataRepository,
                    _userConfigDirectory,
                    _applicationConfigDirectory
                );
                // Without this subscription the service's progress reports would not reach the
                // indicator.
                service.Progress += progressIndicator.ProgressEventHandler;

                // Declared outside the try so that it is still null after a caught cancellation,
                // which leads to the false return below.
                PrintPreviewDialog dialog = null;

                try
                {
                    // Holding left Ctrl, left Shift and left Alt together opens layout management
                    // for the report instead of the preview; no dialog is shown and the method
                    // returns false.
                    if (System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftCtrl) && 
                        System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftShift) &&
                        System.Windows.Input.Keyboard.IsKeyDown(System.Windows.Input.Key.LeftAlt))
                    {
                        var reportModel = service.CreateReportModel(auslegungsErgebnis, () => getProjektDeckblatt(), false);
                        // Optionen must be a HeizungsReportOptionen here, otherwise the cast
                        // throws.
                        heizungsPrintService.VerwalteReportLayouts(((HeizungsReportOptionen)reportModel.Optionen).ReportModel);

                        return false;
                    }

                    StartingAsyncOperation?.Invoke(this, EventArgs.Empty);

                    // The progress display is visible only while the dialog is being created;
                    // disposing the handle ends it before the dialog is shown modally.
                    using (progressIndicator.Show(Resources.Progress_Titel_Hydraulikreport_anzeigen))
                    {
                        // The callbacks are wrapped in lambdas, so the service calls them only
                        // when and if it needs them.
                        dialog = await service.CreateDialog(auslegungsErgebnis, () => editProjectData(), s => editApplicationData(s), () => getProjektDeckblatt());
                        // Each visibility change of the dialog makes it the indicator's owner, so
                        // progress shown while the preview is open is tied to the dialog rather
                        // than the original window.
                        dialog.IsVisibleChanged += (sender, args) => { progressIndicator.SetOwner(dialog); };
                    }
                }
                catch (OperationCanceledByUserException)
                {
                }
                finally
                {
                    FinishedAsyncOperation?.Invoke(this, EventArgs.Empty);
                }

                // Null here means creation was cancelled before the assignment ran.
                if (dialog == null)
                    return false;

                // IntPtr.Zero means no owner is given, and the dialog is then shown without one.
                if (ownerWindowHandle != IntPtr.Zero)
                {
                    // Setting Owner through WindowInteropHelper makes the native window the owner
                    // of the WPF dialog; the helper object itself is not needed afterwards.
                    var interopHelper = new WindowInteropHelper(dialog) {Owner = ownerWindowHandle};
                }

                // Blocks until the preview closes; the dialog's own result is ignored and true is
                // returned.
                dialog.ShowDialog();
                return true;
            }
        }

        /// <summary>
        /// Produces the report without a preview dialog. It builds the model with the third
        /// CreateReportModel argument set to true, picks a layout automatically and exports the
        /// result.
        /// </summary>
        public async Task<bool> ExportHydraulicReportAsync(
            Func<ProjektDeckblatt> getProjektDeckblatt,
            Func<SeitenLayoutOptionen> getSeitenLayoutOptionen,
            Func<bool> editProjectData,
            Func<string, bool> editApplicationData,
            IHeizungsAuslegungsErgebnis auslegungsErgebnis,
            IntPtr ownerWindowHandle,
            IKennlinienDependencies kennlinienDependencies,
            TeilstreckenTabellenDependencies teilstreckenTabellenDependencies,
            string documentFileName,
            Action<PrintFileExportedEventArgs> onPrintFileExported)
        {
            // The construction below matches PrintHydraulicReportAsync step for step, so a change
            // to either service setup has to be made in both methods.
            using (var progressIndicator = new ExceptionalProgressIndicator())
            {
                var heizungsPrintService = HeizungsReportPrintService.CreatePrintService(
                    _applicationConfigDirectory,
                    _userConfigDirectory,
                    _defaultOptionsDirectory,
                    _tempDirectory,
                    _privateDocumentsDirectory,
                    getSeitenLayoutOptionen,
                    new VariableEnvironmentProvider(getProjektDeckblatt, _applicationVersion, documentFileName, null),
                    progressIndicator,
                    _userDataRepository,
                    auslegungsErgebnis,
                    new FließwegCadSelectionControllerFactory(_upwDocument, _planeInfos),
                    teilstreckenTabellenDependencies,
                    _raumrepository);

                heizungsPrintService.PrintFileExported += (s, a) => onPrintFileExported(a);

                var heizungsBauteilViewModelFactory = new HeizungsTeilstreckenBauteilViewModelFactory(_materialRepository);
                var heizungsFließwegViewModelFactory = new HeizungsFließwegViewModelsFactory(heizungsBauteilViewModelFactory, _materialRepository);
                var service = new HeizungsReportPrintService(
                    heizungsPrintService,
                    _messages,
                    _materialRepository,
                    _messageGroupProvider,
                    heizungsBauteilViewModelFactory,
                    heizungsFließwegViewModelFactory,
                    _heizungsOptionenFactory,
                    _productData,
                    _rohrfolgeProviderFactory,
                    null,
                    new CadImageHighlightServiceProxy(new CadBitmapRenderer(_upwDocument, new UpwSymbolDefinitionService(ComponentRepository.DefaultInstance).DefineBlock)),
                    kennlinienDependencies,
                    _manufacturerRepository,
                    _raumrepository,
                    _derivat,
                    _userDataRepository,
                    _userConfigDirectory,
                    _applicationConfigDirectory
                );
                service.Progress += progressIndicator.ProgressEventHandler;

                try
                {
                    StartingAsyncOperation?.Invoke(this, EventArgs.Empty);

                    // Task.Run moves model creation off the calling thread; if the service invokes
                    // getProjektDeckblatt during creation, that callback runs on a pool thread.
                    var reportData = await Task.Run(() => service.CreateReportModel(auslegungsErgebnis, () => getProjektDeckblatt(), true));
                    // The model must be a MasterReportModel; Last() and First() throw
                    // InvalidOperationException if there are no sub-reports or the last one has no
                    // layouts.
                    var layout = heizungsPrintService.GetReportLayouts(((MasterReportModel)reportData).ReportModels.Last()).First();
                    heizungsPrintService.ExportReport(reportData, layout, true);
                    // The finally block below still runs before this value is returned.
                    return true;
                }
                catch (OperationCanceledByUserException)
                {
                }
                finally
                {
                    // Counterpart of StartingAsyncOperation, raised even on cancellation or
                    // error.
                    FinishedAsyncOperation?.Invoke(this, EventArgs.Empty);
                }

                // Reached only when the export was cancelled by the user.
                return false;
            }
        }

        /// <summary>
        /// Raised before the service starts its asynchronous work in both methods.
        /// </summary>
        public event EventHandler StartingAsyncOperation;
        /// <summary>
        /// Raised from finally in both methods, so it also fires when the work ends by cancellation
        /// or an exception.
        /// </summary>
        public event EventHandler FinishedAsyncOperation;
    }
}
