/*
 * Declares the property-grid editor for KondensatAblauf with no members of its own: its attributes
 * supply the icon, display texts and order, and editing comes from
 * BauteilMitEditierbaremProduktPropertyEditorViewModel.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Material.Icons;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    [MaterialIconsKind(MaterialIconsKind.FormatLetterCase, 1)]
    [Display(ResourceType = typeof(Resources), Name = "Name_KondensatAblauf", Description = "Description_KondensatAblauf",
        Order = (int)KondensatAblauf.DisplayOrder)]
    public class KondensatAblaufEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
    }
}
