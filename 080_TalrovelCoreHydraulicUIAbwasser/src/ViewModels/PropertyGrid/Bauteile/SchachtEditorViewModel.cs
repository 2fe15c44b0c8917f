/*
 * Declares a property editor view model that inherits everything from its base editor.
 */
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
  internal class SchachtEditorViewModel : BauteilMitBauteilIdPropertyEditorViewModel
  {
  }
}
