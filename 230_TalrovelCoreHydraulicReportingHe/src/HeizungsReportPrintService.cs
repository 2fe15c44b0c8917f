/*
 * Builds the heating hydraulic report and connects it to a print preview. The static
 * CreatePrintService registers the options editor control and creates the print UI service. That
 * service gets the options editor view model from CreateOptionsViewModel, through a lambda over
 * the captured arguments. An instance holds the dependencies for the report parts.
 * CreateReportModel gets the heating body from CreateHeizungsReportModel, which also builds the
 * calculation-settings and message-list parts, then puts a cover page in front and wraps both in a
 * master report. CreateDialog runs that work off the UI thread and attaches the preview control
 * through the dialog's dispatcher, and progress from the managers created here is re-raised
 * through the Progress event.
 */
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.Utilities.Services;
using Talrovel.Common.WPF;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.CadApi.ImageHighlighting;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Reporting.Common;
using Talrovel.Core.Hydraulic.Reporting.Heating.Controls;
using Talrovel.Core.Hydraulic.Reporting.Heating.Properties;
using Talrovel.Core.Hydraulic.Reporting.Heating.ReportModels;
using Talrovel.Core.Hydraulic.Reporting.Heating.ReportOptions;
using Talrovel.Core.Hydraulic.Reporting.Heating.ViewModels;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Kennlinien;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.FließwegTabelle;
using Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.TeilstreckenBauteile;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Core.Printing;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.Products;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Messages.Contracts;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Printing.UI.Views.Controls;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Talrovel.Common.Installation;

namespace Talrovel.Core.Hydraulic.Reporting.Heating;

public class HeizungsReportPrintService
{
    private readonly IPrintServiceUI _printService;
    private readonly IEnumerable<IMessage> _messages;
    private readonly IMessageGroupProvider _messageGroupProvider;
    private readonly HeizungsTeilstreckenBauteilViewModelFactory _heizungsTeilstreckenBauteilViewModelFactory;
    private readonly HeizungsFließwegViewModelsFactory _heizungsFließwegViewModelsFactory;
    private readonly Func<HeizungsOptionenViewModel> _heizungsOptionenFactory;
    private readonly IProductData _productData;
    private readonly Func<IRohrfolgeProvider> _rohrfolgeProviderFactory;
    private readonly DefaultHydraulicOptionen _defaultHeizungsOptionen;
    private readonly ICadImageHighlightService _cadImageHighlightService;
    private readonly IKennlinienDependencies _kennlinienDependencies;
    private readonly IManufacturerRepository _manufacturerRepository;
    private readonly IRaumRepository _raumRepository;
    private readonly Derivat _derivat;
    private readonly IMaterialRepository _materialRepository;
    private readonly IUserDataRepository _userDataRepository;
    /// <summary>
    /// The two config directories are read only when CreateReportModel runs with isGesamtDoku, to
    /// open the options repository holding the user's saved preset.
    /// </summary>
    private readonly string _userConfigDirectory;
    private readonly string _applicationConfigDirectory;

    public HeizungsReportPrintService(IPrintServiceUI printService, IEnumerable<IMessage> messages, IMaterialRepository materialRepository, IMessageGroupProvider messageGroupProvider, HeizungsTeilstreckenBauteilViewModelFactory heizungsTeilstreckenBauteilViewModelFactory, HeizungsFließwegViewModelsFactory heizungsFließwegViewModelsFactory, Func<HeizungsOptionenViewModel> heizungsOptionenFactory, IProductData productData, Func<IRohrfolgeProvider> rohrfolgeProviderFactory, DefaultHydraulicOptionen defaultHeizungsOptionen, ICadImageHighlightService cadImageHighlightService, IKennlinienDependencies kennlinienDependencies, IManufacturerRepository manufacturerRepository, IRaumRepository raumRepository, Derivat derivat, IUserDataRepository userDataRepository, string userConfigDirectory, string applicationConfigDirectory)
    {
        _printService = printService;
        _messages = messages;
        _materialRepository = materialRepository;
        _messageGroupProvider = messageGroupProvider;
        _heizungsTeilstreckenBauteilViewModelFactory = heizungsTeilstreckenBauteilViewModelFactory;
        _heizungsFließwegViewModelsFactory = heizungsFließwegViewModelsFactory;
        _heizungsOptionenFactory = heizungsOptionenFactory;
        _productData = productData;
        _rohrfolgeProviderFactory = rohrfolgeProviderFactory;
        _defaultHeizungsOptionen = defaultHeizungsOptionen;
        _cadImageHighlightService = cadImageHighlightService;
        _kennlinienDependencies = kennlinienDependencies;
        _manufacturerRepository = manufacturerRepository;
        _raumRepository = raumRepository;
        _derivat = derivat;
        _userDataRepository = userDataRepository;
        _userConfigDirectory = userConfigDirectory;
        _applicationConfigDirectory = applicationConfigDirectory;
    }

