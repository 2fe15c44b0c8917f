/*
 * Builds the potable-water hydraulic report from a design result and either opens it in a
 * print-preview dialog or exports it without one. Both public methods assemble the same pair of
 * objects from the stored dependencies and the per-call arguments: a low-level print service from
 * CreatePrintService, then a PotableWaterReportPrintService wrapping it. They also attach the
 * caller's export callback and a progress indicator. Only the preview path raises
 * StartingAsyncOperation. Both raise FinishedAsyncOperation from a finally block. Holding left
 * Ctrl, Shift and Alt during a print request opens layout management instead of the preview.
 */
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Ui;
using Talrovel.Core.CadCtrl;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Dpni.Implementation.PotableWater;
using Talrovel.Core.Dpni.Ui.Implementation.Properties;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Reporting;
using Talrovel.Core.Hydraulic.Reporting.PotableWater;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Rohrfolgen;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.Products;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData;
using Talrovel.Messages.Contracts;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Interop;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.ProjectAndApplicationData;
using Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;

namespace Talrovel.Core.Dpni.Ui.Implementation.PotableWater
{
    /// <summary>
    /// Keeps every long-lived dependency the report services need, so callers pass only per-report
    /// data such as the design result, delegates and window handle.
    /// </summary>
    public class PotableWaterHydraulicReportPrinter
    {
        /// <summary>
        /// Raised just before the preview dialog is built, and not on the layout-management
        /// shortcut path or during export.
        /// </summary>
        public event EventHandler StartingAsyncOperation;
        /// <summary>
        /// Raised from finally blocks, so it fires after success, user cancellation, other
        /// exceptions and the layout-management return alike, even where StartingAsyncOperation was
        /// not raised.
        /// </summary>
        public event EventHandler FinishedAsyncOperation;

        private readonly IProductData _productData;
        private readonly IMaterialRepository _materialRepository;
        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFactory;
        private readonly IDocumentDataRepository _objectRepository;

        private readonly string _applicationConfigDirectory;
        private readonly string _userConfigDirectory;
        private readonly string _defaultOptionsDirectory;
        private readonly string _tempDirectory;
        private readonly string _privateDocumentsDirectory;
        private readonly string _applicationVersion;
        private readonly IUserDataRepository _userDataRepository;
        private readonly IEnumerable<IMessage> _messages;
        private readonly IMessageGroupProvider _messageGroupProvider;
        /// <summary>
        /// Each report method calls this factory twice: once for the immutable options passed
        /// through the converter, and once for the view-model argument of the report service.
        /// </summary>
        private readonly Func<TrinkwasserOptionenViewModel> _optionenFactory;
        private readonly ICollection<NutzungsartViewModel> _nutzungsartenRepository;
        private readonly IAktiveRohrfolgenRepository _aktiveRohrfolgenRepository;
        private readonly DruckerhöhungsOptionenViewModel _druckerhöhungsOptionenViewModel;
        private readonly UpwDocument _upwDocument;
        private readonly IEnumerable<PlaneInfo> _planeInfos;

        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly IRaumRepository _raumrepository;
        private readonly Derivat _derivat;
        private readonly IComponentRepository _bauteilRepository;

        /// <summary>
        /// Only stores its arguments; it checks none of them for null, so a missing dependency
        /// shows up when a report is built.
        /// </summary>
        public PotableWaterHydraulicReportPrinter(IProductData productData, IMaterialRepository materialRepository, Func<TrinkwasserOptionenViewModel> optionenFactory, Func<IRohrfolgeProvider> rohrfolgeProviderFactory, IDocumentDataRepository objectRepository, string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, string tempDirectory, string privateDocumentsDirectory, string applicationVersion, IUserDataRepository userDataRepository, IEnumerable<IMessage> messages, IMessageGroupProvider messageGroupProvider, ICollection<NutzungsartViewModel> nutzungsartenRepository, IAktiveRohrfolgenRepository aktiveRohrfolgenRepository, DruckerhöhungsOptionenViewModel druckerhöhungsOptionenViewModel, UpwDocument upwDocument, IEnumerable<PlaneInfo> planeInfos, IManufacturerRepository manufacturerRepository, IRaumRepository raumrepository, Derivat derivat, IComponentRepository bauteilRepository)
        {
            _productData = productData;
            _materialRepository = materialRepository;
            _rohrfolgeProviderFactory = rohrfolgeProviderFactory;
            _objectRepository = objectRepository;
            _applicationConfigDirectory = applicationConfigDirectory;
            _userConfigDirectory = userConfigDirectory;
            _defaultOptionsDirectory = defaultOptionsDirectory;
            _tempDirectory = tempDirectory;
            _privateDocumentsDirectory = privateDocumentsDirectory;
            _applicationVersion = applicationVersion;
            _userDataRepository = userDataRepository;
            _messages = messages;
            _messageGroupProvider = messageGroupProvider;
            _optionenFactory = optionenFactory;
            _nutzungsartenRepository = nutzungsartenRepository;
            _aktiveRohrfolgenRepository = aktiveRohrfolgenRepository;
            _druckerhöhungsOptionenViewModel = druckerhöhungsOptionenViewModel;
            _upwDocument = upwDocument;
            _planeInfos = planeInfos;
            _manufacturerRepository = manufacturerRepository;
            _raumrepository = raumrepository;
            _derivat = derivat;
            _bauteilRepository = bauteilRepository;
        }

