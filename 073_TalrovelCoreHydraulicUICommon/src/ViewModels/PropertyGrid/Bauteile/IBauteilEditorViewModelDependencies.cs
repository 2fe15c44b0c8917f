/*
 * Extends the common editor dependencies with OnUpdateTeilstreckenModell, a callback that takes no
 * parameters.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
  public interface IBauteilEditorViewModelDependencies : IEditorViewModelDependencies
  {
    void OnUpdateTeilstreckenModell();
  }
}
