using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Talrovel.Api.Upw;
using Talrovel.Api.Upw.Ui.CadView;
using Talrovel.Core.BauteilLibrary.Repositories;
using Talrovel.Core.CadCtrl;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl;
using Talrovel.Core.Upw.CadApi;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
  /// <summary>
  /// The CAD preview of the flow path selection dialog: a CAD view of the document on the given planes, in which the
  /// components of the chosen flow paths are highlighted.
  /// </summary>
  public class FließwegCadSelectionController : IFließwegCadSelectionController
  {
    private readonly UpwDocument _upwDocument;
    private readonly UpwCadView _cadView;

    public FließwegCadSelectionController(UpwDocument upwDocument, IEnumerable<PlaneInfo> planeInfos)
    {
      _upwDocument = upwDocument;
      var planes = planeInfos?.ToList() ?? new List<PlaneInfo>();
      _cadView = new UpwCadView { AllowCadSelection = false, AvailablePlaneInfos = planes, SelectedPlaneInfo = planes.FirstOrDefault() };
      var symbolDefinitionService = new UpwSymbolDefinitionService(ComponentRepository.DefaultInstance);
      _cadView.CreateSymbolDefinition += (s, definition) => symbolDefinitionService.DefineBlock(definition);
    }

    public UserControl CadControl => _cadView;

    public void OpenDrawing()
    {
      _cadView.Document = _upwDocument;
    }

    public void ZoomExtents()
    {
      _cadView.ZoomExtents();
    }

    /// <summary>
    /// Replaces the highlight: the components of the given flow paths that have a CAD handle.
    /// </summary>
    public void ShowFließwege(IEnumerable<ITeilstreckenFolge> fließwege)
    {
      var color = System.Drawing.Color.Red.ToArgb();
      _cadView.SelectedHandles = (fließwege ?? Enumerable.Empty<ITeilstreckenFolge>())
        .SelectMany(f => f.TeilstreckenInFließrichtung)
        .SelectMany(t => t.Bauteile)
        .Select(b => b.ObjectId)
        .Where(h => !string.IsNullOrEmpty(h))
        .Distinct()
        .ToDictionary(h => h, h => color);
    }

    /// <summary>
    /// The view lets go of the document when the dialog closes.
    /// </summary>
    public void Dispose()
    {
      _cadView.Document = null;
    }
  }
}
