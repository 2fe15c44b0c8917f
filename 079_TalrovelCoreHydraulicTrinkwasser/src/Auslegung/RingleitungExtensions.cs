/*
 * Looks up the one component in a ring main's through-section that starts the ring, and reports
 * whether that component lets the through-section be sized independently of the ring.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
	internal static class RingleitungExtensions
	{
		public static IRingleitungBeginnendesBauteil GetRingleitungsBauteil(this Contracts.Teilstrecken.Ringleitung ringleitung)
		{
			// Single throws unless exactly one such component exists in the through-section.
			return ringleitung.DurchgangsTeilstrecke.Bauteile.OfType<IRingleitungBeginnendesBauteil>().Single();
		}

		public static bool IstDurchgangsTeilstreckeUnabhängigVonRingDimensionierbar(this Contracts.Teilstrecken.Ringleitung ringleitung)
		{
			return ringleitung.GetRingleitungsBauteil() is IIstDurchgangUnabhängigVonRingDimensionierbar;
		}
	}
}
