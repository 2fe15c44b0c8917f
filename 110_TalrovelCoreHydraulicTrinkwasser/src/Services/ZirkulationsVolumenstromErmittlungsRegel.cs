/*
 * Spreads a circulation flow over the supply and return pipe segments of a drinking-water system
 * for one operating case, and derives the total circulation flow from heat losses. The public
 * entry point builds lookup tables from the circuits: children of each supply segment, incoming
 * segments of each return segment, ring-line groups and bypasses. It then hands them to the
 * internal overload. That overload first caches the summed heat losses of every segment, then
 * walks each supply tree from its first segment, splitting each parent's flow by heat loss or by
 * the blending rule. It seeds each first return segment and sums return flows upstream from the
 * last return segment. All results go into the segments' per-case data, which the circuits share,
 * and a final check rejects circuits that carry less than 0.1 l/h anywhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Exceptions;
using Talrovel.Common.Physics;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Exceptions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Zirkulation.Services
{
	public class ZirkulationsVolumenstromErmittlungsRegel
	{
		/// <summary>
		/// Clears the old return flows, then builds the lookup tables and bypass map that the
		/// internal overload needs, and delegates to it.
		/// </summary>
		public void BerechneTeilstreckenVolumenströme(IEnumerable<IZirkulationsKreis> zirkulationsKreise, IEnumerable<Ringleitung> ringleitungen
			, Volumenstrom gesamtVolumenstrom, Verhältnis? beimischGrad, Leistung wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken
			, IDictionary<FluidTeilstrecke, Leistung> zirkulationsTeilstreckenWärmeVerluste, BetriebsFall betriebsFall)
		{
			var kreise = zirkulationsKreise.ToArray();
			var ringleitungenArray = ringleitungen.ToArray();
			// Floor ring-line segments are left out of the supply tree; their heat loss is counted
			// on the ring line's through segment instead (see GetTeilstreckenWärmeVerlust).
			var vorlaufTeilstrecken = kreise.SelectMany(kr => kr.Vorlauf.Where(ts => !(ts.Merkmale.TeilstreckenTyp.Value.AsTrinkwasser() == TeilstreckenTyp.Trinkwasser.StockwerksRingleitung))).Distinct().ToArray();
			// Return segments are listed per circuit in reverse order; Distinct removes segments
			// shared by several circuits.
			var rücklaufTeilstrecken = kreise.SelectMany(kr => kr.Rücklauf.Reverse()).Distinct().ToArray();
			// Return flows must start as null, because BerechneZirkulationsVolumenstomImAst treats
			// any flow that has a value as already computed and stops there.
			foreach (var ts in rücklaufTeilstrecken)
				ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom = null;

			// Children are limited to circulating supply segments that are in the supply set and
			// are not floor ring-line segments, so the recursion stays inside the circulating
			// supply tree.
			var abgehendeVP = vorlaufTeilstrecken.ToDictionary(ts => ts, ts => ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).AbgehendeTeilstrecken.Where(nachfolger => vorlaufTeilstrecken.Contains(nachfolger) && nachfolger.IstZirkulierend && !(nachfolger.Merkmale.TeilstreckenTyp.Value.AsTrinkwasser() == TeilstreckenTyp.Trinkwasser.StockwerksRingleitung)).Cast<FluidTeilstrecke>().ToArray());
			// For return segments the map holds incoming segments, not outgoing ones, so walking
			// it from the last return segment moves upstream toward the branches.
			var abgehendeRL = rücklaufTeilstrecken.ToDictionary(ts => ts, ts => ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).EingehendeTeilstrecken.Where(eingehendeTeilstrecke => rücklaufTeilstrecken.Contains(eingehendeTeilstrecke)).Cast<FluidTeilstrecke>().ToArray());
			// Keys each ring line by its through segment, so that segment's heat loss can include
			// all of the ring's segments.
			var ringleitungsTeilstrecken = ringleitungenArray.ToDictionary(ringleitung => (FluidTeilstrecke)ringleitung.DurchgangsTeilstrecke, ringleitung => ringleitung.Teilstrecken.Cast<FluidTeilstrecke>().ToArray());
			var byPässe = new Dictionary<FluidTeilstrecke, Bypass>();
			// A circuit counts as bypassed when its first return segment is flagged as bypass; the
			// bypass is keyed by the supply segment where it leaves, with a ring-line end mapped
			// to the ring's through segment.
			foreach (var kr in kreise.Where(kr => kr.ErsteRücklaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().IstBypass))
			{
				var bypass = new Bypass
				{
					LetzteVorlaufTeilstrecke = GetLetzteVorlaufTeilstrecke(kr, ringleitungenArray),
					ErsteBypassTeilstrecke = kr.ErsteRücklaufTeilstrecke,
					BypassVolumenstrom = null
				};
				// Only one bypass may leave from a given supply segment; a second one makes the
				// circuit invalid.
				if (!byPässe.ContainsKey(bypass.LetzteVorlaufTeilstrecke))
				{
					byPässe.Add(bypass.LetzteVorlaufTeilstrecke, bypass);
				}
				else
				{
					throw new InvalidZirkulationsKreisException(kr, DitaTextFactory.TW_UngueltigerBypassInZirkulationskreis(), null);
				}
			}

			BerechneTeilstreckenVolumenströme(abgehendeVP, abgehendeRL, byPässe, kreise, ringleitungsTeilstrecken, ringleitungenArray
				, gesamtVolumenstrom, beimischGrad, wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken, zirkulationsTeilstreckenWärmeVerluste, betriebsFall);
		}

		/// <summary>
		/// Steps must run in this order. First the summed losses, then the supply flows top-down,
		/// then the flows seeded into the first return segments, then the return sums, and last the
		/// minimum-flow check. Each step reads values written by the one before it.
		/// </summary>
		internal virtual void BerechneTeilstreckenVolumenströme(Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> abgehendeVorlaufTeilstrecken, Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> abgehendeRücklaufTeilstrecken, Dictionary<FluidTeilstrecke, Bypass> byPässe, IZirkulationsKreis[] zirkulationsKreise, Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> ringleitungsTeilstrecken, IEnumerable<Ringleitung> ringleitungen, Volumenstrom zirkulationsGesamtVolumenstrom, Verhältnis? beimischGrad, Leistung wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken
			, IDictionary<FluidTeilstrecke, Leistung> zirkulationsTeilstreckenWärmeVerluste, BetriebsFall betriebsFall)
		{
			var summierteWärmeverluste = BerechneSummierteWärmeverluste(abgehendeVorlaufTeilstrecken, abgehendeRücklaufTeilstrecken, ringleitungsTeilstrecken, zirkulationsKreise, zirkulationsTeilstreckenWärmeVerluste, betriebsFall);
			foreach (var zirkulationsKreis in zirkulationsKreise)
			{
				// Every circuit's first supply segment carries the full circulation flow; circuits
				// that share that segment rewrite the same value and repeat the same split.
				zirkulationsKreis.ErsteVorlaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom = zirkulationsGesamtVolumenstrom;
				BerechneVorlaufTeilstreckenVolumenströmeImAst(zirkulationsKreis.ErsteVorlaufTeilstrecke, abgehendeVorlaufTeilstrecken, abgehendeRücklaufTeilstrecken, byPässe, summierteWärmeverluste, zirkulationsKreise, beimischGrad, zirkulationsGesamtVolumenstrom, wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken, zirkulationsTeilstreckenWärmeVerluste, betriebsFall);
			}

			var ringleitungenArr = ringleitungen as Ringleitung[] ?? ringleitungen.ToArray();

			foreach (var zirkulationsKreis in zirkulationsKreise)
			{
				// The first return segment gets the bypass flow when it is a bypass; otherwise it
				// gets the flow that reached the circuit's last supply segment.
				zirkulationsKreis.ErsteRücklaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom = zirkulationsKreis.ErsteRücklaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().IstBypass ? byPässe[GetLetzteVorlaufTeilstrecke(zirkulationsKreis, ringleitungenArr)].BypassVolumenstrom.Value : GetLetzteVorlaufTeilstrecke(zirkulationsKreis, ringleitungenArr).GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value;
			}

			foreach (var zirkulationsKreis in zirkulationsKreise)
			{
				// Sums return flows upstream; the seeded first return segments end each recursion.
				BerechneZirkulationsVolumenstomImAst(zirkulationsKreis.LetzteRücklaufTeilstrecke, abgehendeRücklaufTeilstrecken, betriebsFall);
			}
			var exeptions = new Dictionary<IZirkulationsKreis, InvalidTeilstreckenException>();
			var messageZirkuGesam = betriebsFall == BetriebsFall.PwcZirkulation ? DitaTextFactory.ZirkulationszweigOhneVolumenstromPwcc() : DitaTextFactory.ZirkulationszweigOhneVolumenstromPwhc();
			foreach (var kreis in zirkulationsKreise)
			{
				// Any segment below 0.1 l/h counts as having no flow.
				var volumenstromNull = kreis.Teilstrecken.Where(ts => ts.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value < Volumenstrom.FromLtrProH(0.1)).ToArray();
				if (volumenstromNull.Any())
				{
					// Only segments that belong to no other circuit are reported for this circuit,
					// so each shared segment is left out of every circuit's list. All failing
					// circuits are gathered and thrown together.
					var volumenstromImTesten = zirkulationsKreise.Except(new IZirkulationsKreis[] { kreis }).SelectMany(kr => kr.Teilstrecken).Distinct();
					exeptions.Add(kreis, new InvalidTeilstreckenException(volumenstromNull.Except(volumenstromImTesten), messageZirkuGesam));
				}
			}
			if (exeptions.Any())
				throw new TalrovelAggregateException(betriebsFall == BetriebsFall.PwcZirkulation ? Talrovel.Common.Exceptions.DitaText.ZirkulationszweigOhneVolumenstromPwcc() : Talrovel.Common.Exceptions.DitaText.ZirkulationszweigOhneVolumenstromPwhc(), exeptions.Values);
		}

		/// <summary>
		/// Returns the circuit's last supply segment; when that is a floor ring-line segment, it
		/// returns the through segment of the one ring line that contains it instead. Single throws
		/// when no ring line or more than one contains it.
		/// </summary>
		private FluidTeilstrecke GetLetzteVorlaufTeilstrecke(IZirkulationsKreis zirkulationsKreis, IEnumerable<Ringleitung> ringleitungen)
		{
			var letzteVorlaufTeilstrecke = zirkulationsKreis.LetzteVorlaufTeilstrecke;
			if (letzteVorlaufTeilstrecke.Merkmale.TeilstreckenTyp.Value.AsTrinkwasser() == TeilstreckenTyp.Trinkwasser.StockwerksRingleitung)
			{
				var ringleitung = ringleitungen.Single(r => r.Teilstrecken.Contains(letzteVorlaufTeilstrecke));
				letzteVorlaufTeilstrecke = ringleitung.DurchgangsTeilstrecke;
			}
			return letzteVorlaufTeilstrecke;
		}

		/// <summary>
		/// Derives the total circulation flow from the thermal loss and the temperature drop
		/// allowed along the supply.
		/// </summary>
		public Volumenstrom BerechneGesamtVolumenstrom(IEnumerable<FluidTeilstrecke> vorlaufTeilstrecken, IEnumerable<FluidTeilstrecke> rücklaufTeilstrecken, TemperaturDifferenz spreizung
			, Temperatur vorlaufTemperatur, Leistung thermischeVerlustLeistung, bool berechneZirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge, bool kälteAnlage)
		{
			if (spreizung.InKelvin <= 0) throw new InvalidOperationException("Die Spreizung muss > als 0 sein.");
			var vlTeilstrecken = vorlaufTeilstrecken.ToArray();
			// Inner pipes of inliner systems are left out of the return length and weighting.
			var rlTeilstrecken = rücklaufTeilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Trinkwasser.InlinerInnenrohr).ToArray();
			// Temperature difference of a segment to its surroundings; for a cooling system it is
			// capped at 0, so only surroundings warmer than the supply count.
			Func<FluidTeilstrecke, double> temperaturDifferenzZurUmgebung = t =>
			{
				var differenz = vorlaufTemperatur.InGradC - t.UmgebungsTemperatur.Value.InGradC;
				if (!kälteAnlage)
					return differenz;
				return Math.Min(differenz, 0);
			};
			var längeVorlauf = vlTeilstrecken.Sum(t => t.Länge);
			var gewichteteDifferenzVorlauf = vlTeilstrecken.Sum(t => t.Länge.InMeter * temperaturDifferenzZurUmgebung(t));
			var längeRücklauf = rlTeilstrecken.Sum(t => t.Länge);
			var gewichteteDifferenzRücklauf = rlTeilstrecken.Sum(t => t.Länge.InMeter * temperaturDifferenzZurUmgebung(t));
			// If the length-weighted differences nearly cancel (below 1e-6), there is no heat flow
			// to make up for and the circulation is rejected as unneeded.
			if (Math.Abs(gewichteteDifferenzVorlauf + gewichteteDifferenzRücklauf) < 1e-06)
				throw new InvalidTeilstreckenException(vlTeilstrecken.Concat(rlTeilstrecken), DitaTextFactory.ZirkulationsSystemUeberfluessig());
			// Supply temperature drop, chosen by the flag. With the flag set, it is the spread
			// scaled by the supply's share of the weighted difference, e.g. 5 K spread with
			// weights 300 and 200 gives 5 × 300/500 = 3 K. Without it, it is half the spread times
			// supply length over return length, capped at 3 K, e.g. 5 K, 40 m and 50 m gives 2.5 ×
			// 0.8 = 2 K.
			var temperaturDifferenzVorlauf = berechneZirkuTemperaturDifferenzVorlaufAusVerhältnisLängeVorlaufZuGesamtlänge
				? spreizung * (gewichteteDifferenzVorlauf / (gewichteteDifferenzVorlauf + gewichteteDifferenzRücklauf))
				: TemperaturDifferenz.FromKelvin(Math.Min(spreizung.InKelvin / 2 * (längeVorlauf / längeRücklauf), 3));
			// The loss is always negated; the temperature drop is negated only for a warm system
			// and passed as is for a cooling system.
			return Wasser.Fluid.ConvertLeistungToVolumenstrom(thermischeVerlustLeistung * -1, vorlaufTemperatur, kälteAnlage ? temperaturDifferenzVorlauf : temperaturDifferenzVorlauf * -1);
		}

		/// <summary>
		/// Caches summed supply and return losses per segment, and records for each segment which
		/// circuits pass through it.
		/// </summary>
		private SummierteTeilstreckenWärmeverluste BerechneSummierteWärmeverluste(Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> abgehendeVorlaufTeilstrecken, Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> abgehendeRücklaufTeilstrecken, Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> ringleitungsTeilstrecken, IEnumerable<IZirkulationsKreis> zirkulationsKreise, IDictionary<FluidTeilstrecke, Leistung> zirkulationsTeilstreckenWärmeVerluste, BetriebsFall betriebsFall)
		{
			zirkulationsKreise = zirkulationsKreise.ToArray();
			var summierteVorlaufTeilstreckenWärmeverluste = new Dictionary<FluidTeilstrecke, Leistung?>();
			var summierteRücklaufTeilstreckenWärmeverluste = new Dictionary<FluidTeilstrecke, Leistung?>();
			foreach (var kreis in zirkulationsKreise)
			{
				// Supply sums run downstream from the first supply segment; return sums run
				// upstream from the last return segment through the incoming-segment map. Shared
				// segments are filled once, then read from the cache.
				BerechneSummeWärmeverlusteImAst(kreis.ErsteVorlaufTeilstrecke, abgehendeVorlaufTeilstrecken, ringleitungsTeilstrecken, summierteVorlaufTeilstreckenWärmeverluste, zirkulationsTeilstreckenWärmeVerluste, betriebsFall);
				BerechneSummeWärmeverlusteImAst(kreis.LetzteRücklaufTeilstrecke, abgehendeRücklaufTeilstrecken, ringleitungsTeilstrecken, summierteRücklaufTeilstreckenWärmeverluste, zirkulationsTeilstreckenWärmeVerluste, betriebsFall);
			}
			var teilstreckenKreisZuordnungen = new Dictionary<FluidTeilstrecke, HashSet<IZirkulationsKreis>>();
			foreach (var kreis in zirkulationsKreise)
				foreach (var ts in kreis.Teilstrecken)
				{
					if (!teilstreckenKreisZuordnungen.ContainsKey(ts))
						teilstreckenKreisZuordnungen.Add(ts, new HashSet<IZirkulationsKreis>());
					var hashSet = teilstreckenKreisZuordnungen[ts];
					if (!hashSet.Contains(kreis))
						hashSet.Add(kreis);
				}
			return new SummierteTeilstreckenWärmeverluste(summierteVorlaufTeilstreckenWärmeverluste, summierteRücklaufTeilstreckenWärmeverluste, teilstreckenKreisZuordnungen);
		}

		/// <summary>
		/// Splits the flow already set on this segment over its children, then recurses into each
		/// child, so a parent always has a flow before its children are split.
		/// </summary>
		private void BerechneVorlaufTeilstreckenVolumenströmeImAst(FluidTeilstrecke ausgelegteTeilstrecke, Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> abgehendeVorlaufTeilstrecken, Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> abgehendeRücklaufTeilstrecken, Dictionary<FluidTeilstrecke, Bypass> byPässe, SummierteTeilstreckenWärmeverluste summierteTeilstreckenWärmeverluste, IZirkulationsKreis[] zirkulationsKreise, Verhältnis? beimischGrad, Volumenstrom zirkulationsGesamtVolumenstrom
			, Leistung wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken, IDictionary<FluidTeilstrecke, Leistung> zirkulationsTeilstreckenWärmeVerluste
			, BetriebsFall betriebsFall)
		{
			var abgehendeVorlaufTeilstrecken2 = abgehendeVorlaufTeilstrecken[ausgelegteTeilstrecke];
			// Each child's weight is its downstream supply losses plus the return losses that
			// belong only to the circuits it feeds.
			var summierteZirkulationsWärmeverluste = abgehendeVorlaufTeilstrecken2.ToDictionary(abgehendeTeilstrecke => abgehendeTeilstrecke, abgehendeTeilstrecke => GetZirkulationsWärmeverluste(abgehendeTeilstrecke, summierteTeilstreckenWärmeverluste));
			// Sorting by absolute loss makes the first entry the branch (only when there are at
			// least two children) and the last entry the through path; with no children both stay
			// null.
			var sortierteWärmeverluste = summierteZirkulationsWärmeverluste.OrderBy(pair => Math.Abs(pair.Value.InWatt)).ToDictionary(pair => pair.Key);
			var vorlaufTeilstrecke = sortierteWärmeverluste.Count > 1 ? sortierteWärmeverluste.Keys.FirstOrDefault() : null;
			var letzteTs = sortierteWärmeverluste.LastOrDefault();
			var durchgangsTeilstrecke = letzteTs.Key;
			// The branch and through losses are stored on the segment's heat-loss result.
			var wVerluste = ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetErgebnis<IWärmeVerlustFürZirkulationsAuslegungNachDin>();
			wVerluste.WärmeverlustAbzweig = vorlaufTeilstrecke != null ? (Leistung?)sortierteWärmeverluste[vorlaufTeilstrecke].Value : null;
			wVerluste.WärmeverlustDurchgang = durchgangsTeilstrecke != null ? (Leistung?)sortierteWärmeverluste[durchgangsTeilstrecke].Value : null;
			// The blending rule is used only when a blend ratio is given and the branch does not
			// split again further down.
			if (beimischGrad.HasValue && vorlaufTeilstrecke != null && !IstVerzweigt(vorlaufTeilstrecke, abgehendeVorlaufTeilstrecken))
			{
				// Blending supports at most two children here, and no bypass at this segment.
				if (abgehendeVorlaufTeilstrecken2.Length > 2)
					throw new InvalidTeilstreckenException(ausgelegteTeilstrecke, DitaTextFactory.BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich());
				if (byPässe.ContainsKey(ausgelegteTeilstrecke))
					throw new InvalidTeilstreckenException(ausgelegteTeilstrecke, DitaTextFactory.BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf());
				// Collects the return segments of the branch's circuit between two return
				// junctions; their losses are treated as the losses behind the mixing point.
				var vorlaufTeilstrecken = GetRücklaufTeilstreckenZwischenKnoten(abgehendeRücklaufTeilstrecken, zirkulationsKreise, vorlaufTeilstrecke);
				// Inliner outer pipes are not allowed in this section; any other segment must have
				// an entry in the passed loss table.
				wVerluste.WärmeverlustZirkulationsTeilstreckeHinterMischpunkt = vorlaufTeilstrecken.Sum(ts => { if (ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Trinkwasser.InlinerAußenrohr)	throw new InvalidOperationException("Interner Fehler in der Volumenstromaufteilung der Zirkulation. Kein Inliner-System erlaubt an dieser Stelle."); return zirkulationsTeilstreckenWärmeVerluste[ts]; });
				// The through path gets its flow from the blending formula, and the branch gets
				// whatever of the parent flow is left.
				durchgangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom = BerechneDurchgangsVolumenstrom(ausgelegteTeilstrecke, summierteZirkulationsWärmeverluste, beimischGrad.Value, wVerluste.WärmeverlustZirkulationsTeilstreckeHinterMischpunkt.Value, durchgangsTeilstrecke, vorlaufTeilstrecke, betriebsFall);
				vorlaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom = ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value - durchgangsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value;
			}
			else
			{
				// Without blending, children share the parent flow in proportion to their summed
				// losses.
				var gesamtVerlust = abgehendeVorlaufTeilstrecken2.Sum(ats => summierteZirkulationsWärmeverluste[ats]);
				var durchgangsVolumenstrom = Volumenstrom.Zero;
				if (byPässe.ContainsKey(ausgelegteTeilstrecke))
				{
					var gesamtZirkuWärmeverluste = wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken + zirkulationsTeilstreckenWärmeVerluste.Values.Sum(leistung => leistung);
					// The bypass takes the part of the whole system's loss that matches this
					// segment's share of the total flow, minus what its children already carry.
					// For example, 1000 W overall, 50 of 200 l/h here (250 W) and 200 W in the
					// children gives 200 × 50/1000 = 10 l/h.
					var faktorZirkuSumWärmeverluste = (gesamtZirkuWärmeverluste * (ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value / zirkulationsGesamtVolumenstrom) - gesamtVerlust);
					durchgangsVolumenstrom = zirkulationsGesamtVolumenstrom * (faktorZirkuSumWärmeverluste / gesamtZirkuWärmeverluste);
					// A negative result is clamped to zero, so the children never get more than
					// the parent flow.
					if (durchgangsVolumenstrom < Volumenstrom.Zero)
						durchgangsVolumenstrom = Volumenstrom.Zero;
					byPässe[ausgelegteTeilstrecke].BypassVolumenstrom = durchgangsVolumenstrom;
				}
				if (abgehendeVorlaufTeilstrecken2.Length == 1)
				{
					abgehendeVorlaufTeilstrecken2[0].GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom = ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value - durchgangsVolumenstrom;
				}
				else
				{
					foreach (var abgehendeVorlaufTeilstrecke in abgehendeVorlaufTeilstrecken2)
					{
						// Factor is the child's loss over the sum of the children's losses. For
						// example, -30 W and -70 W under a 100 l/h parent give 30 and 70 l/h.
						var vorlaufVerlustFaktor = summierteZirkulationsWärmeverluste[abgehendeVorlaufTeilstrecke] / gesamtVerlust;
						// When all children have zero loss the factor is 0/0, which is NaN; each
						// child then gets zero flow.
						if (double.IsNaN(vorlaufVerlustFaktor))
						{
							abgehendeVorlaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom = Volumenstrom.Zero;
						}
						else
							abgehendeVorlaufTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom = (ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value - durchgangsVolumenstrom) * vorlaufVerlustFaktor;
					}
				}
			}
			// Recursion ends at segments with no circulating supply children.
			foreach (var abgehendeVorlaufTeilstrecke in abgehendeVorlaufTeilstrecken2)
			{
				BerechneVorlaufTeilstreckenVolumenströmeImAst(abgehendeVorlaufTeilstrecke, abgehendeVorlaufTeilstrecken, abgehendeRücklaufTeilstrecken, byPässe, summierteTeilstreckenWärmeverluste, zirkulationsKreise, beimischGrad, zirkulationsGesamtVolumenstrom, wärmeVerlustAllerZirkulierendenVorlaufTeilstrecken, zirkulationsTeilstreckenWärmeVerluste, betriebsFall);
			}
		}

		/// <summary>
		/// Adds the summed supply losses below this segment to the return losses of the served
		/// circuits. It walks one served circuit's return list in order and keeps the last segment
		/// before the first one that also serves an outside circuit. That segment's summed return
		/// loss already includes all the return piping upstream of it.
		/// </summary>
		private Leistung GetZirkulationsWärmeverluste(FluidTeilstrecke teilstrecke, SummierteTeilstreckenWärmeverluste summierteTeilstreckenWärmeverluste)
		{
			var versorgteKreise = summierteTeilstreckenWärmeverluste.TeilstreckenKreisZuordnungen[teilstrecke];
			var kreis = summierteTeilstreckenWärmeverluste.TeilstreckenKreisZuordnungen[teilstrecke].First();
			FluidTeilstrecke lastTsMitRücklaufTsVonAllenVersorgtenKreisen = null;
			foreach (var ts in kreis.Rücklauf)
			{
				if (summierteTeilstreckenWärmeverluste.TeilstreckenKreisZuordnungen[ts].Any(kr => !versorgteKreise.Contains(kr)))
					break;
				lastTsMitRücklaufTsVonAllenVersorgtenKreisen = ts;
			}
			return summierteTeilstreckenWärmeverluste.VorlaufTeilstrecken[teilstrecke].Value + summierteTeilstreckenWärmeverluste.RücklaufTeilstrecken[lastTsMitRücklaufTsVonAllenVersorgtenKreisen].Value;
		}

		/// <summary>
		/// Blending formula for the through flow, with Q the parent flow, D the through loss, A the
		/// branch loss, Z the loss behind the mixing point and b the blend ratio. For example, Q
		/// 100, D -60, A -30, Z -10, b 0.5 gives the first case, 100 × 60/95 ≈ 63.2 l/h. With D -30
		/// and A -50 the second case applies: 100 × 30/(25 + 45) ≈ 42.9 l/h.
		/// </summary>
		private Volumenstrom BerechneDurchgangsVolumenstrom(FluidTeilstrecke ausgelegteTeilstrecke, Dictionary<FluidTeilstrecke, Leistung> summierteTeilstreckenWärmeverluste, Verhältnis beimischGrad, Leistung wärmeverlustZirkulationsTeilstrecke, FluidTeilstrecke durchgangsTeilstrecke, FluidTeilstrecke abzweigTeilstrecke, BetriebsFall betriebsFall)
		{
			var wärmeverlustDurchgangsTeilstrecke = summierteTeilstreckenWärmeverluste[durchgangsTeilstrecke];
			var wärmeverlustVorlaufTeilstrecke = summierteTeilstreckenWärmeverluste[abzweigTeilstrecke];
			// The first formula is used when the through loss is at least as large in magnitude as
			// branch plus mixing-point loss; otherwise the second is used.
			return Volumenstrom.FromLtrProH(Math.Abs(wärmeverlustDurchgangsTeilstrecke.InWatt) >= Math.Abs((wärmeverlustVorlaufTeilstrecke + wärmeverlustZirkulationsTeilstrecke).InWatt) ? ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value.InLtrProH * wärmeverlustDurchgangsTeilstrecke.InWatt / (wärmeverlustVorlaufTeilstrecke.InWatt + wärmeverlustDurchgangsTeilstrecke.InWatt + beimischGrad.Value * wärmeverlustZirkulationsTeilstrecke.InWatt) : ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value.InLtrProH * wärmeverlustDurchgangsTeilstrecke.InWatt / (wärmeverlustVorlaufTeilstrecke.InWatt * (1 - beimischGrad.Value) + wärmeverlustDurchgangsTeilstrecke.InWatt * (1 + beimischGrad.Value)));
		}

		/// <summary>
		/// Returns the return segments from the first return junction (a segment with more than one
		/// incoming segment) of the branch's circuit up to the next junction, not including it. For
		/// example, r1(1), r2(2), r3(1), r4(1), r5(2) gives [r2, r3, r4]; with no junction the list
		/// is empty.
		/// </summary>
		private List<FluidTeilstrecke> GetRücklaufTeilstreckenZwischenKnoten(Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> abgehendeRücklaufTeilstrecken, IZirkulationsKreis[] zirkulationsKreise, FluidTeilstrecke abzweigTeilstrecke)
		{
			IZirkulationsKreis kreis;
			try
			{
				// The branch must lie in exactly one circuit's supply; none or several is reported
				// as a wiring problem for the blending rule.
				kreis = zirkulationsKreise.Single(kr => kr.Vorlauf.Contains(abzweigTeilstrecke));
			}
			catch (InvalidOperationException)
			{
				throw new InvalidTeilstreckenException(abzweigTeilstrecke, DitaTextFactory.BeimischverfahrenBittePruefenSieDieSchaltung());
			}
			var result = new List<FluidTeilstrecke>();
			foreach (var ts in kreis.Rücklauf)
				if (result.Count == 0)
				{
					if (abgehendeRücklaufTeilstrecken[ts].Length > 1)
						result.Add(ts);
				}
				else
				{
					if (abgehendeRücklaufTeilstrecken[ts].Length > 1)
						break;
					result.Add(ts);
				}
			return result;
		}

		/// <summary>
		/// True if this segment or any segment below it has more than one child; a segment with no
		/// children returns false.
		/// </summary>
		private bool IstVerzweigt(FluidTeilstrecke ausgelegteTeilstrecke, Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> abgehendeTeilstrecken)
		{
			if (!abgehendeTeilstrecken[ausgelegteTeilstrecke].Any())
				return false;
			if (abgehendeTeilstrecken[ausgelegteTeilstrecke].Length > 1)
				return true;
			return abgehendeTeilstrecken[ausgelegteTeilstrecke].Any(ts => IstVerzweigt(ts, abgehendeTeilstrecken));
		}

		/// <summary>
		/// Cached recursion: the segment's own loss plus the summed losses of all its children in
		/// the given map. A null placeholder is stored first, so a filled entry is returned at once
		/// when a shared segment is reached again.
		/// </summary>
		private Leistung BerechneSummeWärmeverlusteImAst(FluidTeilstrecke ausgelegteTeilstrecke, Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> abgehendeTeilstrecken, Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> ringleitungsTeilstrecken, Dictionary<FluidTeilstrecke, Leistung?> summierteVorlaufTeilstreckenWärmeverluste, IDictionary<FluidTeilstrecke, Leistung> zirkulationsTeilstreckenWärmeVerluste, BetriebsFall betriebsFall)
		{
			if (!summierteVorlaufTeilstreckenWärmeverluste.ContainsKey(ausgelegteTeilstrecke))
				summierteVorlaufTeilstreckenWärmeverluste.Add(ausgelegteTeilstrecke, null);
			if (summierteVorlaufTeilstreckenWärmeverluste[ausgelegteTeilstrecke] != null)
				return summierteVorlaufTeilstreckenWärmeverluste[ausgelegteTeilstrecke].Value;
			var sum = abgehendeTeilstrecken[ausgelegteTeilstrecke].Select(abgehendAusgelegt => BerechneSummeWärmeverlusteImAst(abgehendAusgelegt, abgehendeTeilstrecken, ringleitungsTeilstrecken, summierteVorlaufTeilstreckenWärmeverluste, zirkulationsTeilstreckenWärmeVerluste, betriebsFall)).Sum();
			var nachfolger = GetTeilstreckenWärmeVerlust(ausgelegteTeilstrecke, ringleitungsTeilstrecken, zirkulationsTeilstreckenWärmeVerluste, betriebsFall);
			summierteVorlaufTeilstreckenWärmeverluste[ausgelegteTeilstrecke] = nachfolger + sum;
			return summierteVorlaufTeilstreckenWärmeverluste[ausgelegteTeilstrecke].Value;
		}

		/// <summary>
		/// Uses the loss from the passed table when there is one, otherwise the segment's computed
		/// loss; a ring line's through segment also adds the losses of every segment of that ring.
		/// </summary>
		private static Leistung GetTeilstreckenWärmeVerlust(FluidTeilstrecke ausgelegteTeilstrecke, Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> ringleitungsTeilstrecken, IDictionary<FluidTeilstrecke, Leistung> zirkulationsTeilstreckenWärmeVerluste
			, BetriebsFall betriebsFall)
		{
			var result = zirkulationsTeilstreckenWärmeVerluste.ContainsKey(ausgelegteTeilstrecke) ? zirkulationsTeilstreckenWärmeVerluste[ausgelegteTeilstrecke] : ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetErgebnis<IWärmeVerlustFürZirkulationsAuslegungNachDin>().WärmeVerlust;
			if (ringleitungsTeilstrecken.ContainsKey(ausgelegteTeilstrecke))
			{
				foreach (var ringleitungsTeilstrecke in ringleitungsTeilstrecken[ausgelegteTeilstrecke])
				{
					result += ringleitungsTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetErgebnis<WärmeVerlustFürZirkulationsAuslegungNachDin>().WärmeVerlust;
				}
			}
			return result;
		}

		/// <summary>
		/// A return segment's flow is the sum of its incoming return segments' flows, e.g. 30 and
		/// 70 l/h give 100 l/h. Flows that already have a value end the recursion; the caller set
		/// those on the first return segments.
		/// </summary>
		private Volumenstrom BerechneZirkulationsVolumenstomImAst(FluidTeilstrecke ausgelegteTeilstrecke, Dictionary<FluidTeilstrecke, FluidTeilstrecke[]> abgehendeTeilstrecken
			, BetriebsFall betriebsFall)
		{
			if (ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.HasValue)
				return ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value;
			var volumenstromSumme = abgehendeTeilstrecken[ausgelegteTeilstrecke].Select(abgehendAusgelegt => BerechneZirkulationsVolumenstomImAst(abgehendAusgelegt, abgehendeTeilstrecken
			, betriebsFall)).Sum();
			ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom = volumenstromSumme;
			return ausgelegteTeilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall).GetTrinkwasserDaten().Volumenstrom.Value;
		}
	}
}
