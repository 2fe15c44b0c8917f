/*
 * Declares the property-grid editor for FallrohrStütze with no members of its own: its attributes
 * supply the display texts, order and icon, and all editing comes from
 * BauteilMitDatanormInfosPropertyEditorViewModel.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Rohrkomponenten;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Material.Icons;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    [Display(ResourceType = typeof(Resources), Name = "Displayname_FallrohrStütze", Description = "Description_FallrohrStütze", Order = (int)FallrohrStützeBauteil.DisplayOrder)]
    [MaterialIconsKind(MaterialIconsKind.DnsOutline, 12, -4)]
    internal class FallrohrStützeEditorViewModel : BauteilMitDatanormInfosPropertyEditorViewModel
    {

    }
}
