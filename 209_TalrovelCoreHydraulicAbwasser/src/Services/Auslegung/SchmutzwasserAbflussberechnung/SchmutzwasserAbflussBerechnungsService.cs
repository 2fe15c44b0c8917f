/*
 * Computes wastewater flows per pipe section (Teilstrecke) from the drainage objects
 * (Entwässerungsobjekte) that drain into it. The constructor first collects the component symbol
 * ids of WCs and kitchen sinks from the component repository.
 * BerechneDauerAbflussUndGrößterVerbraucher walks the flow paths and, per section, stores the
 * continuous discharge Qc and the largest single connection value. BerechneSchmutzwasserAbfluss
 * then builds one info object per section and pushes each drainage object downstream. It computes
 * Qww per discharge coefficient, clamps it, combines the coefficients with the simultaneity
 * factor, and floors the result by the largest connection value stored earlier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung
{
	/// <summary>
	/// Holds per-calculation state in fields; BerechneSchmutzwasserAbfluss replaces them on each
	/// call, so one instance serves one calculation at a time.
	/// </summary>
	public class SchmutzwasserAbflussBerechnungsService
	{
		private const string AwObjektTypSymbolPropertyKey = "AwObjektTyp";
		private const string WcPropertyValue = "WC";
		private const string KüchenspülePropertyValue = "Küche";

		/// <summary>
		/// Maps every filtered section to its info; built by ErstelleTeilstreckenInfos and read by
		/// the propagation and result loops of the same call.
		/// </summary>
		private Dictionary<Teilstrecke, AbwasserTeilstreckenInfo> _abwasserTeilstreckenInfosDict = null!;

		/// <summary>
		/// Fallback options for objects without a fixed or known discharge coefficient id.
		/// </summary>
		private GleichzeitigkeitOptionen _defaultGleichzeitigkeit = null!;

		private GleichzeitigkeitOptionen[] _dimensioningOptionsGleichzeitigkeiten = null!;

		/// <summary>
		/// Symbol ids matched against BauteilSymbolId when counting; filled only in the
		/// constructor.
		/// </summary>
		private HashSet<string> _küchenspülenSymbolIds = null!;

		private HashSet<string> _wcSymbolIds = null!;

		public SchmutzwasserAbflussBerechnungsService(IComponentRepository bauteilRepository)
		{
			BestimmeWcUndSpülenSymbolIds(bauteilRepository);
		}

		/// <summary>
		/// Reads the AwObjektTyp property of each repository component; components without it or
		/// with other values are skipped, and the ids are stored as strings to match
		/// BauteilSymbolId.
		/// </summary>
		private void BestimmeWcUndSpülenSymbolIds(IComponentRepository bauteilRepository)
		{
			_wcSymbolIds = new HashSet<string>();
			_küchenspülenSymbolIds = new HashSet<string>();
			foreach (var component in bauteilRepository.Components)
			{
				var awObjektTyp = component.ComponentData?.GetPropertyValue(AwObjektTypSymbolPropertyKey);
				if (awObjektTyp == null)
				{
					continue;
				}

				switch (awObjektTyp)
				{
					case WcPropertyValue:
						_wcSymbolIds.Add(component.Id.ToString());
						break;
					case KüchenspülePropertyValue:
						_küchenspülenSymbolIds.Add(component.Id.ToString());
						break;
				}
			}
		}

		/// <summary>
		/// Air and rainwater paths are excluded. Each section's Qc is the sum of the summed flows
		/// of its continuous-discharge objects.
		/// </summary>
		public void BerechneDauerAbflussUndGrößterVerbraucher(IEnumerable<IAbwasserFließweg> abwasserFließwege)
		{
			foreach (var kvp in ErmittleTeilstreckenVerbraucher(
				         abwasserFließwege.Where(fw =>
					         fw.Medium != Medium.Luft && fw.Medium != Medium.Regenwasser)
					         .ToArray()))
			{
				var teilstrecke = kvp.Key;
				var teilstreckenEntwässerungsObjekte = kvp.Value;
				var abwasserDaten = teilstrecke.AuslegungsFall.GetAbwasserDaten();

				abwasserDaten.DauerAbflussQc = teilstreckenEntwässerungsObjekte
				                               .Where(b => b.Merkmale.GetAbflussBerechnungsTyp() ==
				                                           AbflussBerechnungsTyp.Dauereinleitung)
				                               .Select(b => b.GetSummenVolumenstrom())
				                               .Sum();

				// Bestimme größter Verbraucher zu dieser Teilstrecke
				abwasserDaten.GrößtesEntwässerungsObjekt = null;
				// Reset before the scan so a section without non-continuous objects ends with a
				// null object and zero.
				abwasserDaten.MaximalerAnschlussWert = Volumenstrom.Zero;
				// Only non-continuous objects compete; the strict less-than keeps the first of
				// equal values, e.g. values 1.5, 2.0, 2.0 select the first 2.0.
				foreach (var entwässerungsObjekt in teilstreckenEntwässerungsObjekte)
				{
					if (entwässerungsObjekt.Merkmale.GetAbflussBerechnungsTyp() != AbflussBerechnungsTyp.Dauereinleitung)
					{
						var anschlusswert = entwässerungsObjekt.GetAnschlussWert();
						if (abwasserDaten.GrößtesEntwässerungsObjekt == null ||
						    abwasserDaten.MaximalerAnschlussWert < anschlusswert)
						{
							abwasserDaten.GrößtesEntwässerungsObjekt = entwässerungsObjekt;
							abwasserDaten.MaximalerAnschlussWert = anschlusswert;
						}
					}
				}
			}
		}

		/// <summary>
		/// Narrows each section's list to concrete EntwässerungsObjekt instances, so other
		/// IEntwässerungsObjekt implementations drop out here.
		/// </summary>
		private static IDictionary<Teilstrecke, IList<EntwässerungsObjekt>> ErmittleTeilstreckenVerbraucher(
			IEnumerable<IAbwasserFließweg> abwasserFließwege)
		{
			var teilstreckenVerbraucher = ErmittleVerbraucherUndDachabläufe(abwasserFließwege);
			var converted = new Dictionary<Teilstrecke, IList<EntwässerungsObjekt>>();
			foreach (var kvp in teilstreckenVerbraucher)
			{
				var teilstreckenVerbraucherList =
					kvp.Value.OfType<EntwässerungsObjekt>().ToList();
				converted[kvp.Key] = teilstreckenVerbraucherList;
			}

			return converted;
		}

		/// <summary>
		///     Ermittelt die Erzeuger/Verbraucher und ggf. angeschlossene Dachabläufe von jeder (teilweise umbrochenen)
		///     Teilstrecke im Fließweg werden die Erzeuger/Verbraucher gesucht, die in einem vorgelagerten Fließweg-Segment
		///     angeordnet sind.
		/// </summary>
		public static IDictionary<Teilstrecke, IList<IEntwässerungsObjekt>> ErmittleVerbraucherUndDachabläufe(
			IEnumerable<IAbwasserFließweg> abwasserFließwege)
		{
			// Materialises a non-array input once so the single pass below can use a plain array.
			if (abwasserFließwege is not IAbwasserFließweg[])
			{
				abwasserFließwege = abwasserFließwege.ToArray();
			}

			var teilstreckenVerbraucher = new Dictionary<Teilstrecke, IList<IEntwässerungsObjekt>>();
			// All flow paths share one dictionary, so a section on several paths collects the
			// objects of each of them.
			foreach (var abwasserFließweg in (IAbwasserFließweg[])abwasserFließwege)
			{
				ErmittleVerbraucherUndDachabläufe(abwasserFließweg, teilstreckenVerbraucher);
			}

			return teilstreckenVerbraucher;
		}

		/// <summary>
		/// The drainage object of a flow path is the last IEntwässerungsObjekt on its first
		/// section. It is then added to every section in flow direction up to and including the
		/// first section that contains a lifting plant.
		/// </summary>
		private static void ErmittleVerbraucherUndDachabläufe(IAbwasserFließweg fließweg,
			IDictionary<Teilstrecke, IList<IEntwässerungsObjekt>> teilstreckenVerbraucher)
		{
			var abwTeilstrecken = fließweg.TeilstreckenInFließrichtung().ToArray();
			// Indexes the first element, so a flow path without sections throws here.
			var firstABwasserTeilstrecke = abwTeilstrecken[0];
			var abwasserAsszimiliertesEntwässerungsObjekt = (firstABwasserTeilstrecke as Teilstrecke)
				?.Bauteile.OfType<IEntwässerungsObjekt>().LastOrDefault();

			var gegenfließwegBautielVorhanden = false;
			foreach (var abwasserTeilstrecke in abwTeilstrecken)
			{
				IList<IEntwässerungsObjekt>? verbraucher;
				// Every visited section gets an entry, even when the object is no longer added to
				// it, so sections after a lifting plant appear with empty lists.
				if (!teilstreckenVerbraucher.TryGetValue(abwasserTeilstrecke, out verbraucher))
				{
					verbraucher = new List<IEntwässerungsObjekt>();
					teilstreckenVerbraucher.Add(abwasserTeilstrecke, verbraucher);
				}

				if (abwasserAsszimiliertesEntwässerungsObjekt != null && !gegenfließwegBautielVorhanden)
				{
					verbraucher.Add(abwasserAsszimiliertesEntwässerungsObjekt);
				}


				// The flag is set only after the add above, so the section holding the lifting
				// plant still receives the object and only later sections do not.
				if (!gegenfließwegBautielVorhanden)
				{
					gegenfließwegBautielVorhanden =
						abwasserTeilstrecke.Bauteile.OfType<AbwasserHebeAnlageBase>().Any();
				}
			}
		}

		/// <summary>
		/// The default coefficient id must match exactly one option, or Single throws.
		/// gleichzeitigkeitsFaktor must be non-null whenever a section ends up with more than one
		/// coefficient result.
		/// </summary>
		public void BerechneSchmutzwasserAbfluss(
			IEnumerable<Teilstrecke> teilstrecken,
			string? defaultGleichzeitigkeitsId,
			GleichzeitigkeitOptionen[] dimensioningOptionsGleichzeitigkeiten,
			Verhältnis? gleichzeitigkeitsFaktor,
			bool indicateProgress = true)
		{
			var teilstreckenArray = teilstrecken.Where(ts =>
				// Belüftungs-Teilstrecken haben bei der Schmutzwasserabflussberechnung keine relevanz
				// Regenwasser-Teilstrecken spielen auch keine Rolle
				// Auch wenn Teilstrecke ausgeschaltet zählen diese noch zum SW-Abfluss Qww
				ts.Medium != Medium.Luft && ts.Medium != Medium.Regenwasser).ToArray();
			_dimensioningOptionsGleichzeitigkeiten = dimensioningOptionsGleichzeitigkeiten;
			_defaultGleichzeitigkeit =
				dimensioningOptionsGleichzeitigkeiten.Single(a => a.AbflusskennzahlId == defaultGleichzeitigkeitsId);

			// The first pass works on the info objects created here; the later passes iterate all
			// sections in the dictionary, including those without an own object.
			var entwässerungObjektTeilstrecken = ErstelleTeilstreckenInfos(teilstreckenArray);
			BestimmeTeilstreckenInfos(entwässerungObjektTeilstrecken);
			// Raw Qww per coefficient and the WC and sink counts are computed for every section
			// before any clamping, because the next loop reads the finished
			// AbflussKennzahlErgebnisse.
			foreach (var abwasserTeilstreckenInfoKVP in _abwasserTeilstreckenInfosDict)
			{
				var curAbwasserTeilstreckenInfo = abwasserTeilstreckenInfoKVP.Value;
				BerechneSchmutzwasserAbfluss(curAbwasserTeilstreckenInfo);
				BerechneAnzahlWCsSpülenBögenUndDuMax(curAbwasserTeilstreckenInfo);
			}

			foreach (var abwasserTeilstreckenInfoKVP in _abwasserTeilstreckenInfosDict)
			{
				var teilstrecke = abwasserTeilstreckenInfoKVP.Key;
				var curAbwasserTeilstreckenInfo = abwasserTeilstreckenInfoKVP.Value;
				var abwasserDaten = teilstrecke.AuslegungsFall.GetAbwasserDaten();
				// Read before the combination step so the largest connection value from
				// BerechneDauerAbflussUndGrößterVerbraucher can act as a lower bound below.
				var maximalKalkulierterVolumenstrom = abwasserDaten.MaximalerAnschlussWert;

				foreach (var abfluskennzahlErgebnis in abwasserDaten.AbflussKennzahlErgebnisse)
				{
					var erlaubterMaxAnschlusswert =
						curAbwasserTeilstreckenInfo.GetMaxAnschlusswertFürAbflusskennzahlId(
							abfluskennzahlErgebnis.AbflusskennzahlId);
					// Raises Qww to the allowed maximum connection value for that coefficient.
					// Otherwise it caps Qww at the section's total connection values across all
					// coefficients.
					if (abfluskennzahlErgebnis.SchmutzwasserAbflussQww < erlaubterMaxAnschlusswert)
					{
						abfluskennzahlErgebnis.SchmutzwasserAbflussQww = erlaubterMaxAnschlusswert;
					}
					else if (abfluskennzahlErgebnis.SchmutzwasserAbflussQww > abwasserDaten.SummeAnschlusswerte)
					{
						abfluskennzahlErgebnis.SchmutzwasserAbflussQww = abwasserDaten.SummeAnschlusswerte;
					}
				}

				BerechneSchmutzwasserAbflussQwwMitGleichzeitigkeiten(teilstrecke, gleichzeitigkeitsFaktor);

				// Falls Gleichzeitigkeit nicht gilt (oder keine EW im Szenario), Ergebnis der Berechnung mit Gleichzeitigkeiten ignorieren
				if (abwasserDaten.SchmutzwasserAbflussQww < maximalKalkulierterVolumenstrom)
				{
					abwasserDaten.SchmutzwasserAbflussQww = maximalKalkulierterVolumenstrom;
				}
			}
		}

		/// <summary>
		/// Starting at each section with its own drainage object, the loop follows the single
		/// outgoing collecting-medium section until none remains. At each step it hands the current
		/// section's coefficient-grouped objects to the downstream section.
		/// </summary>
		private void BestimmeTeilstreckenInfos(IEnumerable<AbwasserTeilstreckenInfo> entwässerungObjektTeilstrecken)
		{
			// Verbraucher auf gefüllte Teilstrecken verteilen (von der Verbrauchssenke nach oben ziehen).
			// Dabei auch Sammel-Hebe-Anlagen berücksichtigen, und deren Volumenströme gilt jeweils deren Fho-ID.
			// Wenn mehrere Hebe-Anlagen auf einer Delta-Teilstrecke, dann Volumenstrom Pumpe gibt Erhöhung der Gleichzeitigkeit im Abflusssumme Qc (Tabelle 21) an
			// Daher: Beim ermittlen der Verbraucher senkenseitig immer bis zur nächsten Hebe-Anlage / Pumpe nach oben ziehen, mit definierter Abflusskennzahl
			foreach (var entwässerungObjektTeilstrecke in entwässerungObjektTeilstrecken)
			{
				var curAbwasserTeilstreckenInfo = entwässerungObjektTeilstrecke;
				while (true)
				{
					// SingleOrDefault throws if a section has several outgoing collecting-medium
					// sections.
					var quellTeilstrecke = curAbwasserTeilstreckenInfo.Teilstrecke.AuslegungsFall.AbgehendeTeilstrecken
						.SingleOrDefault(
							ts => ts.Medium.IstAbwasserSammelMedium());

					if (quellTeilstrecke == null)
					{
						break;
					}

					// The downstream section must be in the dictionary; a section filtered out,
					// such as one carrying air or rainwater, raises a KeyNotFoundException.
					var quellAbwasserTeilstreckenInfo = _abwasserTeilstreckenInfosDict[quellTeilstrecke];

					var quellHebeAnlageOptional = curAbwasserTeilstreckenInfo.Teilstrecke.Bauteile
						.OfType<AbwasserHebeAnlageBase>().FirstOrDefault();
					var nächsteHebeAnlageMitVolumenstrom =
						quellAbwasserTeilstreckenInfo.Teilstrecke.Bauteile.OfType<IHatHebeAnlagenVolumenstrom>()
							.FirstOrDefault();
					// A downstream pump counts only if it is itself a lifting plant or has a
					// positive pump flow; otherwise it is treated as absent.
					if (nächsteHebeAnlageMitVolumenstrom is not AbwasserHebeAnlageBase && (
						    nächsteHebeAnlageMitVolumenstrom?.PumpenVolumenstrom == null ||
						    nächsteHebeAnlageMitVolumenstrom.PumpenVolumenstrom.Value <= Volumenstrom.Zero))
					{
						nächsteHebeAnlageMitVolumenstrom = null;
					}

					// Objects pass on unless the current section has a lifting plant and the
					// downstream section has a counting pump. The walk itself continues downstream
					// in both cases.
					if (quellHebeAnlageOptional == null || nächsteHebeAnlageMitVolumenstrom == null)
					{
						foreach (var kvp in curAbwasserTeilstreckenInfo.GleichzeitigkeitsEntwässerungsObjekteDict)
						{
							var gleichzeitgkeit = kvp.Key;
							foreach (var kvpVerbraucher in kvp.Value)
							{
								quellAbwasserTeilstreckenInfo.AddEntwässerungsObjectMitGleichzeitigkeit(kvpVerbraucher,
									gleichzeitgkeit);
							}
						}
					}

					// Advancing hands on the downstream section's whole registry in the next step,
					// including the objects it received before.
					curAbwasserTeilstreckenInfo = quellAbwasserTeilstreckenInfo;
				}
			}
		}

		/// <summary>
		/// Creates an info for every section but returns only those with a drainage object.
		/// SingleOrDefault throws when a section holds more than one. Only Normal-type objects are
		/// registered with a coefficient; sections with other types are still returned as starting
		/// points.
		/// </summary>
		private IEnumerable<AbwasserTeilstreckenInfo> ErstelleTeilstreckenInfos(Teilstrecke[] teilstreckenArray)
		{
			_abwasserTeilstreckenInfosDict = new Dictionary<Teilstrecke, AbwasserTeilstreckenInfo>();

			var abwasserTeilstreckenInfos = new List<AbwasserTeilstreckenInfo>();
			foreach (var ts in teilstreckenArray)
			{
				var abwasserTeilstreckenInfo = new AbwasserTeilstreckenInfo {Teilstrecke = ts};
				_abwasserTeilstreckenInfosDict.Add(ts, abwasserTeilstreckenInfo);
				var entwässerungsobjekt = (ts).Bauteile.OfType<EntwässerungsObjekt>().SingleOrDefault();
				if (entwässerungsobjekt != null)
				{
					if (entwässerungsobjekt.Merkmale.GetAbflussBerechnungsTyp() == AbflussBerechnungsTyp.Normal)
					{
						var gleichzeitigkeit =
							GetGleichzeitigkeitFromEntwässerungsObject(entwässerungsobjekt);
						abwasserTeilstreckenInfo.AddEntwässerungsObjectMitGleichzeitigkeit(entwässerungsobjekt,
							gleichzeitigkeit);
					}

					abwasserTeilstreckenInfos.Add(abwasserTeilstreckenInfo);
				}
			}

			return abwasserTeilstreckenInfos;
		}

		/// <summary>
		///     5.4
		///     Bestimmung des Abwasserabflusses in den einzelnen Rohrsträngen
		/// </summary>
		private void BerechneSchmutzwasserAbfluss(
			AbwasserTeilstreckenInfo curAbwasserTeilstreckenInfo)
		{
			var teilstrecke = curAbwasserTeilstreckenInfo.Teilstrecke;
			var abwasserDaten = teilstrecke.AuslegungsFall.GetAbwasserDaten();
			abwasserDaten.SchmutzwasserAbflussQww = Volumenstrom.Zero;
			abwasserDaten.AbflussKennzahlErgebnisse = new List<AbwasserTeilstreckenErgebnis.AbflussKennzahlErgebnis>();

			var maxAnschlusswert = Volumenstrom.Zero;
			foreach (var gleichzeitigkeitsEntwässerungsObjekte in curAbwasserTeilstreckenInfo
				         .GleichzeitigkeitsEntwässerungsObjekteDict)
			{
				var abwasserabflusskennzahl = gleichzeitigkeitsEntwässerungsObjekte.Key;
				var summenAnschlusswert =
					gleichzeitigkeitsEntwässerungsObjekte.Value.Sum(b => b.GetSummenVolumenstrom());
				maxAnschlusswert += summenAnschlusswert;

				var abflussQww = Volumenstrom.FromLtrProSek(
					abwasserabflusskennzahl.Abflusskennzahl * Math.Sqrt(summenAnschlusswert.InLtrProSek));
				var abflussKennzahlErgebnis = new AbwasserTeilstreckenErgebnis.AbflussKennzahlErgebnis
				{
					AbflusskennzahlId = abwasserabflusskennzahl.AbflusskennzahlId,
					SummeAnschlusswerte = summenAnschlusswert,
					SchmutzwasserAbflussQww = abflussQww
				};
				abwasserDaten.AbflussKennzahlErgebnisse.Add(abflussKennzahlErgebnis);
			}

			// Eindeutige Abflusskennzahl wird für Teilstrecken-Farben benutzt
			if (!teilstrecke.Medium.IstBelüftbaresAbwasserMedium())
			{
				// Sections whose medium is not ventilatable wastewater get coefficient 1. Others
				// get the coefficient only when exactly one group exists, and null for zero or
				// several.
				abwasserDaten.EindeutigeAbflusskennzahl = 1d;
			}
			else
			{
				abwasserDaten.EindeutigeAbflusskennzahl =
					curAbwasserTeilstreckenInfo.GleichzeitigkeitsEntwässerungsObjekteDict.Count == 1
						? curAbwasserTeilstreckenInfo.GleichzeitigkeitsEntwässerungsObjekteDict.First().Key.Abflusskennzahl
						: null;
			}


			abwasserDaten.SummeAnschlusswerte = maxAnschlusswert;
		}

		/// <summary>
		/// The result with the highest Qww counts in full and all others are scaled by the factor,
		/// e.g. 2.0 and 1.0 l/s with factor 0.5 give 2.0 + 0.5 = 2.5 l/s. With exactly one result
		/// the factor is never read.
		/// </summary>
		internal static void BerechneSchmutzwasserAbflussQwwMitGleichzeitigkeiten(Teilstrecke teilstrecke,
			Verhältnis? gleichzeitigkeitsFaktor)
		{
			var results = teilstrecke.AuslegungsFall.GetAbwasserDaten().AbflussKennzahlErgebnisse.ToArray();

			// Empty means "no drain water flows through this line"
			if (!results.Any())
			{
				// Returning early leaves the zero Qww set in BerechneSchmutzwasserAbfluss, which
				// the caller then raises to the largest connection value.
				return;
			}

			var maxAbflussKennzahlErgebnis = teilstrecke.AuslegungsFall.GetAbwasserDaten().AbflussKennzahlErgebnisse
				.OrderByDescending(a => a.SchmutzwasserAbflussQww).First();

			var abflussQww = Volumenstrom.Zero;

			foreach (var abflussKennzahlErgebnis in teilstrecke.AuslegungsFall.GetAbwasserDaten()
				         .AbflussKennzahlErgebnisse)
			{
				if (abflussKennzahlErgebnis == maxAbflussKennzahlErgebnis)
				{
					abflussQww += abflussKennzahlErgebnis.SchmutzwasserAbflussQww;
				}
				else
				{
					abflussQww += abflussKennzahlErgebnis.SchmutzwasserAbflussQww * gleichzeitigkeitsFaktor!.Value.Value;
				}
			}

			teilstrecke.AuslegungsFall.GetAbwasserDaten().SchmutzwasserAbflussQww = abflussQww;
		}

		/// <summary>
		/// Each object counts at most once, as a WC first, and only objects registered with a
		/// coefficient, i.e. Normal-type ones, are counted.
		/// </summary>
		private void BerechneAnzahlWCsSpülenBögenUndDuMax(AbwasserTeilstreckenInfo curAbwasserTeilstreckenInfo)
		{
			var teilstrecke = curAbwasserTeilstreckenInfo.Teilstrecke;
			int anzahlWCs = 0;
			int anzahlKüchenspülen = 0;
			foreach (var gleichzeitigkeitsEntwässerungsObjekte in curAbwasserTeilstreckenInfo
				         .GleichzeitigkeitsEntwässerungsObjekteDict)
			{
				foreach (var entwässerungsObjekt in gleichzeitigkeitsEntwässerungsObjekte.Value)
				{
					if (_wcSymbolIds.Contains(entwässerungsObjekt.BauteilSymbolId))
					{
						anzahlWCs++;
					}
					else if (_küchenspülenSymbolIds.Contains(entwässerungsObjekt.BauteilSymbolId))
					{
						anzahlKüchenspülen++;
					}
				}
			}

			teilstrecke.AuslegungsFall.GetAbwasserDaten().AnzahlWCs = anzahlWCs;
			teilstrecke.AuslegungsFall.GetAbwasserDaten().AnzahlKüchenspülen = anzahlKüchenspülen;
		}

		/// <summary>
		/// A fixed coefficient id takes precedence when it matches an option; an unknown id falls
		/// back to the default, and a duplicated id makes SingleOrDefault throw.
		/// </summary>
		private GleichzeitigkeitOptionen GetGleichzeitigkeitFromEntwässerungsObject(
			EntwässerungsObjekt entwässerungsObjekt)
		{
			if (entwässerungsObjekt.Merkmale.FestgelegteAbflusskennzahlId != null)
			{
				var gleichzeitigkeit =
					_dimensioningOptionsGleichzeitigkeiten.SingleOrDefault(a =>
						a.AbflusskennzahlId == entwässerungsObjekt.Merkmale.FestgelegteAbflusskennzahlId);
				if (gleichzeitigkeit != null)
				{
					return gleichzeitigkeit;
				}
			}

			return _defaultGleichzeitigkeit;
		}
	}
}
