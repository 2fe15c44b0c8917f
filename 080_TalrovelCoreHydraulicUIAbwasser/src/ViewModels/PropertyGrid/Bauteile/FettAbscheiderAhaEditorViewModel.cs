using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider;
using Material.Icons;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    //UM-9
    [MaterialIconsKind(MaterialIconsKind.Sink)]
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.Displayname_FettabscheiderAha),
        Order = (int)FettabscheiderAhaBauteil.DisplayOrder, Description = nameof(Resources.Description_FettabscheiderAha))]
    internal class FettAbscheiderAhaEditorViewModel : FettAbscheiderEditorViewModel
    {
    }
}
