using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.UI.Common.Properties;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// ViewModel für die Pumpen.
    /// </summary>
    public class PumpeEditorViewModel : BauteilMitEditierbaremProduktPropertyEditorViewModel
    {
        /// <summary>
        /// Pumpendruckdifferenz (Pa)
        /// </summary>
        [Display(Name = nameof(Resources.PumpeEditorViewModel_PumpenDruckdifferenz_Pumpendruckdifferenz), ResourceType = typeof(Resources), GroupName = "PumpeEditorViewModel_GroupName_Pumpendaten")]
        [IstErgebnisProperty]
        public DruckVerlust? PumpenDruckdifferenz { get { return ((Pumpe) Model).PumpenDruckdifferenz; } }

        /// <summary>
        /// Volumenstrom (l/h)
        /// </summary>
        [Display(Name = nameof(Resources.PumpeEditorViewModel_VolumenstromInLtrProH_Volumenstrom), ResourceType = typeof(Resources), GroupName = "PumpeEditorViewModel_GroupName_Pumpendaten")]
        [IstErgebnisProperty]
        public Volumenstrom? VolumenstromInLtrProH { get { return ((Pumpe) Model).Volumenstrom; } }
    }
}
