using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Mischer
{
	/// <summary>
	/// Sizes the three-way mixers of all mixer circuits: from the mixer's product line it takes the
	/// product whose pressure loss at design flow lies nearest the mixer's optimal pressure loss
	/// (<see cref="DreiWegeMischer.OptimalerDruckverlust"/>), and marks the segment on the section
	/// with the largest design flow as the one decisive for the pressure loss.
	/// </summary>
	public class MischerAuslegungsRegel
	{
		private IProductData ProductData { get; }

		private IBauteilAdapterErmittlungsRegel BauteilAdapterErmittlungsRegel { get; }

		public MischerAuslegungsRegel(IProductData productData, IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel)
		{
			ProductData = productData;
			BauteilAdapterErmittlungsRegel = bauteilAdapterErmittlungsRegel;
		}

		public void LegeMischerAus(IHeizungsAuslegungsErgebnis ergebnis, IRohrfolgeErmittler rohrfolgeErmittler)
		{
			// A mixer circuit can belong to several distribution systems; it is sized once.
			var mischerSchaltungen = ergebnis.ThermischeVerteilsysteme.SelectMany(v => v.MischSysteme).OfType<MischerSchaltung>().Distinct().ToArray();
			var teilstrecken = ergebnis.Teilstrecken.ToArray();
			foreach (var mischerSchaltung in mischerSchaltungen)
			{
				LegeMischerAus(mischerSchaltung.Mischer, teilstrecken, rohrfolgeErmittler);
			}
		}

		private void LegeMischerAus(DreiWegeMischer mischer, Teilstrecke[] teilstrecken, IRohrfolgeErmittler rohrfolgeErmittler)
		{
			var segmentTeilstrecken = new[] { mischer.Segment1, mischer.Segment2 }
				.Select(segment => (Segment: segment, Teilstrecke: teilstrecken.FirstOrDefault(ts => ts.Einbauteile.Contains(segment))))
				.Where(st => st.Teilstrecke?.AuslegungsFall.GetHeizungsDaten().Volumenstrom != null)
				.ToArray();
			if (!segmentTeilstrecken.Any())
				return;

			var maßgeblich = segmentTeilstrecken.OrderByDescending(st => st.Teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value).First();
			mischer.FürDruckVerlustMaßgeblichesMischerSegment = maßgeblich.Segment;
			Volumenstrom volumenstrom = maßgeblich.Teilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;

			// Without a product line no product can be chosen; the mixer keeps its product.
			var produktfolge = mischer.TryGetProduktfolge(ProductData.ProduktfolgeProvider);
			if (produktfolge == null)
				return;

			var bestesProdukt = mischer.GetProdukte<IRegelungsArmaturMitAntrieb>(ProductData.TechnischeDatenRepository, produktfolge)
				.OrderBy(produkt => Math.Abs((produkt.BerechneDruckverlust(volumenstrom) - DreiWegeMischer.OptimalerDruckverlust).InHPa))
				.FirstOrDefault();
			if (bestesProdukt == null)
				return;

			mischer.SetProdukt(bestesProdukt);
			foreach (var st in segmentTeilstrecken)
			{
				BauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(rohrfolgeErmittler, st.Segment, st.Teilstrecke,
					rohrfolgeErmittler.GetRohrfolge(st.Teilstrecke).ToArray());
			}
		}
	}
}
