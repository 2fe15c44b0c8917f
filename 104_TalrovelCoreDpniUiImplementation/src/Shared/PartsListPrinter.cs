/*
 * Shows a print preview of parts lists. PrintMaterialAsync builds a print service and a
 * MaterialPrintService from the stored directories and repositories, lets it create the preview
 * dialog while a progress indicator is shown, then shows that dialog modally.
 * StartingAsyncOperation and FinishedAsyncOperation bracket only the dialog creation. A user
 * cancel during creation ends the call with false.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using Talrovel.Common.DomainTypes;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Partslist.Report.Ui;
using Talrovel.Core.Partslist.UI.Model;
using Talrovel.Core.Printing;
using Talrovel.Core.Printing.Dialogs;
using Talrovel.Core.ProjectAndApplicationData.ApplicationData;
using Talrovel.Core.ProjectAndApplicationData.UI.ViewModels.ApplicationData;
using Talrovel.Printing.UI;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
  public class PartsListPrinter
  {
    private readonly IMaterialRepository _materialRepository;
    private readonly IManufacturerRepository _manufacturerRepository;
    private readonly string _applicationConfigDirectory;
    private readonly string _userConfigDirectory;
    private readonly string _defaultOptionsDirectory;
    private readonly string _programDataPath;
    private readonly string _tempDirectory;
    private readonly string _privateDocumentsDirectory;
    private readonly string _applicationVersion;
    private readonly IUserDataRepository _userDataRepository;

    public event EventHandler StartingAsyncOperation;
    public event EventHandler FinishedAsyncOperation;

    #region Constructors

    /// <summary>
    /// Only stores the values; the paths and the version are first used when CreatePrintService
    /// runs in PrintMaterialAsync.
    /// </summary>
    public PartsListPrinter(IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, string applicationConfigDirectory, string userConfigDirectory, string defaultOptionsDirectory, string programDataPath, string tempDirectory, string privateDocumentsDirectory, string applicationVersion, IUserDataRepository userDataRepository)
    {
      _materialRepository = materialRepository;
      _manufacturerRepository = manufacturerRepository;
      _applicationConfigDirectory = applicationConfigDirectory;
      _userConfigDirectory = userConfigDirectory;
      _defaultOptionsDirectory = defaultOptionsDirectory;
      _programDataPath = programDataPath;
      _tempDirectory = tempDirectory;
      _privateDocumentsDirectory = privateDocumentsDirectory;
      _applicationVersion = applicationVersion;
      _userDataRepository = userDataRepository;
    }

    #endregion Constructors

    #region Public methods

    /// <summary>
    /// Returns true after ShowDialog has returned, false if creation was cancelled by the user;
    /// other exceptions from creation propagate after FinishedAsyncOperation is raised.
    /// </summary>
    public async Task<bool> PrintMaterialAsync(DpniUiBase dpniUiBase, string projectPath, string activeDocumentName, Stückliste[] stücklisten, IExternesPreisRepository externesPreisRepository, ICurrencySymbolRepository currencySymbolRepository,
      Stückliste manuelleStückliste,
      Func<ProjektDeckblatt> getProjektDeckblatt, Func<MaterialOptions> getMaterialOptions, Func<SeitenLayoutOptionen> getSeitenLayoutOptionen, Func<bool> editProjectData, Func<string, bool> editApplicationData, Func<string, IEnumerable<string>> getStücklistenSourceDocuments, string documentFileName, IntPtr ownerWindowHandle, Action<PrintFileExportedEventArgs> onPrintFileExported)
    {
      // Stays null when CreateDialog is cancelled, which the check after the try turns into false.
      PrintPreviewDialog dialog = null;

      // The indicator is disposed only after the preview closes, since ShowDialog runs inside this
      // using block.
      using (ExceptionalProgressIndicator progressIndicator = new ExceptionalProgressIndicator())
      {
        IPrintServiceUI printService = MaterialPrintService.CreatePrintService(_applicationConfigDirectory, _userConfigDirectory, _defaultOptionsDirectory, _tempDirectory, _privateDocumentsDirectory, getSeitenLayoutOptionen, new VariableEnvironmentProvider(getProjektDeckblatt, _applicationVersion, documentFileName, null), progressIndicator, _userDataRepository);
        printService.PrintFileExported += (s, a) =>
        {
          // Called without a null check, so onPrintFileExported must be set whenever an export can
          // happen.
          onPrintFileExported(a);
        };

        MaterialPrintService materialPrintService = new MaterialPrintService(printService, _materialRepository, _manufacturerRepository);
        // The indicator's handler throws OperationCanceledByUserException when the user cancels,
        // which ends CreateDialog and lands in the catch below.
        materialPrintService.Progress += progressIndicator.ProgressEventHandler;

        try
        {
          StartingAsyncOperation?.Invoke(this, EventArgs.Empty);
          // Disposing the returned value closes the progress display, so it is shown only while
          // the dialog is created.
          using (progressIndicator.Show(Core.Dpni.Ui.Implementation.Properties.Resources.Progress_Titel_Massenauszug_anzeigen))
          {
            dialog = await materialPrintService.CreateDialog(_programDataPath, projectPath, activeDocumentName, () => getProjektDeckblatt(), () => getMaterialOptions(), () => editProjectData(), (s) => editApplicationData(s), getStücklistenSourceDocuments, stücklisten, externesPreisRepository, manuelleStückliste, currencySymbolRepository);
            dialog.IsVisibleChanged += (sender, args) =>
            {
              // The indicator was created with the main window as owner; from here on, progress
              // shown by the print service sits over the preview instead.
              progressIndicator.SetOwner(dialog);
            };
          }
        }
        catch (OperationCanceledByUserException)
        {
          //Abbruch
        }
        finally
        {
          FinishedAsyncOperation?.Invoke(this, EventArgs.Empty);
        }

        if (dialog == null)
          return false;

        // A zero handle means no owner; otherwise the native window becomes owner of the WPF
        // dialog.
        if (ownerWindowHandle != default(IntPtr))
        {
          WindowInteropHelper windowInteropHelper = new WindowInteropHelper(dialog);
          windowInteropHelper.Owner = ownerWindowHandle;
        }

        // Blocks until the user closes the preview; the result of ShowDialog is not used.
        dialog.ShowDialog();
        return true;
      }
    }

    #endregion Public methods
  }
}
