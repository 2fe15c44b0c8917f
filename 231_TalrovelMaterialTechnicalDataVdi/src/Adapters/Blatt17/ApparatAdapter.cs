/*
 * Gives an apparatus product its own adapter type on top of ArmaturAdapter, and the constructor
 * passes all three inputs unchanged to the base.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDIErweiterungen.Model.Blatt17;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17;

/// <summary>
/// ArmaturAdapter already implements all of the listed interfaces, so no members are added here.
/// </summary>
public class ApparatAdapter : ArmaturAdapter, IApparat, IArmatur, IProduktMitMaximalerBetriebsTemperatur, IProdukt, IProduktMitMaximalemBetriebsDruck, Talrovel.Material.TechnicalData.TrinkwasserArmaturen.IArmaturMitNennweite, IBerechneDruckverlustAble, INennweitenUnabhängigerDruckverlust, Talrovel.Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen, IProduktMitAnschlüssen
{
	public ApparatAdapter(DatanormLink datanormLink, VentilGrunddaten bauteildaten, Blatt17ErweiterungsDaten blatt17ErweiterungsDaten)
		: base(datanormLink, bauteildaten, blatt17ErweiterungsDaten)
	{
	}
}