    /// <summary>
    /// Legen Sie den Druckdienst an.
    /// </summary>
    public static IPrintServiceUI CreatePrintService(string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, string tempDirectory, string privateDocumentsDirectory, Func<SeitenLayoutOptionen> seitenLayoutOptionenFactory, IVariableEnvironmentProvider variableEnvironmentProvider, IProgressVisualizer progressVisualizer, IUserDataRepository userDataRepository, IHeizungsAuslegungsErgebnis auslegungsErgebnis, IFließwegCadSelectionControllerFactory factory, TeilstreckenTabellenDependencies teilstreckenTabellenDependencies, IRaumRepository raumRepository)
    {
        // Tells PrintOptionsTemplateSelector to show HeizungsReportOptionsEditorControl for a
        // HeizungsReportOptionsEditorViewModel; it is registered before the service is created, so
        // the mapping exists by the time the print UI asks for an options editor.
        TemplateSelector.MapTypeToControlUsingSelector<PrintOptionsTemplateSelector, HeizungsReportOptionsEditorControl>(typeof(HeizungsReportOptionsEditorViewModel));

        // Page layout and options editor are passed as factories, so each call yields a new
        // ReportSeitenLayoutOptionen wrapping a fresh SeitenLayoutOptionen, and the editor view
        // model is built from the captured arguments only when the print service invokes the
        // lambda.
        return PrintServiceUiFactory.CreatePrintService(tempDirectory, privateDocumentsDirectory, () => new ReportSeitenLayoutOptionen(seitenLayoutOptionenFactory()),
            variableEnvironmentProvider, progressVisualizer,
            () => { return CreateOptionsViewModel(applicationConfigDirectory, userConfigDirectory, defaultOptionsDirectory, userDataRepository, auslegungsErgebnis, factory, teilstreckenTabellenDependencies, raumRepository); });
    }

    public async Task<PrintPreviewDialog> CreateDialog(IAuslegungsErgebnis auslegungsErgebnis, EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData, GetProjectData getProjectData)
    {
        new ProgressManager().Progress += ProgressManager_Progress;

        // The dialog is created on the calling thread before the await, so it belongs to that
        // thread's dispatcher, which the Invoke below relies on.
        var dialog = new PrintPreviewDialog { Title = Resources.HeizungsReportPrintService_Hydraulikreport_Heizung };

        // Report building runs on a thread-pool thread; with ConfigureAwait(false) the code after
        // the await may also run off the UI thread, which is why the preview control is created
        // through dialog.Dispatcher.Invoke. An auslegungsErgebnis that is not an
        // IHeizungsAuslegungsErgebnis makes the cast throw InvalidCastException.
        var masterReportModel = await Task.Run(() => CreateReportModel((IHeizungsAuslegungsErgebnis)auslegungsErgebnis, getProjectData)).ConfigureAwait(false);

        // Invoke blocks until the control has been created and set on the dialog's thread, so the
        // returned dialog already holds its print control.
        dialog.Dispatcher.Invoke(() =>
        {
            var printControl = _printService.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);

            dialog.SetPrintControl(printControl);
        });

