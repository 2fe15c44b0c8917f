/*
 * Sums pressure figures over the path's sections, each section read through
 * GetBetriebsFallFürDruckVerlustBerechnung, so both totals follow whichever operating case that
 * method returns.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
	/// <summary>
	/// The pressure figures of a collecting flushing path: every section is taken in its design case,
	/// as on the circulation return path.
	/// </summary>
	public partial class SammelSpülFließweg
	{
		public override ITeilstreckenDatenDesBetriebsFalls GetBetriebsFallFürDruckVerlustBerechnung(Teilstrecke teilstrecke)
		{
			return teilstrecke.AuslegungsFall;
		}

		public override Druck GetDruckverlustOhneRohreUndZetaWerte()
		{
			return Druck.Zero + Teilstrecken.Select(teilstrecke =>
			{
				var daten = GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke).GetTrinkwasserDaten();
				// A section without a volume flow has its apparatus loss evaluated at zero flow.
				return daten.GetApparateDruckverlust(daten.Volumenstrom ?? Volumenstrom.Zero);
			}).Sum();
		}

		public override Druck GetÜberschüssigenDruck()
		{
			var druckverluste = DruckVerlust.Zero;
			foreach (var teilstrecke in Teilstrecken)
			{
				druckverluste += GetBetriebsFallFürDruckVerlustBerechnung(teilstrecke).GetTrinkwasserDaten().RohrDimensionierungsDruckverluste;
			}
			// The result turns negative when the summed pipe dimensioning losses exceed the
			// available friction pressure difference, e.g. 300 hPa available minus 350 hPa of
			// losses gives −50 hPa.
			return VerfügbareRohrreibungsDruckdifferenz - druckverluste;
		}
	}
}
