/*
 * Declares the property-grid editor for Lüftungsendpunkt with no members of its own: its
 * attributes supply the icon, display texts and order, and editing comes from
 * BauteilMitBauteilIdPropertyEditorViewModel.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Dachdurchfuehrung;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Material.Icons;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    [MaterialIconsKind(MaterialIconsKind.ToiletPaperEnd)]
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.Displayname_Lüftungsendpunkt), Description = nameof(Resources.Description_Lüftungsendpunkt),
        Order = (int)Lüftungsendpunkt.DisplayOrder)]
    internal class LüftungsendpunktEditorViewModel : BauteilMitBauteilIdPropertyEditorViewModel
    {
    }
}
