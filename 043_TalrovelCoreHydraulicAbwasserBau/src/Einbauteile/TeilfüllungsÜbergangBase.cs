/*
 * Base for a single-connection fitting treated as a local resistance with a fixed zeta value of
 * 1.5, whatever the flow direction. BerechneDruckverlust obtains that zeta, the fluid density at
 * the given temperature and the flow velocity through the inner cross-section. It then passes all
 * three to HydraulicCalculator to get the pressure loss.
 */
using System;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
	/// <summary>
	/// Dieses Bauteil dient der besseren Modellierung der Nennweitenänderung im Übergang in einen liegenden Rohrleitungsabschnitt bei Teilfüllung.
	/// </summary>
	[Serializable]
	public abstract class TeilfüllungsÜbergangBase: BauteilMitEinemAnschluss, IEinzelWiderstandMitZetaWert
	{
		public static readonly ZetaWert ZetaWertLautNormDin1986_100 = new ZetaWert(1.5D);

		protected TeilfüllungsÜbergangBase()
		{
			Anschlüsse = new AnschlussCollection(new AbwasserAnschluss(Anschlusstyp.Auslassventil));
			// Names the only connection, which the line above creates as an outlet-valve type.
			Anschluss1.Name = "Neutraler Anschluss";
		}

		public DruckVerlust BerechneDruckverlust(IFluid fluid, Volumenstrom auslegungsVolumenstrom,
			Temperatur temperatur, Durchmesser innenDurchMesser, Fließrichtung teilstreckenFließrichtung)
		{
			ZetaWert zetaWert = GetZetaWert(teilstreckenFließrichtung);
			if (zetaWert == ZetaWert.Zero)
				return DruckVerlust.Zero;
			Dichte dichtefluid = fluid.GetDichte(temperatur);
			StrömungsGeschwindigkeit strömungsGeschwindigkeit =
				auslegungsVolumenstrom.GetStrömungsGeschwindigkeit(innenDurchMesser.Querschnitt);
			return HydraulicCalculator.BerechneDruckverlust(zetaWert, strömungsGeschwindigkeit, dichtefluid);
		}

		public ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung)
		{
			return ZetaWertLautNormDin1986_100;
		}
	}
}
