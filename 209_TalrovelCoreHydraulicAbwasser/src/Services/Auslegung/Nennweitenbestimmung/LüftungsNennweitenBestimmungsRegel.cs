/*
 * Assigns pipe sizes (nominal diameters) to the air-carrying segments of a drainage network. It
 * starts from the ventilation start segments of the given flow paths and walks the network
 * depth-first, so every downstream segment is sized before the segment that feeds it. Each unsized
 * air segment first has its candidate pipes trimmed so it is never smaller than any downstream air
 * segment. It then gets a minimum size from a rule chosen by its segment type, and the smallest
 * candidate meeting that minimum is assigned, with a design reason recorded. When no candidate is
 * large enough, an error is added to the shared message collection and the largest candidate is
 * used, so sizing continues.
 */
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung
{

	public class LüftungsNennweitenBestimmungsRegel
	{
		/// <summary>
		/// Receives the sizing errors that do not abort the run, such as a minimum size that no
		/// available pipe reaches.
		/// </summary>
		private readonly IMessageCollection _messageCollection;
		/// <summary>
		/// Each pair is (lower bound of the reference nominal size, resulting minimum vent size);
		/// GetPassendeNennweite reads the entries as ascending intervals, so the first values must
		/// stay sorted.
		/// </summary>
		private readonly Tuple<int, int>[] _nebenlüftungsNennweitenTabelle =
		{
			Tuple.Create(60, 50),
			Tuple.Create(70, 50),
			Tuple.Create(80, 50),
			Tuple.Create(90, 50),
			Tuple.Create(100, 50),
			Tuple.Create(125, 70),
			Tuple.Create(150, 80),
			Tuple.Create(200, 100)
		};

		/// <summary>
		/// Same (lower bound, minimum size) layout as the secondary-vent table, used only for
		/// bypass vents; the first values must stay ascending.
		/// </summary>
		private readonly Tuple<int, int>[] _umgehungslüftungsNennweitenTabelle =
		{
			Tuple.Create(50, 40),
			Tuple.Create(60, 40),
			Tuple.Create(70, 50),
			Tuple.Create(80, 50),
			Tuple.Create(90, 60),
			Tuple.Create(100, 60)
		};

		public LüftungsNennweitenBestimmungsRegel(IMessageCollection messageCollection)
		{
			_messageCollection = messageCollection;
		}

		/// <summary>
		/// The dictionary must hold an entry for every air segment that reaches sizing without a
		/// pipe, because it is read with the indexer, which throws for a missing key.
		/// </summary>
		public void DimensioniereLüftungsFließwege(IEnumerable<IAbwasserFließweg> abwasserFließwege, IDictionary<Teilstrecke, IRohr[]> verfügbareRohre)
		{
			var startTeilstrecken = abwasserFließwege.ErmittleLüftungsStartTeilstrecken();
			DimensioniereTeilstrecken(startTeilstrecken, verfügbareRohre);
		}

		private void DimensioniereTeilstrecken(IEnumerable<Teilstrecke> startTeilstrecken, IDictionary<Teilstrecke, IRohr[]> verfügbareRohre)
		{
			// One visited set is shared across all start segments, so a segment reachable from
			// several starts is sized only once.
			var bereitsBesuchteTeilstrecken = new HashSet<Teilstrecke>();
			foreach (var teilstrecke in startTeilstrecken)
			{
				DimensioniereTeilstrecke(teilstrecke, verfügbareRohre, bereitsBesuchteTeilstrecken);
			}
		}

		private void DimensioniereTeilstrecke(Teilstrecke teilstrecke, IDictionary<Teilstrecke, IRohr[]> verfügbareRohre, ISet<Teilstrecke> bereitsBesuchteTeilstrecken)
		{
			// Wegen Umlüftungen & Umgehungslüftungen muss eine rekursive Betrachtung der Teilstrecken durchgeführt werden.
			if (bereitsBesuchteTeilstrecken.Contains(teilstrecke))
			{
				// Returning here also stops endless recursion when segments are reached a second
				// time through circulation or bypass vents.
				return;
			}

			bereitsBesuchteTeilstrecken.Add(teilstrecke);

			var abgehendeTeilstrecken = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.ToArray();

			foreach (var abgehendeTeilstrecke in abgehendeTeilstrecken)
			{
				// Children are handled before the current segment, because the rules below read
				// the Rohr.Nennweite of downstream segments, which must already be set.
				DimensioniereTeilstrecke(abgehendeTeilstrecke, verfügbareRohre, bereitsBesuchteTeilstrecken);
			}

			// Die Lüftung wird evtl. schon bekanntem Rohr dimensioniert
			if (teilstrecke.Medium == Medium.Luft && teilstrecke.Rohr == null)
			{
				// Segments that already carry a pipe are kept as they are and only serve as
				// references for their upstream segments.
				DimensioniereLüftungsTeilstrecke(teilstrecke, verfügbareRohre[teilstrecke]);
			}
		}

		internal void DimensioniereLüftungsTeilstrecke(Teilstrecke teilstrecke, IRohr[] verfügbareRohre)
		{
			var abgehendeTeilstrecken = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.ToArray();
			// The candidate array is passed by ref, so every type rule below works only with the
			// trimmed list.
			BeachteSteteNennweitenVerjüngung(teilstrecke, abgehendeTeilstrecken, ref verfügbareRohre);
			switch ((TeilstreckenTyp.Abwasser)teilstrecke.Merkmale.TeilstreckenTyp)
			{
				case TeilstreckenTyp.Abwasser.Hauptlüftung:
					DimensioniereHauptlüftung(teilstrecke, verfügbareRohre, abgehendeTeilstrecken);
					break;
				case TeilstreckenTyp.Abwasser.Sammelhauptlüftung:
					DimensioniereSammelhauptlüftung(teilstrecke, verfügbareRohre, abgehendeTeilstrecken);
					break;
				case TeilstreckenTyp.Abwasser.Belüftungsventil:
					DimensioniereBelüftungsventil(teilstrecke, verfügbareRohre);
					break;
				case TeilstreckenTyp.Abwasser.DirekteNebenlüftung:
					DimensioniereDirekteNebenlüftung(teilstrecke, verfügbareRohre, abgehendeTeilstrecken);
					break;
				case TeilstreckenTyp.Abwasser.IndirekteNebenlüftung:
					DimensioniereIndirekteNebenlüftung(teilstrecke, verfügbareRohre, abgehendeTeilstrecken);
					break;
				case TeilstreckenTyp.Abwasser.Umlüftung:
					DimensioniereUmlüftung(teilstrecke, verfügbareRohre);
					break;
				case TeilstreckenTyp.Abwasser.Umgehungslüftung:
					DimensioniereUmgehungslüftung(teilstrecke, verfügbareRohre);
					break;
				default:
					// Any air segment type not handled above aborts the whole run with this
					// exception instead of being reported to the message collection.
					throw new NotImplementedException($"Dimensionierung: Lüftungstyp '{teilstrecke.Merkmale.TeilstreckenTyp}' wird noch nicht unterstützt");
			}
		}

		private void BeachteSteteNennweitenVerjüngung(Teilstrecke teilstrecke, Teilstrecke[] abgehendeTeilstrecken, ref IRohr[] verfügbareRohre)
		{
			// Downstream air segments must already have a pipe here; the depth-first order in
			// DimensioniereTeilstrecke provides this.
			var lüftungsNennweiten = abgehendeTeilstrecken.Where(ts => ts.Medium == Medium.Luft).Select(ts => ts.Rohr.Nennweite).ToArray();

			if (lüftungsNennweiten.Any())
			{
				var maxNennweite = lüftungsNennweiten.Max();
				// SkipWhile drops only the leading pipes, so this treats the candidates as sorted
				// by ascending nominal size. Example: candidates 50, 70, 100 and a downstream vent
				// of 70 leave 70 and 100.
				var rohreOhneIDnKleinerAlsEineLüftung = verfügbareRohre.SkipWhile(r => r.Nennweite < maxNennweite).ToArray();

				if (!rohreOhneIDnKleinerAlsEineLüftung.Any())
				{
					// If every candidate is smaller than a downstream vent, only the largest one
					// is kept, so the list is never empty. Example: candidates 50, 70, 100 and a
					// downstream vent of 125 leave only 100.
					rohreOhneIDnKleinerAlsEineLüftung = new[] { verfügbareRohre.Last() };
				}

				if (rohreOhneIDnKleinerAlsEineLüftung.Length < verfügbareRohre.Length)
				{
					var grund = DimensionierungsGrundlagen.Hydraulic.GetGrundEntferneZuKleineRohreNachfolgendeTeilstrecke(rohreOhneIDnKleinerAlsEineLüftung.First().Nennweite.ToString());
					// A cut down to a single pipe is recorded as a reduction reason, while a
					// partial cut is only recorded as a note.
					if (rohreOhneIDnKleinerAlsEineLüftung.Length == 1)
					{
						teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(grund);
					}
					else
					{
						teilstrecke.AuslegungsGründe.AddHinweis(grund);
					}

					verfügbareRohre = rohreOhneIDnKleinerAlsEineLüftung;
				}
			}
		}

		private void DimensioniereHauptlüftung(Teilstrecke teilstrecke, IRohr[] verfügbareRohre, Teilstrecke[] abgehendeTeilstrecken)
		{
			int mindestNennweite;

			var grund = DimensionierungsGrundlagen.Abwasser.HauptNennweiteNachfolgendeFallleitung;
			var abgehendeSammelTeilstrecken = abgehendeTeilstrecken.Where(ts => ts.Medium.IstAbwasserSammelMedium()).ToArray();
			// With drainage-carrying children, a connected stack or offset sets the minimum;
			// without one, a fixed minimum of 70 applies together with a different reason.
			if (abgehendeSammelTeilstrecken.Any())
			{
				var fallleitung = abgehendeSammelTeilstrecken.FirstOrDefault(ts => ts.Merkmale.TeilstreckenTyp.IstFallleitungOderVerzug());
				if (fallleitung != null)
				{
					mindestNennweite = fallleitung.Rohr.Nennweite;
				}
				else
				{
					mindestNennweite = 70;
					grund = DimensionierungsGrundlagen.Abwasser.HauptNachfolgendeSammelleitung;
				}
			}
			else
			{
				// Without drainage children, the first child of any kind sets the minimum; a
				// segment with no children falls back to 70.
				mindestNennweite = abgehendeTeilstrecken.FirstOrDefault()?.Rohr.Nennweite ?? 70;
			}

			DimensioniereGrößerGleichMindestNennweite(teilstrecke, verfügbareRohre, mindestNennweite, grund);
		}

		private void DimensioniereSammelhauptlüftung(Teilstrecke teilstrecke, IRohr[] verfügbareRohre, IEnumerable<Teilstrecke> abgehendeTeilstrecken)
		{
			var abgehendeTeilstrecken_Array = abgehendeTeilstrecken as Teilstrecke[] ?? abgehendeTeilstrecken.ToArray();
			// Collects the main vents reached through this segment, looking through nested
			// collecting main vents.
			var anhängigeHauptlüftungen = ErmittleAnhängigeHauptlüftungen(abgehendeTeilstrecken_Array).ToArray();

			if (anhängigeHauptlüftungen.Any())
			{
				var querschnitt = Fläche.Zero;
				foreach (var hauptlüftung in anhängigeHauptlüftungen)
				{
					querschnitt += hauptlüftung.Rohr.Innendurchmesser.Querschnitt;
				}

				querschnitt *= 0.5; // nur 50% der Rohrleitungen der nachfolgenden Hauptlüftungen dürfen angerechnet werden

				// The halved total area is turned back into a circle diameter, d = sqrt(4A/π).
				// Example: two main vents with 100 mm inner diameter give 2 × 7854 mm², halved
				// 7854 mm², so a required inner diameter of 100 mm.
				var mindestDurchmesserSammelleitung = Durchmesser.FromMilliMeter(Math.Sqrt((querschnitt.InQuadratMillimeter * 4.0) / Math.PI));
				var größteHauptlüftungsNennweite = anhängigeHauptlüftungen.Max(ts => ts.Rohr.Nennweite);

				// The chosen pipe must both be strictly larger in nominal size than the largest
				// connected main vent and meet the required inner diameter.
				teilstrecke.Rohr = verfügbareRohre.FirstOrDefault(r => r.Nennweite > größteHauptlüftungsNennweite && r.Innendurchmesser >= mindestDurchmesserSammelleitung);
				if (teilstrecke.Rohr == null)
				{
					// The error is only collected; the pipe stays null, so the fallback further
					// down assigns the largest candidate.
					_messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_SammelHauptZuKlein(größteHauptlüftungsNennweite.ToString(), mindestDurchmesserSammelleitung.GetGlobalDisplayStringInMm()), null), Messages.Contracts.MessageLevel.Error);
				}
			}
			else
			{
				// Without connected main vents, the largest downstream nominal size is used, and
				// it is raised to at least 70.
				var mindestNennweite = 0;
				if (abgehendeTeilstrecken_Array.Any())
				{
					mindestNennweite = abgehendeTeilstrecken_Array.Max(ts => ts.Rohr.Nennweite);
				}

				if (mindestNennweite < 70)
				{
					mindestNennweite = 70;
				}

				teilstrecke.Rohr = verfügbareRohre.FirstOrDefault(r => r.Nennweite >= mindestNennweite);
			}

			if (teilstrecke.Rohr != null)
			{
				// The second argument is true whenever the chosen pipe is not the first candidate.
				teilstrecke.AuslegungsGründe.AddGrund(DimensionierungsGrundlagen.Abwasser.SammelNachfolgendeHauptlüftungen, teilstrecke.Rohr != verfügbareRohre.First());
			}
			else
			{
				// Reached when no candidate meets the requirement, in either branch.
				teilstrecke.Rohr = verfügbareRohre.Last();
				teilstrecke.AuslegungsGründe.AddGrundFürReduzierungAuf1Rohr(DimensionierungsGrundlagen.Abwasser.GrößtesVerfügbaresRohr);
			}
		}

		private IEnumerable<Teilstrecke> ErmittleAnhängigeHauptlüftungen(IEnumerable<Teilstrecke> abgehendeTeilstrecken)
		{
			var ergebnis = new List<Teilstrecke>();

			// Gabelung, die Teilstrecken können sowohl Hauptlüftungen als auch Sammelhauptlüftungen sein
			foreach (var teilstrecke in abgehendeTeilstrecken)
			{
				// Only main vents are collected and only collecting main vents are searched
				// further; all other segment types are ignored.
				if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Hauptlüftung)
				{
					// hat Hauptlüftungen gefunden
					ergebnis.Add(teilstrecke);
				}
				else if (teilstrecke.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Sammelhauptlüftung)
				{
					// ist Sammelhauptlüftung, suche rekursiv weiter
					ergebnis.AddRange(ErmittleAnhängigeHauptlüftungen(teilstrecke.AuslegungsFall.AbgehendeTeilstrecken));
				}
			}

			return ergebnis;
		}

		private void DimensioniereBelüftungsventil(Teilstrecke teilstrecke, IRohr[] verfügbareRohre)
		{
			// re: Systemtrennung
			var letzteSammelOderEinzelAnschluss = teilstrecke.TryGetLetzteEinzelOderSammelanschlussLeitungen().LastOrDefault();
			// If no last single or collecting connection line is found, the first
			// drainage-carrying child is used instead.
			if (letzteSammelOderEinzelAnschluss == null)
			{
				letzteSammelOderEinzelAnschluss = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault(ts => ts.Medium.IstAbwasserSammelMedium());
			}

			var mindestnennweite = 50;
			if (letzteSammelOderEinzelAnschluss != null)
			{
				var abwasserDaten = letzteSammelOderEinzelAnschluss.AuslegungsFall.GetAbwasserDaten();
				// A total wastewater flow of at least 7.5 l/s raises the minimum from 50 to 90;
				// without a reference segment the minimum stays 50.
				if (abwasserDaten.GesamtAbwasserAbflussQtot.InLtrProSek >= 7.5)
				{
					mindestnennweite = 90;
				}
			}

			var grund = DimensionierungsGrundlagen.Abwasser.VentilQtotLetzteSammelOderEinzelanschluss;

			DimensioniereGrößerGleichMindestNennweite(teilstrecke, verfügbareRohre, mindestnennweite, grund);
		}

		private void DimensioniereDirekteNebenlüftung(Teilstrecke teilstrecke, IRohr[] verfügbareRohre, Teilstrecke[] abgehendeTeilstrecken)
		{
			int mindestnennweite;
			// A drainage-carrying child means the vent size is taken from the table, using the
			// nominal size of the stack this vent belongs to.
			if (abgehendeTeilstrecken.FirstOrDefault(ts => ts.Medium.IstAbwasserSammelMedium()) != null)
			{
				var mindestennweiteReferenz = GetNennweiteVonFallleitungOderLüftungAmAnfangVonDirekterNebenlüftung(teilstrecke);
				mindestnennweite = GetPassendeNennweite(mindestennweiteReferenz, _nebenlüftungsNennweitenTabelle);

				DimensioniereGrößerGleichMindestNennweite(teilstrecke, verfügbareRohre, mindestnennweite, DimensionierungsGrundlagen.Abwasser.NachTabelleFürNebenlüftungen);
			}
			else
			{
				// keine Fallleitung angeschlossen
				// => z.B. Installationen im 1. UG -> diese werden über die Lüftung des Strangs belüftet, welcher an der nächsthöheren Etage beginnt
				var zuEntlüftendeTS = abgehendeTeilstrecken.FirstOrDefault(ts => ts.Medium == Medium.Abwasser)
					?? abgehendeTeilstrecken.FirstOrDefault(); // Da nur 1 Entwässerungsanlage zulässig ist, gibt es ggf. keine Abzweige mit Med. Abw.
				// Falls back from a wastewater child to any child, and finally to the smallest
				// candidate, which makes the smallest candidate the result.
				var mindestenNennweiteReferenz = zuEntlüftendeTS?.Rohr.Nennweite ?? verfügbareRohre.First().Nennweite;
				DimensioniereGrößerGleichMindestNennweite(teilstrecke, verfügbareRohre, mindestenNennweiteReferenz, DimensionierungsGrundlagen.Abwasser.NennweiteNachfolgendeTeilstrecke);
			}
		}

		private int GetNennweiteVonFallleitungOderLüftungAmAnfangVonDirekterNebenlüftung(Teilstrecke direkteNebenLüftung)
		{
			var lüftung = direkteNebenLüftung;
			// First climbs upward through chained direct secondary vents, following the incoming
			// air segment each time.
			while (lüftung.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.DirekteNebenlüftung)
			{
				var hauptLüftung = lüftung.AuslegungsFall.EingehendeTeilstrecken.FirstOrDefault(ts => ts.Medium == Medium.Luft);
				if (hauptLüftung == null)
				{
					// This exception is thrown and ends the whole sizing run; it is not added to
					// the message collection.
					throw new InvalidTeilstreckenException(lüftung, DitaTextFactory.AW_DirekteNebenLueftungOhneHauptLueftung(), null);
				}

				lüftung = hauptLüftung;
			}

			// Then walks downward through main vents until it reaches a stack; each step needs
			// exactly one outgoing main vent or stack, otherwise the run ends with an exception.
			while (lüftung.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Fallleitung)
			{
				var abgehendeTeilstrecken = lüftung.AuslegungsFall.AbgehendeTeilstrecken.Where(ts => ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Hauptlüftung || (ts.Merkmale.TeilstreckenTyp == TeilstreckenTyp.Abwasser.Fallleitung)).ToArray();

				if (abgehendeTeilstrecken.Length != 1)
				{
					throw new InvalidTeilstreckenException(lüftung, DitaTextFactory.AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken(), null);
				}

				lüftung = abgehendeTeilstrecken.Single();
			}

			return lüftung.Rohr.Nennweite;
		}

		private void DimensioniereIndirekteNebenlüftung(Teilstrecke teilstrecke, IRohr[] verfügbareRohre, Teilstrecke[] abgehendeTeilstrecken)
		{
			// The out value is the last single or collecting connection line passed on the way; it
			// stays null if the first drainage segment is already something else.
			var erste_NichtEinzelOderSammelanschlussLeitung = TryGetErsteNichtEinzelOderSammelanschlussLeitung(teilstrecke, out var letzteSammelanschlussOderEinzel);
			if (erste_NichtEinzelOderSammelanschlussLeitung != null)
			{
				int mindestnennweite;
				if (letzteSammelanschlussOderEinzel != null
					&& erste_NichtEinzelOderSammelanschlussLeitung.Merkmale.TeilstreckenTyp != TeilstreckenTyp.Abwasser.Fallleitung)
				{
					// If connection lines come before a segment that is not a stack, the last
					// connection line is the reference; otherwise the first segment after the
					// connection lines is the reference.
					mindestnennweite = GetPassendeNennweite(letzteSammelanschlussOderEinzel.Rohr.Nennweite, _nebenlüftungsNennweitenTabelle);
				}
				else
				{
					mindestnennweite = GetPassendeNennweite(erste_NichtEinzelOderSammelanschlussLeitung.Rohr.Nennweite, _nebenlüftungsNennweitenTabelle);
				}

				DimensioniereGrößerGleichMindestNennweite(teilstrecke, verfügbareRohre, mindestnennweite, DimensionierungsGrundlagen.Abwasser.NachTabelleFürNebenlüftungen);
			}
			else
			{
				// keine Fallleitung angeschlossen
				// => z.B. Installationen im 1. UG -> diese werden über die Lüftung des Strangs belüftet, welcher an der nächsthöheren Etage beginnt
				var zuEntlüftendeTS = abgehendeTeilstrecken.FirstOrDefault(ts => ts.Medium == Medium.Abwasser)
					?? abgehendeTeilstrecken.FirstOrDefault(); // Da nur 1 Entwässerungsanlage zulässig ist, gibt es ggf. keine Abzweige mit Med. Abw.
				// Same fallback chain as for direct secondary vents: wastewater child, then any
				// child, then the smallest candidate.
				var mindestenNennweiteReferenz = zuEntlüftendeTS?.Rohr.Nennweite ?? verfügbareRohre.First().Nennweite;
				DimensioniereGrößerGleichMindestNennweite(teilstrecke, verfügbareRohre, mindestenNennweiteReferenz, DimensionierungsGrundlagen.Abwasser.NennweiteNachfolgendeTeilstrecke);
			}
		}

		private int GetPassendeNennweite(int referenzNennweite, IReadOnlyList<Tuple<int, int>> nennweitenIntervalle)
		{
			// The interval check is only done for neighbouring entries, so the last entry is
			// reached only through the fallbacks below. Example with the secondary-vent table: 110
			// lies in 100 to 125 and gives 50.
			for (var i = 0; i < nennweitenIntervalle.Count - 1; i++)
			{
				if (referenzNennweite >= nennweitenIntervalle[i].Item1 && referenzNennweite < nennweitenIntervalle[i + 1].Item1)
				{
					return nennweitenIntervalle[i].Item2;
				}
			}

			// Values below the first bound get the first result; values at or above the last bound
			// get the last one. Example: 40 gives 50, and 200 gives 100.
			if (referenzNennweite < nennweitenIntervalle.First().Item1)
			{
				return nennweitenIntervalle.First().Item2;
			}

			return nennweitenIntervalle.Last().Item2;
		}

		private void DimensioniereGrößerGleichMindestNennweite(Teilstrecke teilstrecke, IRohr[] verfügbareRohre, int mindestNennweite, string dimensionierungsGrund)
		{
			// Relies on the candidates being in ascending order, so the first match is the
			// smallest pipe that still meets the minimum.
			teilstrecke.Rohr = verfügbareRohre.FirstOrDefault(r => r.Nennweite >= mindestNennweite);

			if (teilstrecke.Rohr != null)
			{
				teilstrecke.AuslegungsGründe.AddGrund(dimensionierungsGrund, teilstrecke.Rohr != verfügbareRohre.First());
			}
			else
			{
				// Reported as an error but not thrown; the largest candidate is assigned so the
				// segment always ends up with a pipe.
				_messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.AW_MindestLueftungsNennweiteWirdNichtEingehalten(mindestNennweite.ToString()), null), Messages.Contracts.MessageLevel.Error);
				teilstrecke.Rohr = verfügbareRohre.Last();
				teilstrecke.AuslegungsGründe.AddGrund(DimensionierungsGrundlagen.Abwasser.GrößtesVerfügbaresRohr, true);
			}
		}

		private void DimensioniereUmlüftung(Teilstrecke teilstrecke, IRohr[] verfügbareRohre)
		{
			var letzteSammelOderEinzelAnschluss = teilstrecke.TryGetLetzteEinzelOderSammelanschlussLeitungen().LastOrDefault()
				?? teilstrecke.AuslegungsFall.AbgehendeTeilstrecken
					.FirstOrDefault(ts => ts.Medium.IstAbwasserSammelMedium());

			var grund = DimensionierungsGrundlagen.Abwasser.UmlüftungLetzteSammelOderEinzelanschluss;
			// Without a reference segment, the smallest candidate is used, so that candidate is
			// chosen.
			var mindestnennweite = letzteSammelOderEinzelAnschluss?.Rohr.Nennweite ?? verfügbareRohre.First().Nennweite;
			// The minimum is capped at 70 together with its own reason. Example: a connection line
			// of 100 gives a minimum of 70.
			if (mindestnennweite > 70)
			{
				grund = DimensionierungsGrundlagen.Abwasser.UmlüftungMaxDn70;
				mindestnennweite = 70;
			}
			DimensioniereGrößerGleichMindestNennweite(teilstrecke, verfügbareRohre, mindestnennweite, grund);
		}

		#region Umgehungslüftung

		/// <summary>
		/// Gibt die nächste Teilstrecke nach der Reihe der inneren Entwässerungsanlage mit Medium Abwasser zurück bzw. <see langword="null"/>, wenn es keine solche gibt.
		/// </summary>
		/// <param name="lüftungsTeilstrecke">The lüftungs teilstrecke.</param>
		/// <param name="letzteSammelanschlussOderEinzel">Letzte teilstrecke der inneren Entwässerungsanlage mit Medium Abwasser.</param>
		private Teilstrecke TryGetErsteNichtEinzelOderSammelanschlussLeitung(Teilstrecke lüftungsTeilstrecke, out Teilstrecke letzteSammelanschlussOderEinzel)
		{
			// Only the first drainage-carrying child is followed at each step, so other branches
			// are never inspected.
			letzteSammelanschlussOderEinzel = null;
			var nächsteTeilstreckeAbwasser = lüftungsTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault(ts => ts.Medium.IstAbwasserSammelMedium());

			while (nächsteTeilstreckeAbwasser != null && nächsteTeilstreckeAbwasser.IstEinzelOderSammelAnschlussLeitung())
			{
				letzteSammelanschlussOderEinzel = nächsteTeilstreckeAbwasser;
				nächsteTeilstreckeAbwasser = nächsteTeilstreckeAbwasser.AuslegungsFall.AbgehendeTeilstrecken.FirstOrDefault(ts => ts.Medium.IstAbwasserSammelMedium());
			}

			return nächsteTeilstreckeAbwasser;
		}

		private void DimensioniereUmgehungslüftung(Teilstrecke teilstrecke, IRohr[] verfügbareRohre)
		{
			var letzteSammelOderEinzelAnschluss = teilstrecke.TryGetLetzteEinzelOderSammelanschlussLeitungen().LastOrDefault()
				?? teilstrecke.AuslegungsFall.AbgehendeTeilstrecken
						.FirstOrDefault(ts => ts.Medium.IstAbwasserSammelMedium());

			var letzteSammelOderEinzelAnschlussNw = letzteSammelOderEinzelAnschluss?.Rohr.Nennweite;
			// Example with the bypass table: a reference of 80 gives 50, 100 gives 60 through the
			// last-entry fallback, and 40 gives 40.
			var mindestnennweite = GetPassendeNennweite(letzteSammelOderEinzelAnschlussNw ?? verfügbareRohre.First().Nennweite, _umgehungslüftungsNennweitenTabelle);

			DimensioniereGrößerGleichMindestNennweite(teilstrecke, verfügbareRohre, mindestnennweite, DimensionierungsGrundlagen.Abwasser.UmgehungTabelle7);
		}

		#endregion
	}
}
