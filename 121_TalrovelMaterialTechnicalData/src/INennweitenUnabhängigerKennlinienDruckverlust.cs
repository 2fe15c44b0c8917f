/*
 * Joins the size-independent pressure-loss contract with pressure-loss calculation and operating
 * limits, and adds a curve giving pressure loss per flow rate.
 */
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Material.TechnicalData
{
	public interface INennweitenUnabhängigerKennlinienDruckverlust : INennweitenUnabhängigerDruckverlust, IBerechneDruckverlustAble, IArmaturBetriebsGrenzen
	{
		/// <summary>
		/// Druckverlust-Kennlinie
		/// </summary>
		DatenReihe<Volumenstrom, DruckVerlust> Kennlinie { get; }
	}
}
