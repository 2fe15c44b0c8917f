/*
 * Transfer station editor for a station that feeds a downstream heating network. It narrows Model
 * to that interface and adds the station's heating power as a read-only result in the heating
 * connection group, on top of everything it inherits.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
    public class WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetzEditorViewModel :
        WohnungsÜbergabeStationHeizungEditorViewModelMitVorrangschaltung
    {
        /// <summary>
        /// new hides the base Model, and the cast throws if the model lacks the downstream-network
        /// interface.
        /// </summary>
        public new IWohnungsÜbergabeStationHeizungMitNachfolgendemNetz Model =>
            (IWohnungsÜbergabeStationHeizungMitNachfolgendemNetz)base.Model;

        [Display(Name = nameof(Resources.WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetzEditorViewModel_Heizleistung),
            ResourceType = typeof(Resources), GroupName = nameof(Resources.ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_GroupName_Heizungsanbindung),
            Order = 110)]
        [IstErgebnisProperty]
        public Leistung? HeizLeistungInWatt =>
            Model.HeizLeistung;

    }
}
