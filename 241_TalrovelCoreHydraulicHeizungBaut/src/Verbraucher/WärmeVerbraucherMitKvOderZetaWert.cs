/*
 * Concrete, registered Kv/Zeta heat consumer that fixes its media to heating supply and return
 * water; ThermischerVerbraucherMitKvOderZetaWert.Init reads VorlaufMedium during construction for
 * both supply-segment connections.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;

using Hydraulik = Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
	[System.Serializable]
	[Talrovel.Core.BauteilLibrary.Attributes.BauteilRegistration]
	[ComponentKind(componentTrade.HgkHeizung, componentKind.ComponentHeatingWaermeverbraucherkvoderzeta)]
	public class WärmeVerbraucherMitKvOderZetaWert : ThermischerVerbraucherMitKvOderZetaWert
	{
		public override Hydraulik.Medium VorlaufMedium
		{
			get { return Hydraulik.Medium.HeizwasserVorlauf; }
		}

		public override Hydraulik.Medium RücklaufMedium
		{
			get { return Hydraulik.Medium.HeizwasserRücklauf; }
		}
	}
}
