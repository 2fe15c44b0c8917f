/*
 * Adds a read-only display of the valve's setting value (Einstellwert), read straight from
 * RegulierVentilMerkmale, to the inherited control-valve property grid view model.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class StatischesRegulierVentilEditorViewModel : RegulierVentilEditorViewModel
    {
        [Display(Name = nameof(Resources.StatischesRegulierVentilEditorViewModel_Einstellwert_Einstellwert),
                 GroupName = nameof(Resources.RegulierVentilEditorViewModel_GroupName_Regulierventildaten),
                 ResourceType = typeof(Resources))]
        [ReadOnly(true)]
        public string Einstellwert => RegulierVentilMerkmale.Einstellwert;
    }
}