        /// <summary>
        /// Returns true only after the preview dialog has been shown and closed, because ShowDialog
        /// blocks. It returns false for the layout-management shortcut, for user cancellation and
        /// when no dialog was created.
        /// </summary>
        public async Task<bool> PrintHydraulicReportAsync(Func<ProjektDeckblatt> getProjektDeckblatt, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen, Func<bool> editProjectData, Func<string, bool> editApplicationData, ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, IntPtr ownerWindowHandle, INormVolumenstromRepository normVolumenstromRepository,
            TeilstreckenTabellenDependencies teilstreckenTabellenDependencies, string documentFileName, Action<PrintFileExportedEventArgs> onPrintFileExported)
        {
            // The indicator is disposed when the method leaves this block, including after the
            // modal preview closes.
            using (var progressIndicator = new ExceptionalProgressIndicator())
            {
                // Arguments must be given in this order. The variable provider combines the
                // cover-sheet delegate, application version and document file name for report
                // variables.
                var printService = PotableWaterReportPrintService.CreatePrintService(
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

                // Forwards only the event arguments; a null onPrintFileExported throws
                // NullReferenceException when a file is exported.
                printService.PrintFileExported += (s, a) => onPrintFileExported(a);
                var teilstreckenBauteilViewModelFactory = new TrinkwasserTeilstreckenBauteilViewModelFactory(_materialRepository);
                // The editable options view model is turned into the options object the report
                // service calculates with.
                var optionen = TrinkwasserOptionenViewModelToOptionenConverter.Convert(_optionenFactory());
                var potableWaterReportPrintService = new PotableWaterReportPrintService(printService, _messages,
                    _materialRepository, _messageGroupProvider, teilstreckenBauteilViewModelFactory, optionen,
                    _optionenFactory(), _nutzungsartenRepository, _productData, _rohrfolgeProviderFactory, null,
                    _objectRepository, _aktiveRohrfolgenRepository, _druckerhöhungsOptionenViewModel,
                    new TrinkwasserTeilstreckenTypToBauteilIdMapper(),
                    new CadImageHighlightServiceProxy(new CadBitmapRenderer(_upwDocument)), normVolumenstromRepository,
                    _manufacturerRepository, _raumrepository,
                    _derivat, _bauteilRepository,
                    _userDataRepository,
                    _userConfigDirectory,
                    _applicationConfigDirectory);
                // Progress events from report building drive the same indicator that the low-level
                // print service received.
                potableWaterReportPrintService.Progress += progressIndicator.ProgressEventHandler;
                // Stays null unless CreateDialog completes, which the check after the try block
                // relies on.
                PrintPreviewDialog dialog = null;
                try
                {
                    // With all three left modifier keys held, the report model is built on the
                    // calling thread with false as its last argument. The layouts of its inner
                    // Trinkwasser report model are then opened for management. The cast throws
                    // InvalidCastException for other option types. The finally block still runs on
                    // this return.
                    if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftShift) && Keyboard.IsKeyDown(Key.LeftAlt))
                    {
                        var reportModel = potableWaterReportPrintService.CreateReportModel(auslegungsErgebnis, new GetProjectData(() => getProjektDeckblatt()), false);
                        printService.VerwalteReportLayouts(((TrinkwasserReportOptionen)reportModel.Optionen).ReportModel);
                        return false;
                    }

                    StartingAsyncOperation?.Invoke(this, EventArgs.Empty);
                    // The progress window covers only dialog creation; the using block ends before
                    // the dialog is shown.
                    using (progressIndicator.Show(Resources.Progress_Titel_Hydraulikreport_anzeigen))
                    {
                        dialog = await potableWaterReportPrintService.CreateDialog(auslegungsErgebnis,
                            new EditProjectDataHandler(() => editProjectData()),
                            new EditApplicationDataHandler(s => editApplicationData(s)),
                            new GetProjectData(() => getProjektDeckblatt()));
                        // Each visibility change of the preview makes it the owner of the progress
                        // indicator.
                        dialog.IsVisibleChanged += (sender, args) => progressIndicator.SetOwner(dialog);
                    }
                }
                catch (OperationCanceledByUserException)
                {

                }
                finally
                {
                    FinishedAsyncOperation?.Invoke(this, EventArgs.Empty);
                }

                if (dialog == null)
                {
                    return false;
                }

                // A zero handle leaves the preview without a native owner window. Otherwise the
                // Win32 owner is attached through WindowInteropHelper.
                if (ownerWindowHandle != IntPtr.Zero)
                {
                    var interopHelper = new WindowInteropHelper(dialog);
                    interopHelper.Owner = ownerWindowHandle;
                }

                // The dialog result is ignored; reaching this line alone decides the true return
                // value.
                dialog.ShowDialog();
                return true;
            }
            ;
        }

