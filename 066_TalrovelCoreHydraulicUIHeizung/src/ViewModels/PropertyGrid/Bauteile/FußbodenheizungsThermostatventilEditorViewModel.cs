/*
 * Builds a read-only property-grid view of a thermostatic valve in an underfloor-heating circuit.
 * OnSetModel finds the segment that holds the model's valve and stores the flow rate from that
 * segment's heating design case. DruckVerlust computes the valve's pressure loss from that stored
 * flow rate. KvWertIst shows the valve's KvSollWert.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile;

public class FußbodenheizungsThermostatventilEditorViewModel : BauteilMitBauteilIdPropertyEditorViewModel
{
	/// <summary>
	/// Captured only in OnSetModel and not refreshed afterwards. It is null when no segment holding
	/// the valve is found.
	/// </summary>
	protected Volumenstrom? VolumenstromVonVentilTeilstrecke;

	public new FußbodenheizungsThermostatventil Model => (FußbodenheizungsThermostatventil)base.Model;

	[IstErgebnisProperty]
	[ReadOnly(true)]
	[Display(Name = "FußbodenheizungsThermostatventilEditorViewModel_DruckVerlust", Order = 100, ResourceType = typeof(Resources), GroupName = "DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten")]
	public DruckVerlust? DruckVerlust =>
		VolumenstromVonVentilTeilstrecke.HasValue ? Model.Thermostatventil.BerechneDruckverlust(VolumenstromVonVentilTeilstrecke.Value, null) : ((DruckVerlust?)null);

	[ReadOnly(true)]
	[Display(Name = "VolumenstromReglerEditorViewModel_Kv_Soll", Order = 115, ResourceType = typeof(Resources), GroupName = "DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten")]
	[IstErgebnisProperty]
	public KvWert? KvWertIst => Model.Thermostatventil.KvSollWert;

	protected override void OnSetModel()
	{
		base.OnSetModel();
		Teilstrecke teilstrecke = TryGetTeilstreckeVonBauteil(Model.Thermostatventil);
		// The null-conditional operator stops at a missing segment, leaving the flow rate null.
		VolumenstromVonVentilTeilstrecke = teilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom;
	}
}
