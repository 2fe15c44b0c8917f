/*
 * Extends the heat generator editor for a generator with a built-in pump by adding two read-only
 * pump results taken from the model's Pumpe.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    internal class WärmeErzeugerMitPumpeEditorViewModel : WärmeErzeugerEditorViewModel
    {
        /// <summary>
        /// Casts Model on each access, so the editor must be bound to a WärmeErzeugerMitPumpe or
        /// this throws InvalidCastException.
        /// </summary>
        WärmeErzeugerMitPumpe WärmeErzeugerMitPumpe => (WärmeErzeugerMitPumpe)Model;

        [Display(Name = "Pumpendruckdifferenz (hPa)", GroupName = "Pumpendaten", Order = 100)]
        [IstErgebnisProperty]
        public DruckVerlust? PumpenDruckdifferenz => WärmeErzeugerMitPumpe.Pumpe.PumpenDruckdifferenz;

        /// <summary>
        /// Both pump values are read on each access and have no setter, so the grid shows them only
        /// as results.
        /// </summary>
        [Display(Name = "Pumpenvolumenstrom (l/h)", GroupName = "Pumpendaten", Order = 101)]
        [IstErgebnisProperty]
        public Volumenstrom? VolumenstromInLtrProH => WärmeErzeugerMitPumpe.Pumpe.Volumenstrom;
    }
}
