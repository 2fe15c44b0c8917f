/*
 * Property-grid editor with no members of its own, so everything it shows and edits comes from
 * BauteilMitDatanormInfosPropertyEditorViewModel.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
  public class BottomTurnBackFlipEditorViewModel : BauteilMitDatanormInfosPropertyEditorViewModel
  {
    public BottomTurnBackFlipEditorViewModel() : base()
    {
    }
  }
}
