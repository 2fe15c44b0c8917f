/*
 * Builds print jobs for one calculation result. A static factory sets up the shared print service
 * and the report-options editor. An instance combines project cover data and the result into a
 * master report, with a cover page first and the calculation report last. CreateReportModel must
 * run before CreatePreviewControl, because the preview expects the MasterReportModel it returns.
 * Report generation progress is passed on through the Progress event.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using OxyPlot;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.WPF;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Common.WPF.TemplateSelectors;
using Talrovel.Core.KTS.Report.UI.Configuration;
using Talrovel.Core.KTS.Report.UI.ViewModels;
using Talrovel.Core.KTS.Report.UI.Views.Controls;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.KTS.Contracts.Result;
using Talrovel.KTS.Reporting.ReportGenerators;
using Talrovel.KTS.Reporting.ReportModels;
using Talrovel.KTS.Reporting.ReportOptions;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Printing.UI.Views.Controls;
using IronSoftware.Drawing;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Extensions;
using Talrovel.KTS.Contracts;
using Talrovel.Common.Physics.Extensions;
using Talrovel.KTS;
using Talrovel.Common;

namespace Talrovel.Core.KTS.Report.UI.Services
{
  public class KtsPrintService : INotifyPropertyChanged
  {
    /// <summary>
    /// Raised once with a preparation message when report data generation starts, and again for
    /// each event forwarded from the internal progress manager.
    /// </summary>
    public event EventHandler<ProgressEvent> Progress;


    private readonly IPrintServiceUI _printService;
    /// <summary>
    /// Set once at construction, so every report model created by this instance describes the same
    /// calculation result.
    /// </summary>
    private readonly BerechnungsErgebnis _selectedBerechnungsErgebnis;
    /// <summary>
    /// Holds the most recently generated calculation report model and is replaced on each
    /// CreateReportModel call.
    /// </summary>
    private KtsReportDataModel _ktsReportModel;
    private readonly TryGetRalmeriaArticleUrl _tryGetRalmeriaArticleUrl;
    private readonly IProductFactory _productFactory;
    private readonly IMaterialRepository _materialRepository;

    public KtsPrintService(
      IPrintServiceUI printService,
      BerechnungsErgebnis selectedBerechnungsErgebnis,
      TryGetRalmeriaArticleUrl tryGetRalmeriaArticleUrl,
      IProductFactory productFactory,
      IMaterialRepository materialRepository
    )
    {
      _printService = printService;
      _selectedBerechnungsErgebnis = selectedBerechnungsErgebnis;
      _tryGetRalmeriaArticleUrl = tryGetRalmeriaArticleUrl;
      _productFactory = productFactory;
      _materialRepository = materialRepository;
    }

    public static IPrintServiceUI CreatePrintService(
      string applicationConfigDirectory,
      string userConfigDirectory,
      string defaultOptionsDirectory,
      string tempDirectory,
      string privateDocumentsDirectory,
      Func<SeitenLayoutOptionen> seitenLayoutOptionenFactory,
      IVariableEnvironmentProvider variableEnvironmentProvider,
      IProgressVisualizer progressVisualizer,
      IUserDataRepository userDataRepository
    )
    {
      // Maps the options editor view model to KtsReportOptionsEditorControl before the print
      // service is created, so the options UI has a control to render with. The mapping runs again
      // on every call.
      TemplateSelector.MapTypeToControlUsingSelector<PrintOptionsTemplateSelector, KtsReportOptionsEditorControl>(typeof(KtsReportOptionsEditorViewModel));

      // Both lambdas are deferred. Each time the print service asks, it gets a fresh page layout
      // wrapped in ReportSeitenLayoutOptionen and a newly built options editor view model.
      return PrintServiceUiFactory.CreatePrintService(
        tempDirectory,
        privateDocumentsDirectory,
        () => new ReportSeitenLayoutOptionen(seitenLayoutOptionenFactory()),
        variableEnvironmentProvider,
        progressVisualizer,
        () => CreateOptionsViewModel(applicationConfigDirectory, userConfigDirectory, defaultOptionsDirectory, userDataRepository)
      );
    }

    private static KtsReportOptionsEditorViewModel CreateOptionsViewModel(
      string applicationConfigDirectory,
      string userConfigDirectory,
      string defaultOptionsDirectory,
      IUserDataRepository userDataRepository
    )
    {
      // The preset picker and the editor view model share this one repository instance, so both
      // work on the same preset store.
      var repository = new KtsReportOptionsRepository(applicationConfigDirectory, userConfigDirectory);
      return
        new KtsReportOptionsEditorViewModel(
          new PresetPickerViewModel<KtsReportOptions>(
            applicationConfigDirectory,
            userConfigDirectory,
            defaultOptionsDirectory,
            repository,
            InputBoxFassade.Create()
          ),
          userDataRepository,
          repository
        );
    }

    /// <summary>
    /// Builds default report options and a freshly generated calculation report, then links them.
    /// The cover model is placed first and the calculation report last, an order that
    /// CreatePreviewControl relies on when it takes the last model.
    /// </summary>
    public ReportModel CreateReportModel(GetProjectData getProjectData)
    {
      var ktsReportOptions = KtsReportOptions.CreateDefault();
      _ktsReportModel = CreateKtsReportModelIntern(getProjectData);

      ktsReportOptions.ReportModel = _ktsReportModel;

      // The cover model keeps a delegate and calls getProjectData whenever it needs data, whereas
      // the report generator receives project data fetched once when it is constructed.
      DeckblattReportModelKts deckblattReportModel = new DeckblattReportModelKts(() => getProjectData());
      return new MasterReportModel(ktsReportOptions, new ReportModel[] { deckblattReportModel, _ktsReportModel });
    }


    private KtsReportDataModel CreateKtsReportModelIntern(
      GetProjectData getProjectData
    )
    {
      Progress?.Invoke(this, new ProgressEvent(Properties.Resources.KtsPrintService_Progress_KTS_Ergebnisausgabe_vorbereiten));
      var ktsProgressManager = new ProgressManager();
      // Events raised by this manager are forwarded unchanged to subscribers of Progress.
      ktsProgressManager.Progress += ktsProgressManager_Progress;

      var reportGenerator = new KtsReportGenerator(
        _selectedBerechnungsErgebnis,
         getProjectData(),
         _tryGetRalmeriaArticleUrl,
         (Datanormlink) =>
         {
           // Converts the link to an article link and asks the material repository for its image.
           // A missing image returns null instead of attempting a conversion.
           var bitmap = _materialRepository.TryGetBitmap(Datanormlink.ToArticleLink());
           if (bitmap == null)
           {
             return null;
           }

           return AnyBitmap.FromBitmap(bitmap);
         },
         _productFactory
       );

      _ktsReportModel = reportGenerator.CreateReportDataModel();
      return _ktsReportModel;
    }

    public IDisposable CreatePreviewControl(
      ReportModel masterReportModel,
      EditProjectDataHandler editProjectData,
      EditApplicationDataHandler editApplicationData
    )
    {
      //DEBUG-functionality: create the default reportlayouts on ALT+CTRL+Shift of report-preview
      if (Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift))
      {
        if (Keyboard.IsKeyDown(Key.LeftAlt) && Keyboard.IsKeyDown(Key.LeftCtrl))
        {
          // The cast requires a MasterReportModel, such as the one from CreateReportModel, and
          // throws InvalidCastException for any other type. Last() then selects the calculation
          // report rather than the cover.
          var masterReport = (MasterReportModel)masterReportModel;
          _printService.VerwalteReportLayouts(masterReport.ReportModels.Last());
        }
      }

      // The preview is created whether or not the key combination was held, after the layout
      // management call when it was.
      return _printService.CreatePrintPreviewControl(masterReportModel, editProjectData, editApplicationData);
    }

    /// <summary>
    /// Re-raises the progress manager's event with this service as sender and the event data
    /// unchanged.
    /// </summary>
    private void ktsProgressManager_Progress(object sender, ProgressEvent e)
    {
      Progress?.Invoke(this, e);
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  }

  /// <summary>
  /// Query which describes the way <see cref="ProjektDeckblatt"/>-data is constructed.
  /// </summary>
  /// <returns><see cref="ProjektDeckblatt"/> with the project related data.</returns>
  public delegate ProjektDeckblatt GetProjectData();
}
