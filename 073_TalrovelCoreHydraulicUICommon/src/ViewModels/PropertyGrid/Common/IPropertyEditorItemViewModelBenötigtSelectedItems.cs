/*
 * Lets a property editor item view model be handed an array of selected items that is typed only
 * as object.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Teilstrecken;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common
{
  public interface IPropertyEditorItemViewModelBenötigtSelectedItems
  {
    void StoreSelectedPropertyEditorItems(object[] selectedItems);
  }
}
