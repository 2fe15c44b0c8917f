/*
 * Creates flow path CAD selection controllers over a UPW document and plane infos given once at
 * construction. Each Create call builds a new controller over those same two values and hands back
 * its CAD control through the out parameter.
 */
using System.Collections.Generic;
using Talrovel.Api.Upw;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl;
using Talrovel.Core.CadCtrl;
using System.Windows.Controls;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
  public class FließwegCadSelectionControllerFactory : IFließwegCadSelectionControllerFactory
  {
    #region Fields

    #region _upwDocument

    private readonly UpwDocument _upwDocument;

    #endregion _upwDocument

    #region _planeInfos

    private readonly IEnumerable<PlaneInfo> _planeInfos;

    #endregion _planeInfos

    #endregion Fields

    #region Constructors

    public FließwegCadSelectionControllerFactory(UpwDocument upwDocument, IEnumerable<PlaneInfo> planeInfos)
    {
      _upwDocument = upwDocument;
      _planeInfos = planeInfos;
    }

    #endregion Constructors

    public IFließwegCadSelectionController Create(out System.Windows.Controls.UserControl cadSelectionControl)
    {
      FließwegCadSelectionController controller = new FließwegCadSelectionController(_upwDocument, _planeInfos);
      // The caller hosts this control, and the returned controller drives it.
      cadSelectionControl = controller.CadControl;

      return controller;
    }
  }
}
