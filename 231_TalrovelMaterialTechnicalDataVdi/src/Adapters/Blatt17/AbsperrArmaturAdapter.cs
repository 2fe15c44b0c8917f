/*
 * Gives a shut-off valve product its own adapter type on top of ArmaturAdapter, and the
 * constructor passes all three inputs unchanged to the base.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDIErweiterungen.Model.Blatt17;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17;

/// <summary>
/// Every interface listed here is already implemented by ArmaturAdapter, so this class adds no
/// members.
/// </summary>
public class AbsperrArmaturAdapter : ArmaturAdapter, IArmaturMitNennweitenAbhängigenDruckverlust, IArmatur, IProduktMitMaximalerBetriebsTemperatur, IProdukt, IProduktMitMaximalemBetriebsDruck, Talrovel.Material.TechnicalData.TrinkwasserArmaturen.IArmaturMitNennweite, IBerechneDruckverlustAble, INennweitenAbhängigerDruckverlust, Talrovel.Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen, IProduktMitAnschlüssen
{
	public AbsperrArmaturAdapter(DatanormLink datanormLink, VentilGrunddaten bauteildaten, Blatt17ErweiterungsDaten blatt17ErweiterungsDaten)
		: base(datanormLink, bauteildaten, blatt17ErweiterungsDaten)
	{
	}
}
