/*
 * Receives property-set notifications with a flag for refreshing all property grids, and exposes
 * the BasisPropertyEditorViewModel instances.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common
{
  public interface IPropertyGridRefreshController
  {
    void OnSetProperty(string propertyName, bool refreshAllPropertyGrids);
    IEnumerable<BasisPropertyEditorViewModel> ViewModels { get; }
  }
}
