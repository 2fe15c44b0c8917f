/*
 * Adapts a valve's VDI 3805 sheet 17 base data and extension data, keyed by a Datanorm link, to
 * the material-data interfaces; the constructor only passes its inputs on to ArmaturAdapterBase.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDIErweiterungen.Model.Blatt17;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17;

/// <summary>
/// Declares both the nominal-size-dependent and the size-independent pressure-loss interfaces, but
/// declares none of their members itself, so every member is inherited.
/// </summary>
public class ArmaturAdapter : ArmaturAdapterBase, IApparat, IArmatur, IProduktMitMaximalerBetriebsTemperatur, IProdukt, IProduktMitMaximalemBetriebsDruck, Talrovel.Material.TechnicalData.TrinkwasserArmaturen.IArmaturMitNennweite, IBerechneDruckverlustAble, INennweitenUnabhängigerDruckverlust, Talrovel.Material.TechnicalData.RohreFormstücke.IBauteilMitZweiAnschlüssen, IProduktMitAnschlüssen, IArmaturMitNennweitenAbhängigenDruckverlust, INennweitenAbhängigerDruckverlust
{
	public ArmaturAdapter(DatanormLink datanormLink, VentilGrunddaten bauteildaten, Blatt17ErweiterungsDaten blatt17ErweiterungsDaten)
		: base(datanormLink, bauteildaten, blatt17ErweiterungsDaten)
	{
	}
}
