/*
 * Adapts EntwässerungsObjektEditorViewModel for FettVerbraucher by changing the attributes of two
 * inherited properties. AnschlusswertCurrentValue gets its own label and group at order 20 but
 * keeps the base behavior. The Abflusskennzahl picker is hidden from the grid.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Material.Icons;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
    [MaterialIconsKind(MaterialIconsKind.FoodForkDrink, 0, -3)]
    [Display(ResourceType = typeof(Resources), Name = "Name_FettVerbraucher", GroupName = "Group_AbwassertechnischeBauteile",
        Description = "Description_FettVerbraucher", Order = 1)]
    internal class FettVerbraucherEditorViewModel : EntwässerungsObjektEditorViewModel
    {
        /// <inheritdoc />
        [Display(Name = nameof(Resources.FettVerbraucherEditorViewModel_Anschlusswert_qi), ResourceType = typeof(Resources),
            GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten), Order = 20)]
        public override Volumenstrom? AnschlusswertCurrentValue
        {
            // Both accessors delegate to the base, so only the Display metadata differs from the
            // inherited property.
            get => base.AnschlusswertCurrentValue;
            set => base.AnschlusswertCurrentValue = value;
        }

        /// <inheritdoc />
        [Display(Name = "")] 
        [ReadOnly(true)]
        [Browsable(false)]
        public override RepositoryRecordPickerViewModel<GleichzeitigkeitOptionen> Abflusskennzahl { get; set; }
    }
}
