/*
 * Classifies a ring by the components in its passthrough section alone.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
	public static class RingleitungExtensions
	{
		/// <summary>
		/// A ring can satisfy both tests; the caller then treats it as a flow-divider ring.
		/// </summary>
		public static bool IstRingMitStrömungsteiler(this Ringleitung ringleitung) 
			=> ringleitung.DurchgangsTeilstrecke.Bauteile.OfType<Strömungsteiler>().Any();

		public static bool IstRingMitRingTstück(this Ringleitung ringleitung) 
			=> ringleitung.DurchgangsTeilstrecke.Bauteile.OfType<RingTstück>().Any();
	}
}
