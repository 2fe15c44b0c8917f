/*
 * Chooses, for every mixer circuit of the mixing-valve type, the injection valve product whose Kv
 * value and nominal diameter best fit the pressure the valve has to take up.
 * LegeEinspritzventileAus walks distribution systems and mixer circuits. For each circuit it
 * derives a target pressure loss from the circuit's section losses. It then tries every candidate
 * product, subtracts the reducer losses that product's connections cause, and scores it with
 * ErmittleKostenFürEinspritzventilProdukt, keeping the lowest score. The winning product, its
 * connection adapters and its target and actual Kv values are then written back onto the valve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.ProduktAuswahlServices;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Core.Produktfolgen.Contracts;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Mischer
{
	/// <summary>
	/// Scores are plain sums: penalties of 10,000,000 or 20,000,000 for unusable cases, plus
	/// nominal diameter deviation times 1 and Kv deviation in m³/h times 10.
	/// </summary>
	public class EinspritzventilAuslegungsRegel
	{
		private const double OffsetFallsNichtPassend = 10000000d;

		private const double OffsetFallsKvSollWertNichtEinstellbar = 10000000d;

		private const double OffsetFallsNegativerSollDruck = 2 * OffsetFallsNichtPassend;

		private const double FactorNennweitenAbweichung = 1d;

		private const double FactorKvWertAbweichung = 10d;

		/// <summary>
		/// A best score below 1 needs an exact nominal diameter match (diameters are integers) and
		/// a Kv deviation under 0.1 m³/h. The search stops at that point.
		/// </summary>
		public const double OffsetKvWertAbweichungKleinGenug = FactorNennweitenAbweichung;

		/// <summary>
		/// Together with OffsetUngünstigeAbweichung, this is the second early stop. Once the best
		/// score is below 51, any later candidate scoring above 153 ends the search.
		/// </summary>
		public const double OffsetNennweitenAbweichungKleinGenug = 50 * FactorNennweitenAbweichung;

		public const double OffsetUngünstigeAbweichung = 153d;

		private IProductData ProductData { get; }

		private IBauteilAdapterErmittlungsRegel BauteilAdapterErmittlungsRegel { get; }

		public EinspritzventilAuslegungsRegel(IProductData productData, IBauteilAdapterErmittlungsRegel bauteilAdapterErmittlungsRegel)
		{
			ProductData = productData;
			BauteilAdapterErmittlungsRegel = bauteilAdapterErmittlungsRegel;
		}

		public void LegeEinspritzventileAus(IHeizungsAuslegungsErgebnis ergebnis, IRohrfolgeErmittler rohrfolgeErmittler)
		{
			foreach (IThermischesVerteilsystem item in ergebnis.ThermischeVerteilsysteme)
			{
				LegeEinspritzventileAus(item, rohrfolgeErmittler);
			}
		}

		/// <summary>
		/// The public entry passes no regelDifferenz, so it is null on that path and reaches the Kv
		/// characteristic and maximum-pressure queries as null.
		/// </summary>
		private void LegeEinspritzventileAus(IThermischesVerteilsystem verteilsystem, IRohrfolgeErmittler rohrfolgeErmittler, double? regelDifferenz = null)
		{
			foreach (MischerSchaltung item in from m in verteilsystem.MischSysteme.OfType<MischerSchaltung>()
				where m.SchaltungsArt == Heizung.Bauteile.KomplexeBauteile.Mischer.SchaltungsArt.Mischventil
				select m)
			{
				LegeEinspritzventilAus(item, rohrfolgeErmittler, regelDifferenz);
			}
		}

		private void LegeEinspritzventilAus(MischerSchaltung mischerSchaltung, IRohrfolgeErmittler rohrfolgeErmittler, double? regelDifferenz = null)
		{
			// This is the pressure loss the injection branch must match: the two injection
			// connections plus the bypass.
			DruckVerlust druckVerlustMischerTeilstrecken = mischerSchaltung.EinspritzVerbindungRücklauf.Concat(mischerSchaltung.Bypass)
				.Concat(mischerSchaltung.EinspritzVerbindungVorlauf)
				.ToArray()
				.Sum((FluidTeilstrecke ts) => ts.AuslegungsFall.GetHeizungsDaten().GetDruckVerlust());
			// Single throws unless exactly one injection-line section holds the valve segment with
			// pressure loss. That section is later treated as the supply side.
			FluidTeilstrecke fluidTeilstrecke = mischerSchaltung.Einspritzleitung.Single((FluidTeilstrecke ts) => ts.Einbauteile.OfType<EinspritzventilSegmentMitDruckverlust>().Any());
			Einspritzventil einspritzVentil = fluidTeilstrecke.Bauteile.OfType<Einspritzventil>().Single();
			FluidTeilstrecke rücklaufTeilstrecke = mischerSchaltung.Einspritzleitung.Single((FluidTeilstrecke ts) => ts.Einbauteile.Contains(einspritzVentil.RücklaufSegment));
			einspritzVentil.ClearArtikel();
			einspritzVentil.KvIstWert = null;
			// The sum is taken after the article and KvIstWert are reset. Any share of the loss
			// that depends on them is therefore left out of the injection-line total.
			DruckVerlust druckverlustOhneEinspritzVentil = mischerSchaltung.Einspritzleitung.Sum((FluidTeilstrecke ts) => ts.AuslegungsFall.GetHeizungsDaten().GetDruckVerlust());
			LegeEinspritzventilAus(einspritzVentil, druckVerlustMischerTeilstrecken, druckverlustOhneEinspritzVentil, fluidTeilstrecke, rücklaufTeilstrecke, rohrfolgeErmittler, regelDifferenz);
		}

		private void LegeEinspritzventilAus(Einspritzventil einspritzVentil, DruckVerlust druckVerlustMischerTeilstrecken, DruckVerlust druckverlustOhneEinspritzVentil, Teilstrecke vorlaufTeilstrecke, Teilstrecke rücklaufTeilstrecke, IRohrfolgeErmittler rohrfolgeErmittler, double? regelDifferenz)
		{
			DatanormLink[] vorlaufRohrfolge = rohrfolgeErmittler.GetRohrfolge(vorlaufTeilstrecke).ToArray();
			DatanormLink[] rücklaufRohrfolge = rohrfolgeErmittler.GetRohrfolge(rücklaufTeilstrecke).ToArray();
			Produktfolge produktfolge = einspritzVentil.TryGetProduktfolge(ProductData.ProduktfolgeProvider);
			if (produktfolge == null)
			{
				return;
			}
			IAufKvWertEinstellbaresVentil[] produkte = einspritzVentil.GetProdukte<IAufKvWertEinstellbaresVentil>(ProductData.TechnischeDatenRepository, produktfolge).ToArray();
			IAufKvWertEinstellbaresVentil bestesProdukt = null;
			double? besteKosten = null;
			KvWert? besterKvSollWert = null;
			KvWert? besterKvIstWert = null;
			// Value throws if the supply section has no design flow.
			Volumenstrom auslegungsVolumenstrom = vorlaufTeilstrecke.AuslegungsFall.GetHeizungsDaten().Volumenstrom.Value;
			foreach (IAufKvWertEinstellbaresVentil produkt in produkte)
			{
				// Setting each candidate on the valve is needed first, because the adapter lookup
				// below works from the valve's current connections.
				einspritzVentil.SetProdukt(produkt);
				DruckVerlust vorlaufReduzierstückeDruckverlust = BerechneReduzierstückeDruckverlust(einspritzVentil.VorlaufSegment, vorlaufTeilstrecke, rohrfolgeErmittler, vorlaufRohrfolge);
				DruckVerlust rücklaufReduzierstückeDruckverlust = BerechneReduzierstückeDruckverlust(einspritzVentil.RücklaufSegment, rücklaufTeilstrecke, rohrfolgeErmittler, rücklaufRohrfolge);
				// This is the pressure the valve itself must absorb. Example: 30 kPa across the
				// mixer sections, minus 12 kPa in the injection line, minus 1 kPa of reducers on
				// each side, gives a 16 kPa target.
				DruckVerlust sollDruck = druckVerlustMischerTeilstrecken - druckverlustOhneEinspritzVentil - vorlaufReduzierstückeDruckverlust - rücklaufReduzierstückeDruckverlust;
				double kosten = ErmittleKostenFürEinspritzventilProdukt(produkt, sollDruck, auslegungsVolumenstrom, vorlaufTeilstrecke.Rohr.Nennweite, out var kvSollWert, out var kvIstWert, regelDifferenz);
				// The null check accepts the first product, since comparing with a null besteKosten is
				// false.
				if (bestesProdukt == null || kosten < besteKosten)
				{
					bestesProdukt = produkt;
					besteKosten = kosten;
					besterKvSollWert = kvSollWert;
					besterKvIstWert = kvIstWert;
				}
				// These checks follow the update, so they compare against the best score so far,
				// including the current product.
				if (besteKosten < OffsetKvWertAbweichungKleinGenug)
				{
					break;
				}
				if (besteKosten < OffsetNennweitenAbweichungKleinGenug + OffsetKvWertAbweichungKleinGenug && kosten > OffsetUngünstigeAbweichung)
				{
					break;
				}
			}
			// The loop leaves the last tried product set, with its adapters already applied.
			// Adapters are recomputed only when the winner is a different product. With no
			// candidates, both Kv values end up null.
			if (bestesProdukt != einspritzVentil.Produkt)
			{
				einspritzVentil.SetProdukt(bestesProdukt);
				BauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(rohrfolgeErmittler, einspritzVentil.VorlaufSegment, vorlaufTeilstrecke, vorlaufRohrfolge);
				BauteilAdapterErmittlungsRegel.SetzeBauteilAnschlussAdapter(rohrfolgeErmittler, einspritzVentil.RücklaufSegment, rücklaufTeilstrecke, rücklaufRohrfolge);
			}
			einspritzVentil.KvSollWert = besterKvSollWert;
			einspritzVentil.KvIstWert = besterKvIstWert;
		}

		/// <summary>
		/// Also applies the found adapters to the connections as a side effect. Each call therefore
		/// replaces the adapters set for the previous candidate.
		/// </summary>
		private DruckVerlust BerechneReduzierstückeDruckverlust(Einbauteil einbauteil, Teilstrecke teilstrecke, IRohrfolgeErmittler rohrfolgeErmittler, DatanormLink[] availableAdapters)
		{
			IDictionary<Anschluss, IEnumerable<Reduzierstück>> anschlussAdapters = BauteilAdapterErmittlungsRegel.GetBauteilAnschlussAdapters(rohrfolgeErmittler, einbauteil, teilstrecke, availableAdapters);
			BauteilAdapterErmittlungsRegel.SetAnschlussAdapters(anschlussAdapters);
			HeizungsTeilstreckenErgebnis daten = teilstrecke.AuslegungsFall.GetHeizungsDaten();
			// Each reducer's loss uses the section's fluid, flow, design temperature, inner pipe
			// diameter and flow direction. Value throws if the flow or temperature is missing.
			return anschlussAdapters.Sum(delegate(KeyValuePair<Anschluss, IEnumerable<Reduzierstück>> kv)
			{
				IEnumerable<Reduzierstück> value = kv.Value;
				return value.Sum((Reduzierstück a) => a.BerechneDruckverlust(daten.Fluid, daten.Volumenstrom.Value, teilstrecke.AuslegungsTemperatur.Value, teilstrecke.Rohr.Innendurchmesser, teilstrecke.AuslegungsFließrichtung));
			});
		}

		/// <summary>
		/// Virtual, so a derived rule can replace the scoring while the selection loop stays the
		/// same. Lower is better.
		/// </summary>
		public virtual double ErmittleKostenFürEinspritzventilProdukt(IAufKvWertEinstellbaresVentil produkt, DruckVerlust sollDruck, Volumenstrom volumenstrom, int teilstreckenNennweite, out KvWert kvSollWert, out KvWert kvIstWert, double? regelDifferenz)
		{
			// When no positive pressure is left for the valve, the target Kv is fixed at 100,000
			// m³/h and the actual Kv is the top of the valve's characteristic. The fixed score of
			// 20,000,000 sits above a merely non-settable candidate unless that candidate's
			// deviations add more than 10,000,000.
			if (sollDruck <= DruckVerlust.Zero)
			{
				kvSollWert = KvWert.FromM3ProH(100000.0);
				kvIstWert = produkt.GetKvWertKennlinie(regelDifferenz).MaximalerYWert;
				return OffsetFallsNegativerSollDruck;
			}
			kvSollWert = HydraulicCalculator.BerechneKvWert(sollDruck, volumenstrom);
			bool kvSollWertEinstellbar;
			// kvSollWertEinstellbar reports whether the target Kv can be set within the valve's characteristic
			// and maximum pressure loss.
			kvIstWert = RegulierVentilProduktAuslegungsService.BestimmeEinstellbarenKvWert(produkt, null, kvSollWert, volumenstrom, produkt.GetMaximalerDruckVerlust(regelDifferenz), out kvSollWertEinstellbar);
			double kosten = 0.0;
			if (!kvSollWertEinstellbar)
			{
				kosten += OffsetFallsKvSollWertNichtEinstellbar;
			}
			// The cast assumes every candidate also exposes a nominal diameter. A product that
			// does not makes the cast throw.
			kosten += Math.Abs(teilstreckenNennweite - ((IArmaturMitNennweite)produkt).Nennweite) * FactorNennweitenAbweichung;
			// The Kv deviation is taken as an absolute difference. Example: section DN 25, product
			// DN 20, target Kv 2.0, actual 1.8. That scores 5 + 0.2 × 10 = 7.
			KvWert kvAbweichung = (kvIstWert == kvSollWert) ? KvWert.Zero : ((kvSollWert > kvIstWert) ? kvSollWert - kvIstWert : kvIstWert - kvSollWert);
			kosten += kvAbweichung.InM3ProH * FactorKvWertAbweichung;
			return kosten;
		}
	}
}
