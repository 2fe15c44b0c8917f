/*
 * Base for one segment of a distributor or switch, a two-connection piece whose pressure loss
 * comes from the parent product's Kv value. BerechneDruckverlust first uses
 * IstSegmentMitDruckverlust to decide whether the segment counts. It then caches the zeta value
 * that GetZetaWert returns, so it must run before GetZetaWert. Inhalt gives each segment an equal
 * share of the parent distributor's volume.
 */
using System;
using System.Linq;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Verteiler;

using BauteilMerkmale = Talrovel.Core.PipeNetwork.Model.Bauteile.BauteilMerkmale;

namespace Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile
{
	[Serializable]
	public abstract class VerteilerOderWeichenSegment : BauteilMitZweiAnschlüssen, IEinzelWiderstandMitZetaWert, IEinbauteilMitInhalt
	{
		private ZetaWert? _zetaWert;

		public VerteilerOderWeichenSegment(IBauteilMitVerteilerProdukt parent, AnschlussCollection anschlüsse)
		{
			Anschlüsse = anschlüsse;
			ParentBauteil = parent;
		}

		public IBauteilMitVerteilerProdukt ParentBauteil { get; }

		/// <summary>
		/// For the given flow direction, an external inlet counts only if its node carries return
		/// medium and an external outlet only if its node carries supply medium. A missing node
		/// fails the test, and internal connections always pass.
		/// </summary>
		public bool IstSegmentMitDruckverlust(Fließrichtung teilstreckenFließrichtung)
		{
			var eingangsAnschluss = this.GetEingangsAnschluss(teilstreckenFließrichtung);
			var ausgangsAnschluss = GetAnderenAnschluss(eingangsAnschluss);

			if (eingangsAnschluss.IstExternerAnschluss && eingangsAnschluss.Node?.Medium.IstRücklaufMedium() != true)
				return false;
			if (ausgangsAnschluss.IstExternerAnschluss && ausgangsAnschluss.Node?.Medium.IstVorlaufMedium() != true)
				return false;

			return true;
		}

		public virtual DruckVerlust BerechneDruckverlust(IFluid fluid, Volumenstrom auslegungsVolumenstrom, Temperatur temperatur, Durchmesser innenDurchMesser, Fließrichtung teilstreckenFließrichtung)
		{
			// Reset first, so a skipped or Kv-less calculation leaves zero rather than an earlier
			// result.
			_zetaWert = ZetaWert.Zero;

			if(!IstSegmentMitDruckverlust(teilstreckenFließrichtung))
				return DruckVerlust.Zero;

			var kvWert = ParentBauteil.KvWert;

			if(kvWert == null)
				return DruckVerlust.Zero;

			_zetaWert = HydraulicCalculator.BerechneZetaWert(kvWert.Value, innenDurchMesser);

			return HydraulicCalculator.BerechneDruckverlust(kvWert.Value, auslegungsVolumenstrom);
		}

		public ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung)
		{
			// Throws if BerechneDruckverlust never ran, since only that method assigns the field.
			return _zetaWert!.Value;
		}

		public virtual Volumen Inhalt
		{
			get
			{
				// Example: a distributor volume of 12 l over 4 sub-components gives 3 l each; a
				// product that is not an IVerteiler yields null and thus zero.
				var inhalt = (ParentBauteil.Produkt as IVerteiler)?.GetInhalt() / 
				             ParentBauteil.Unterbauteile.Count();

				return inhalt ?? Volumen.Zero;
			}
		}

    }
}
