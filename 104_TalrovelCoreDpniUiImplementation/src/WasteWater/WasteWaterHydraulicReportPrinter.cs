/*
 * Builds the wastewater hydraulic report from a design result and either shows it in a preview
 * dialog or exports it without one. Each call creates its own progress indicator, then a print
 * service through CreatePrintService, then a report service through CreateReportPrintService that
 * wraps that print service and reports into the same indicator. The constructor only stores its
 * dependencies, so one printer can serve many calls. StartingAsyncOperation and
 * FinishedAsyncOperation bracket the long-running part, so the host can block its own UI
 * meanwhile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Interop;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Ui;
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadCtrl;
using Talrovel.Core.Dpni.Ui.Implementation.Properties;
using Talrovel.Core.Dpni.Ui.Implementation.Shared;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Reporting.WasteWater;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.UI.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.Products;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData;
using Talrovel.Core.Upw.CadApi;
using Talrovel.Messages.Contracts;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;
using IManufacturerRepository = Talrovel.Material.Articles.Contract.Repositories.IManufacturerRepository;

namespace Talrovel.Core.Dpni.Ui.Implementation.WasteWater
{
    /// <summary>
    /// Builds the wastewater hydraulic report from a design result, either into a preview dialog or straight to an
    /// exported file, as the heating and drinking-water printers do. A fresh progress indicator and report service are
    /// created per call.
    /// </summary>
    public class WasteWaterHydraulicReportPrinter
    {
        public event EventHandler StartingAsyncOperation;
        public event EventHandler FinishedAsyncOperation;

        /// <summary>
        /// Options and repositories that are held here and handed unchanged to each new
        /// WasteWaterReportPrintService.
        /// </summary>
        private readonly AbwasserOptionen _abwasserOptionen;
        private readonly IProductData _productData;
        private readonly IMaterialRepository _materialRepository;
        /// <summary>
        /// This field has the report library's manufacturer contract (the alias in the usings), not
        /// the material model's contract that the constructor receives; HerstellerRepository adapts
        /// one to the other.
        /// </summary>
        private readonly IManufacturerRepository _manufacturerRepository;
        private readonly IDocumentDataRepository _objectRepository;
        private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFactory;
        private readonly IAktiveRohrfolgenRepository _aktiveRohrfolgenRepository;
        private readonly ITeilstreckenTypToBauteilIdMapper _teilstreckenTypToBauteilIdMapper;
        /// <summary>
        /// The directories and the version go only to the print service factory and to its variable
        /// provider.
        /// </summary>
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
        /// The drawing and its planes are used twice: for the flow-path CAD selection in the print
        /// service and for the bitmap renderer in the report service.
        /// </summary>
        private readonly UpwDocument _upwDocument;
        private readonly IEnumerable<PlaneInfo> _planeInfos;
        private readonly IReadableDachflächenRepository _dachflächenRepository;
        private readonly IRaumRepository _raumrepository;
        private readonly IRohrfolgeErmittler _rohrfolgeErmittler;
        private readonly IGefiltertesPickerDataRepository _pickerDataRepository;
        private readonly Derivat _derivat;

        /// <summary>
        /// Only stores its arguments; nothing is read until a print or export call.
        /// </summary>
        public WasteWaterHydraulicReportPrinter(AbwasserOptionen abwasserOptionen, IProductData productData, IMaterialRepository materialRepository,
            Talrovel.Core.Material.Model.IManufacturerRepository manufacturerRepository, IDocumentDataRepository objectRepository, Func<IRohrfolgeProvider> rohrfolgeProviderFactory,
            IAktiveRohrfolgenRepository aktiveRohrfolgenRepository, ITeilstreckenTypToBauteilIdMapper teilstreckenTypToBauteilIdMapper,
            string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, string tempDirectory,
            string privateDocumentsDirectory, string applicationVersion, IUserDataRepository userDataRepository, IEnumerable<IMessage> messages,
            IMessageGroupProvider messageGroupProvider, UpwDocument upwDocument, IEnumerable<PlaneInfo> planeInfos,
            IReadableDachflächenRepository dachflächenRepository, IRaumRepository raumrepository, IRohrfolgeErmittler rohrfolgeErmittler,
            IGefiltertesPickerDataRepository pickerDataRepository, Derivat derivat)
        {
            _abwasserOptionen = abwasserOptionen;
            _productData = productData;
            _materialRepository = materialRepository;
            // Wrapped so the report service can read the material catalogue's manufacturers
            // through the contract it expects.
            _manufacturerRepository = new HerstellerRepository(manufacturerRepository);
            _objectRepository = objectRepository;
            _rohrfolgeProviderFactory = rohrfolgeProviderFactory;
            _aktiveRohrfolgenRepository = aktiveRohrfolgenRepository;
            _teilstreckenTypToBauteilIdMapper = teilstreckenTypToBauteilIdMapper;
            _applicationConfigDirectory = applicationConfigDirectory;
            _userConfigDirectory = userConfigDirectory;
            _defaultOptionsDirectory = defaultOptionsDirectory;
            _tempDirectory = tempDirectory;
            _privateDocumentsDirectory = privateDocumentsDirectory;
            _applicationVersion = applicationVersion;
            _userDataRepository = userDataRepository;
            _messages = messages;
            _messageGroupProvider = messageGroupProvider;
            _upwDocument = upwDocument;
            _planeInfos = planeInfos;
            _dachflächenRepository = dachflächenRepository;
            _raumrepository = raumrepository;
            _rohrfolgeErmittler = rohrfolgeErmittler;
            _pickerDataRepository = pickerDataRepository;
            _derivat = derivat;
        }

        /// <summary>
        /// Returns false when the user cancelled, when the layout manager was opened instead, or
        /// when no dialog was built. Otherwise it returns true once the modal preview closes,
        /// whatever the user did in it.
        /// </summary>
        public async Task<bool> PrintHydraulicReportAsync(Func<ProjektDeckblatt> getProjektDeckblatt, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen,
            Func<bool> editProjectData, Func<string, bool> editApplicationData, IAbwasserAuslegungsErgebnis auslegungsErgebnis, IntPtr ownerWindowHandle,
            RegenspendenPositionsInfoGetter regenspendenPositionsInfoGetter, RegenwasserOptionen regenwasserOptionen,
            TeilstreckenTabellenDependencies teilstreckenTabellenDependencies, string documentFileName, Action<PrintFileExportedEventArgs> onPrintFileExported)
        {
            using (var progressIndicator = new ExceptionalProgressIndicator())
            {
                // The print service is built first because the report service wraps it, and both
                // share this call's progress indicator.
                var printService = CreatePrintService(getProjektDeckblatt, getSeitenLayoutOptionen, auslegungsErgebnis, teilstreckenTabellenDependencies,
                    documentFileName, onPrintFileExported, progressIndicator);
                var service = CreateReportPrintService(printService);
                // Report-building progress goes to the same indicator that Show displays below.
                service.Progress += progressIndicator.ProgressEventHandler;

                // The dialog stays null if CreateDialog is cancelled, and the null check after the
                // try turns that into false.
                PrintPreviewDialog dialog = null;
                try
                {
                    // Left Ctrl, Shift and Alt together open the report layout manager instead of the preview.
                    if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftShift) && Keyboard.IsKeyDown(Key.LeftAlt))
                    {
                        // On this path the model is built on the calling thread with no progress
                        // shown and without StartingAsyncOperation. The rain-intensity info is
                        // awaited first because CreateReportModel takes the value, not the getter.
                        var reportModel = service.CreateReportModel(auslegungsErgebnis, () => getProjektDeckblatt(), await regenspendenPositionsInfoGetter(),
                            regenwasserOptionen, _dachflächenRepository, _pickerDataRepository);
                        // The cast assumes the options of the built model are
                        // WasteWaterReportOptions. Any other options type throws
                        // InvalidCastException here, which the catch does not handle.
                        printService.VerwalteReportLayouts(((WasteWaterReportOptions)reportModel.Optionen).ReportModel);
                        // The finally still runs on this early return, so FinishedAsyncOperation
                        // is raised on this path as well.
                        return false;
                    }

                    StartingAsyncOperation?.Invoke(this, EventArgs.Empty);
                    using (progressIndicator.Show(Resources.Progress_Titel_Hydraulikreport_anzeigen))
                    {
                        // The delegates are wrapped in new lambdas and passed with the getter
                        // itself (not its result), so the dialog can fetch the rain-intensity info
                        // when it needs it.
                        dialog = await service.CreateDialog(auslegungsErgebnis, () => editProjectData(), s => editApplicationData(s),
                            regenspendenPositionsInfoGetter, regenwasserOptionen, _dachflächenRepository, () => getProjektDeckblatt(), _pickerDataRepository);
                        // Each time the preview's visibility changes, the progress indicator is
                        // given the dialog as its owner, so progress the preview reports belongs
                        // to it rather than to the main window.
                        dialog.IsVisibleChanged += (sender, args) => progressIndicator.SetOwner(dialog);
                    }
                }
                catch (OperationCanceledByUserException)
                {
                }
                finally
                {
                    // This is raised on every way out of the try: success, cancellation and the
                    // early return.
                    FinishedAsyncOperation?.Invoke(this, EventArgs.Empty);
                }

                if (dialog == null)
                    return false;

                // IntPtr.Zero means the caller gave no native owner; the dialog is then shown
                // without one.
                if (ownerWindowHandle != IntPtr.Zero)
                {
                    // Setting Owner through WindowInteropHelper ties the WPF dialog to a native
                    // (non-WPF) owner window.
                    var interopHelper = new WindowInteropHelper(dialog) { Owner = ownerWindowHandle };
                }

                // ShowDialog blocks until the preview closes. Its result is not used.
                dialog.ShowDialog();
                return true;
            }
        }

        /// <summary>
        /// Builds the report without a preview and exports it with the first layout of the last sub-report.
        /// </summary>
        public async Task<bool> ExportHydraulicReportAsync(Func<ProjektDeckblatt> getProjektDeckblatt, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen,
            Func<bool> editProjectData, Func<string, bool> editApplicationData, IAbwasserAuslegungsErgebnis auslegungsErgebnis, IntPtr ownerWindowHandle,
            RegenspendenPositionsInfoGetter regenspendenPositionsInfoGetter, RegenwasserOptionen regenwasserOptionen,
            TeilstreckenTabellenDependencies teilstreckenTabellenDependencies, string documentFileName, Action<PrintFileExportedEventArgs> onPrintFileExported)
        {
            // This uses the same per-call setup as PrintHydraulicReportAsync but shows no dialog.
            // ownerWindowHandle, editProjectData and editApplicationData are not used on this
            // path.
            using (var progressIndicator = new ExceptionalProgressIndicator())
            {
                var printService = CreatePrintService(getProjektDeckblatt, getSeitenLayoutOptionen, auslegungsErgebnis, teilstreckenTabellenDependencies,
                    documentFileName, onPrintFileExported, progressIndicator);
                var service = CreateReportPrintService(printService);
                service.Progress += progressIndicator.ProgressEventHandler;

                try
                {
                    // The getter is awaited on the calling context before Task.Run, so only
                    // CreateReportModel runs on the thread pool.
                    var regenspendenPositionsInfo = await regenspendenPositionsInfoGetter();
                    var reportData = await Task.Run(() => service.CreateReportModel(auslegungsErgebnis, () => getProjektDeckblatt(),
                        regenspendenPositionsInfo, regenwasserOptionen, _dachflächenRepository, _pickerDataRepository));
                    // The report model must be a MasterReportModel with at least one sub-report,
                    // and that sub-report must have at least one layout. Otherwise the cast, Last
                    // or First throws, and the catch does not handle it. For example, a master
                    // with three sub-reports exports with the first layout of the third.
                    var layout = printService.GetReportLayouts(((MasterReportModel)reportData).ReportModels.Last()).First();
                    // Export results are passed on to onPrintFileExported through the
                    // PrintFileExported handler attached in CreatePrintService.
                    printService.ExportReport(reportData, layout, true);
                    return true;
                }
                catch (OperationCanceledByUserException)
                {
                }
                finally
                {
                    FinishedAsyncOperation?.Invoke(this, EventArgs.Empty);
                }

                // Reached only after OperationCanceledByUserException; any other exception
                // propagates to the caller.
                return false;
            }
        }

        /// <summary>
        /// Builds the print service through the static factory of WasteWaterReportPrintService. The
        /// factory is given a variable provider over the cover-sheet getter, the version and the
        /// document name, plus a CAD selection factory over this printer's drawing and planes.
        /// </summary>
        private IPrintServiceUI CreatePrintService(Func<ProjektDeckblatt> getProjektDeckblatt, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen,
            IAbwasserAuslegungsErgebnis auslegungsErgebnis, TeilstreckenTabellenDependencies teilstreckenTabellenDependencies, string documentFileName,
            Action<PrintFileExportedEventArgs> onPrintFileExported, ExceptionalProgressIndicator progressIndicator)
        {
            var printService = WasteWaterReportPrintService.CreatePrintService(_applicationConfigDirectory, _userConfigDirectory, _defaultOptionsDirectory,
                _tempDirectory, _privateDocumentsDirectory, getSeitenLayoutOptionen,
                new VariableEnvironmentProvider(getProjektDeckblatt, _applicationVersion, documentFileName, null), progressIndicator, _userDataRepository,
                auslegungsErgebnis, new FließwegCadSelectionControllerFactory(_upwDocument, _planeInfos), teilstreckenTabellenDependencies, _raumrepository);
            // The handler lives as long as this call's print service, which is created anew for
            // each call.
            printService.PrintFileExported += (s, a) => onPrintFileExported(a);
            return printService;
        }

        /// <summary>
        /// A new report service is created per call. Images are drawn by a CadBitmapRenderer over
        /// the printer's drawing, with symbol blocks defined from the default component repository,
        /// and reach the service through a highlight proxy.
        /// </summary>
        private WasteWaterReportPrintService CreateReportPrintService(IPrintServiceUI printService) =>
            new WasteWaterReportPrintService(_abwasserOptionen, printService, _messages, _materialRepository, _manufacturerRepository, _productData,
                _objectRepository, _rohrfolgeProviderFactory, _aktiveRohrfolgenRepository, _teilstreckenTypToBauteilIdMapper, _messageGroupProvider,
                new CadImageHighlightServiceProxy(new CadBitmapRenderer(_upwDocument, new UpwSymbolDefinitionService(ComponentRepository.DefaultInstance).DefineBlock)),
                _raumrepository, _rohrfolgeErmittler, _derivat);

        /// <summary>
        /// The trade's manufacturers (the material catalogue's) as the report service reads them: one manufacturer per entry.
        /// </summary>
        private class HerstellerRepository : IManufacturerRepository
        {
            /// <summary>
            /// The material model's repository, which is read anew on each GetManufacturers call.
            /// </summary>
            private readonly Talrovel.Core.Material.Model.IManufacturerRepository _hersteller;

            public HerstellerRepository(Talrovel.Core.Material.Model.IManufacturerRepository hersteller) => _hersteller = hersteller;

            /// <summary>
            /// Builds one new contract Manufacturer per entry, in the same order, by copying id,
            /// name, contact fields, last change, logo file and the Baufragen fields. An empty
            /// source gives an empty array.
            /// </summary>
            public Talrovel.Material.Articles.Contract.Model.Manufacturer[] GetManufacturers() => _hersteller.GetManufacturers()
                .Select(h => new Talrovel.Material.Articles.Contract.Model.Manufacturer(h.ManufacturerId, h.Name, h.Website, h.Address, h.Telephone, h.Fax, h.EMail, h.LastChange,
                    h.LogoFilename, h.BaufragenId, h.BaufragenIconColor))
                .ToArray();
        }
    }
}