        return dialog;
    }

    /// <summary>
    /// Progress is raised once with the generation message. The heating body and cover page are
    /// then built and combined, cover first. With isGesamtDoku false the default option variables
    /// are kept; with true they come from the user's saved preset.
    /// </summary>
    public ReportModel CreateReportModel(IAuslegungsErgebnis auslegungsErgebnis, GetProjectData getProjectData, bool isGesamtDoku = false)
    {
        Progress?.Invoke(this, new ProgressEvent(Resources.HeizungsReportPrintService_Heizungsreport_generieren));

        var progressManager = new ProgressManager();
        // This manager goes into the heating report model, and its events are forwarded through
        // ProgressManager_Progress as this service's Progress event.
        progressManager.Progress += ProgressManager_Progress;

        var heizungsReportModel = CreateHeizungsReportModel((IHeizungsAuslegungsErgebnis)auslegungsErgebnis, progressManager);
        // Default options are created for each call and carry the heating report model, so no
        // option state is shared between two reports.
        var reportOptions = HeizungsReportOptionen.CreateDefault();
        reportOptions.ReportModel = heizungsReportModel;

        // Without a preview (export) the user's last chosen preset decides which chapters are printed.
        if (isGesamtDoku)
        {
            // When no selection has been stored, the call returns null, no file is loaded, and the
            // repository's current Preset is used as it is.
            var selectedReportOptions = _userDataRepository.GetObject<SelectedReportOptions>("HeizungsReportOptionen", false);
            var rep = new HeizungsReportOptionsRepository(_applicationConfigDirectory, _userConfigDirectory);
            if (selectedReportOptions is not null)
            {
                rep.Load(selectedReportOptions.Filename);
            }
            // Only the preset's Variables are copied; the ReportModel set above stays in place.
            reportOptions.Variables = rep.Preset.Variables;
        }

        // The cover gets project data lazily through the getProjectData delegate; its document
        // name is the print environment value "Dokument.Name", or an empty string when that value
        // cannot be read.
        var deckblattReportModel = new DeckblattReportModel(getProjectData.Invoke, null, null, null, null, null)
                                       {
                                           ReportTitle = Resources.HeizungsReportPrintService_Hydraulischer_Abgleich,
                                           DokumentName = _printService.TryGetEnvironmentValue("Dokument.Name", out var dokumentName) ? dokumentName : string.Empty
                                       };

        // Beide Reports in einen ZusammengesetztenReport zusammenfassen
        return new MasterReportModel(reportOptions, new ReportModel[] { deckblattReportModel, heizungsReportModel });
    }

    /// <summary>
    /// Each call creates new calculation-settings and message-list report models, and with them the
    /// heating report model, sharing the injected factories, repositories and the print service.
    /// DefaultReportFileName uses the same resource text as the cover title.
    /// </summary>
    public HeizungsReportModel CreateHeizungsReportModel(IHeizungsAuslegungsErgebnis auslegungsErgebnis, ProgressManager progressManager)
        =>
        new HeizungsReportModel(auslegungsErgebnis, _heizungsTeilstreckenBauteilViewModelFactory, _materialRepository, _heizungsFließwegViewModelsFactory,
                                CreateBerechnungsvorgabenReportModel(auslegungsErgebnis),
                                progressManager, CreateMeldungslisteReportModel(), _cadImageHighlightService,
                                _kennlinienDependencies, _manufacturerRepository, _raumRepository, _derivat, _printService)
        {
            DefaultReportFileName = Resources.HeizungsReportPrintService_Hydraulischer_Abgleich
        };

    /// <summary>
    /// The message list is built from all injected messages, grouped by the message group provider.
    /// </summary>
    private MeldungslisteReportModel CreateMeldungslisteReportModel() => new(_messages, _messageGroupProvider);

    /// <summary>
    /// Reads the document name from the print environment the same way as the cover page, so both
    /// show the same name, or an empty string.
    /// </summary>
    private BerechnungsVorgabenReportModel CreateBerechnungsvorgabenReportModel(IHeizungsAuslegungsErgebnis auslegungsErgebnis)
        =>
        new(_heizungsOptionenFactory, auslegungsErgebnis, _rohrfolgeProviderFactory, _defaultHeizungsOptionen,
            _productData,
            _printService.TryGetEnvironmentValue("Dokument.Name", out var dokumentName) ? dokumentName : string.Empty,
            _materialRepository);

    /// <summary>
    /// A single options repository is created and passed to both the editor and its preset picker,
    /// so both work on the same preset store for these two config directories.
    /// </summary>
    private static HeizungsReportOptionsEditorViewModel CreateOptionsViewModel(string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory,
                                                                               IUserDataRepository userDataRepository, IHeizungsAuslegungsErgebnis auslegungsErgebnis,
                                                                               IFließwegCadSelectionControllerFactory factory, TeilstreckenTabellenDependencies teilstreckenTabellenDependencies, IRaumRepository raumRepository)
    {
        var heizungsReportOptionsRepository = new HeizungsReportOptionsRepository(applicationConfigDirectory, userConfigDirectory);

        return new(heizungsReportOptionsRepository,
                   new PresetPickerViewModel<HeizungsReportOptionen>(applicationConfigDirectory, userConfigDirectory, defaultOptionsDirectory,
                                                                     heizungsReportOptionsRepository, InputBoxFassade.Create()),
                   auslegungsErgebnis, userDataRepository,
                   new IntegerCollectionToStringConverter(),
                   factory,
                   teilstreckenTabellenDependencies, raumRepository);
    }

    /// <summary>
    /// Passes straight through to the print service, for callers that build their own master report
    /// with CreateReportModel.
    /// </summary>
    public IDisposable CreatePreviewControl(ReportModel masterReportModel, EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData)
        => _printService.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);

    // Weiterleiten des Fortschritts 
    private void ProgressManager_Progress(object sender, ProgressEvent e) => Progress?.Invoke(this, e);

    /// <summary>
    /// Sender is always this service, whether the event comes from CreateReportModel itself or is
    /// forwarded from a ProgressManager; with no subscribers nothing happens.
    /// </summary>
    public event EventHandler<ProgressEvent>? Progress;
}
