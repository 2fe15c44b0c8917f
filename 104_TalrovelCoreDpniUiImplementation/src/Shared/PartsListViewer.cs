using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Interop;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Ui.CadView;
using Talrovel.Api.Upw.Ui.Contracts;
using Talrovel.Common.Partslist.Model;
using Talrovel.Common.UiServices;
using Talrovel.Core.CadCtrl;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Material.Model;
using Talrovel.Core.Material.Repositories;
using Talrovel.Core.Partslist.UI.Services;
using Talrovel.Core.Partslist.UI.Views;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
  /// <summary>
  /// Opens the parts-list editor of a calculation document as PartsListPrinter opens its print
  /// preview: the editor dialog with the trade's network drawn below the list, the handles of
  /// the selected pieces highlighted there and the drawing's selection filtering the list.
  /// </summary>
  public class PartsListViewer
  {
    private readonly List<PlaneInfo> _planeInfos;
    private readonly IMaterialRepository _materialRepository;
    private readonly IManufacturerRepository _manufacturerRepository;
    private readonly string _productDataPath;

    public event EventHandler StartingAsyncOperation;
    public event EventHandler FinishedAsyncOperation;
    public event EventHandler<IUpwSymbolDefinition> CreateSymbolDefinition;

    public PartsListViewer(IReadOnlyDictionary<Trade, UpwDocument> upwDocuments, List<PlaneInfo> planeInfos, IMaterialRepository materialRepository, IManufacturerRepository manufacturerRepository, string productDataPath)
    {
      _planeInfos = planeInfos;
      _materialRepository = materialRepository;
      _manufacturerRepository = manufacturerRepository;
      _productDataPath = productDataPath;
    }

    /// <summary>
    /// Returns false when building the editor was cancelled. When the editor was closed by its print
    /// command, returns what printMaterial returns; else true.
    /// </summary>
    public async Task<bool> ShowMaterialEditorAsync(IDpniUi dpniUi, string projectPath, string activeDocumentFileName, Stückliste[] stücklisten, IExternesPreisRepository externesPreisRepository, Stückliste manuelleStückliste, IntPtr ownerWindowHandle, Func<Task<bool>> printMaterial)
    {
      MaterialEditorDialog dialog = null;

      using (ExceptionalProgressIndicator progressIndicator = new ExceptionalProgressIndicator())
      {
        var service = new MaterialEditorService(_materialRepository, _manufacturerRepository, new DefaultProductInformationSourceRepository());
        service.Progress += progressIndicator.ProgressEventHandler;
        var currencySymbolRepository = ((DpniCalculationBase)dpniUi.Dpni).DpniProductData.CurrencySymbolRepository;

        try
        {
          StartingAsyncOperation?.Invoke(this, EventArgs.Empty);
          using (progressIndicator.Show(Core.Dpni.Ui.Implementation.Properties.Resources.Progress_Titel_Massenauszug_anzeigen))
          {
            dialog = await service.CreateDialog(_productDataPath, projectPath, activeDocumentFileName, stücklisten, externesPreisRepository, manuelleStückliste, currencySymbolRepository);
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

        dialog.SetProgressVisualizer(progressIndicator);
        ShowNetwork(dialog, dpniUi.Dpni.Network);

        if (ownerWindowHandle != default(IntPtr))
        {
          new WindowInteropHelper(dialog).Owner = ownerWindowHandle;
        }

        dialog.ShowDialog();
      }

      return dialog.InvokePrintMaterial ? await printMaterial() : true;
    }

    /// <summary>
    /// The drawing below the list shows the network of the trade asked for. (The networks of the other
    /// trades are handed in too, but a piece names its trade by the Gewerk id, which nothing here
    /// maps to a Trade.)
    /// </summary>
    private void ShowNetwork(MaterialEditorDialog dialog, UpwDocument network)
    {
      var editor = dialog.ProjektStücklisteEditorControl;
      var cadView = new UpwCadView { AvailablePlaneInfos = _planeInfos, SelectedPlaneInfo = _planeInfos.FirstOrDefault(), Document = network };
      cadView.CreateSymbolDefinition += (s, definition) => CreateSymbolDefinition?.Invoke(this, definition);
      cadView.SelectionChanged += (s, e) => editor.OnCadControlSelectionChanged(new CadControlSelectionChangedEventArgs(e.IsDeselection, e.SelectedHandles));
      editor.SelectedHandlesChanged += (s, e) => cadView.SelectedHandles = editor.HandlesSelectedInStücklisteControl
        .SelectMany(reference => reference.Handles).Distinct()
        .ToDictionary(handle => handle, handle => editor.StücklisteSelectionColor.ToArgb());
      editor.ZoomAll += (s, e) => cadView.ZoomExtents();
      dialog.ContentPresenter.Content = cadView;
    }
  }
}