        /// <summary>
        /// Sets up the same services as PrintHydraulicReportAsync, but shows no dialog. It returns
        /// true once the export call completes and false after user cancellation. Other exceptions
        /// propagate after FinishedAsyncOperation is raised.
        /// </summary>
        public async Task<bool> ExportHydraulicReportAsync(Func<ProjektDeckblatt> getProjektDeckblatt, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen, Func<bool> editProjectData, Func<string, bool> editApplicationData, ITrinkwasserAuslegungsErgebnis auslegungsErgebnis, IntPtr ownerWindowHandle, INormVolumenstromRepository normVolumenstromRepository,
            TeilstreckenTabellenDependencies teilstreckenTabellenDependencies, string documentFileName, Action<PrintFileExportedEventArgs> onPrintFileExported)
        {
            using (var progressIndicator = new ExceptionalProgressIndicator())
            {
                var printService = PotableWaterReportPrintService.CreatePrintService(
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

                printService.PrintFileExported += (s, a) => onPrintFileExported(a);

                var teilstreckenBauteilViewModelFactory = new TrinkwasserTeilstreckenBauteilViewModelFactory(_materialRepository);
                var optionen = TrinkwasserOptionenViewModelToOptionenConverter.Convert(_optionenFactory());
                var potableWaterReportPrintService = new PotableWaterReportPrintService(printService, _messages,
                    _materialRepository, _messageGroupProvider, teilstreckenBauteilViewModelFactory, optionen,
                    _optionenFactory(), _nutzungsartenRepository, _productData, _rohrfolgeProviderFactory, null,
                    _objectRepository, _aktiveRohrfolgenRepository, _druckerhöhungsOptionenViewModel,
                    new TrinkwasserTeilstreckenTypToBauteilIdMapper(),
                    new CadImageHighlightServiceProxy(new CadBitmapRenderer(_upwDocument)), normVolumenstromRepository,
                    _manufacturerRepository, _raumrepository,
                    _derivat, _bauteilRepository,
                    _userDataRepository,
                    _userConfigDirectory,
                    _applicationConfigDirectory);
                
                potableWaterReportPrintService.Progress += progressIndicator.ProgressEventHandler;
                try
                {
                    // Task.Run builds the report model, called with true as its last argument, on
                    // a thread-pool thread. The awaiting caller is not blocked meanwhile.
                    var statusReport = await Task.Run(() => potableWaterReportPrintService.CreateReportModel(auslegungsErgebnis, new GetProjectData(() => getProjektDeckblatt()), true));
                    // The model is cast to MasterReportModel, and only the first layout of its
                    // last inner report model is used. An empty collection makes Last or First
                    // throw InvalidOperationException, and another model type throws
                    // InvalidCastException.
                    var layout = printService.GetReportLayouts(((MasterReportModel)statusReport).ReportModels.Last()).First();
                    printService.ExportReport(statusReport, layout, true);
                    return true;
                }
                catch (OperationCanceledByUserException)
                {

                }
                finally
                {
                    FinishedAsyncOperation?.Invoke(this, EventArgs.Empty);
                }
                // Reached only after an OperationCanceledByUserException was caught.
                return false;
            }
            ;
        }
    }
}
