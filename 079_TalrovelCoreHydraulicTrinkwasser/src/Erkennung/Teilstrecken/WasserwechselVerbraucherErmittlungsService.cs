/*
 * Counts, for each cold or hot water pipe section, how many downstream consumers keep the water
 * exchanging, and stores that number in the section's design-case drinking-water data. The public
 * entry runs a depth-first walk from the first section of each flow path. The walk fills one
 * shared dictionary, bottom-up, that maps each section to the consumers below it. An end section
 * yields its single consumer, and a branching section merges its children's lists without
 * duplicates. A ring is collected as a whole, and every ring section gets the same list. Lists
 * become counts only after the whole walk has finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken
{
	public class WasserwechselVerbraucherErmittlungsService
	{
		public void BestimmeAnzahlAnhängigeWasserwechselVerbraucher(IEnumerable<IGesamtFließweg> fließwege)
		{
			// Distinct walks a first section shared by several flow paths only once; ring sections
			// are not used as start points because they receive their list from the ring pass of
			// the section feeding them.
			foreach (var teilstrecke in fließwege
				.Select(fw => fw.Teilstrecken.First())
				.Where(ts => IstZuBerücksichtigendeTeilstrecke(ts) && !IstRingTeilstrecke(ts))
				.Distinct()
				.Cast<TrinkwasserTeilstrecke>()
				.ToArray())
			{
				BestimmeAnzahlAnhängigeWasserwechselVerbraucher(teilstrecke);
			}
		}

		/// <summary>
		/// Each call uses a fresh dictionary, so counts are written only for this section and the
		/// sections reached below it.
		/// </summary>
		internal void BestimmeAnzahlAnhängigeWasserwechselVerbraucher(TrinkwasserTeilstrecke teilstrecke)
		{
			var teilstreckenVerbraucher = new Dictionary<Core.Hydraulic.Teilstrecken.Teilstrecke, List<IVerbraucher>>();
			BestimmeAnzahlAnhängigeWasserwechselVerbraucher(teilstrecke, teilstreckenVerbraucher);

			foreach (var pair in teilstreckenVerbraucher)
			{
				// A list with no countable consumer stores null rather than 0.
				pair.Key.AuslegungsFall.GetTrinkwasserDaten().AnzahlAnhängigeWasserwechselVerbraucher = 
					BerechneAnzahlWasserWechselObjekte(pair.Value);
			}
		}

		private void BestimmeAnzahlAnhängigeWasserwechselVerbraucher(
			TrinkwasserTeilstrecke teilstrecke,
			IDictionary<Core.Hydraulic.Teilstrecken.Teilstrecke, List<IVerbraucher>> teilstreckenVerbraucher)
		{
			// Sections of any other medium get no dictionary entry, so a parent that reaches one
			// adds nothing for it.
			if (!IstZuBerücksichtigendeTeilstrecke(teilstrecke))
			{
				return;
			}

			List<IVerbraucher> anhängendeVerbraucher;

			var ausgangsKnoten = teilstrecke.AuslegungsFall.GetAusgangsKnoten();
			// The node's other sections are treated as the outgoing ones; when there are none,
			// this is an end section.
			var ausgangsTeilstrecken = ausgangsKnoten.Teilstrecken
				.Except(new[] { teilstrecke })
				.Cast<TrinkwasserTeilstrecke>()
				.ToArray();

			if (!ausgangsTeilstrecken.Any())
			{
				// Only the first single consumer is taken; if its main component is itself a
				// consumer, that main component is recorded, so several parts of one appliance
				// collapse to one entry when lists are merged.
				var einzelVerbraucher = teilstrecke.Einbauteile
					.OfType<IEinzelVerbraucher>()
					.FirstOrDefault();

				anhängendeVerbraucher = new List<IVerbraucher>();

				if (einzelVerbraucher != null)
				{
					var hauptBauteil = einzelVerbraucher.HauptBauteil as IVerbraucher;
					if (hauptBauteil != null)
					{
						anhängendeVerbraucher.Add(hauptBauteil);
					}
					else
					{
						anhängendeVerbraucher.Add(einzelVerbraucher);
					}
				}
			}
			else
			{
				var verbundeneRingTeilstrecken = ausgangsTeilstrecken.Where(IstRingTeilstrecke).ToArray();

				// If any outgoing section belongs to a ring, the whole ring is handled as one unit
				// instead of recursing into each child.
				if (verbundeneRingTeilstrecken.Any())
				{
					anhängendeVerbraucher = BestimmeWasserwechselAnzahlFürRingTeilstrecken(
						ausgangsTeilstrecken,
						verbundeneRingTeilstrecken,
						ausgangsKnoten,
						teilstreckenVerbraucher);
				}
				else
				{
					// Children are processed first so their dictionary entries exist when they are
					// merged below.
					var abgehendeTeilstrecken = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken
						.Cast<TrinkwasserTeilstrecke>().ToArray();

					foreach (var trinkwasserAbgehendeTeilstrecke in abgehendeTeilstrecken)
					{
						BestimmeAnzahlAnhängigeWasserwechselVerbraucher(
							trinkwasserAbgehendeTeilstrecke,
							teilstreckenVerbraucher);
					}

					anhängendeVerbraucher = BerechneListeAnhängigerVerbraucher(abgehendeTeilstrecken, teilstreckenVerbraucher);
				}
			}

			teilstreckenVerbraucher[teilstrecke] = anhängendeVerbraucher;
		}

		private List<IVerbraucher> BerechneListeAnhängigerVerbraucher(
			IEnumerable<TrinkwasserTeilstrecke> teilstrecken,
			IDictionary<Core.Hydraulic.Teilstrecken.Teilstrecke, List<IVerbraucher>> teilstreckenVerbraucher)
		{
			// The set counts a consumer reachable over several branches only once; a section with
			// no entry, such as another medium, contributes nothing.
			var anhängendeVerbraucher = new HashSet<IVerbraucher>();
			foreach (var teilstrecke in teilstrecken)
			{
				List<IVerbraucher> verbraucherListe;
				if (teilstreckenVerbraucher.TryGetValue(teilstrecke, out verbraucherListe))
				{
					foreach (var verbraucher in verbraucherListe)
					{
						if (!anhängendeVerbraucher.Contains(verbraucher))
						{
							anhängendeVerbraucher.Add(verbraucher);
						}
					}
				}
			}

			return anhängendeVerbraucher.ToList();
		}

		private bool IstZuBerücksichtigendeTeilstrecke(Core.Hydraulic.Teilstrecken.Teilstrecke teilstrecke)
		{
			return teilstrecke.Medium == Common.Domaintypes.Hydraulik.Medium.PWC ||
			       teilstrecke.Medium == Common.Domaintypes.Hydraulik.Medium.PWH;
		}

		private List<IVerbraucher> BestimmeWasserwechselAnzahlFürRingTeilstrecken(
			TrinkwasserTeilstrecke[] ausgangsTeilstrecken,
			TrinkwasserTeilstrecke[] verbundeneRingTeilstrecken,
			Core.Hydraulic.Teilstrecken.ITeilstreckenNode ausgangsKnoten,
			IDictionary<Core.Hydraulic.Teilstrecken.Teilstrecke, List<IVerbraucher>> teilstreckenVerbraucher)
		{
			// Only the first ring section at the node is followed to trace the ring.
			var relevanteRingTeilstrecke = verbundeneRingTeilstrecken.First();
			var ringTeilstrecken = BestimmeRingTeilstrecken(ausgangsKnoten, relevanteRingTeilstrecke).ToList();

			// The ring's successors are all non-ring branches leaving any ring section, without
			// duplicates.
			var nachfolgendeTeilstrecken = ringTeilstrecken
				.SelectMany(
					ringstrecke => ringstrecke.AuslegungsFall.AbgehendeTeilstrecken.Where(ts => !IstRingTeilstrecke(ts)))
				.Cast<TrinkwasserTeilstrecke>()
				.Distinct()
				.ToList();

			// A passage is a non-ring outgoing section that touches one of the other ring sections
			// at either end. For example, at a node holding ring section R1 and plain section D,
			// where D's far node also holds ring section R3, D is the passage. Its first non-ring
			// successor is added to the successors, and D is added to the ring so it shares the
			// ring's list.
			var ringDurchgangsTeilstrecke = ausgangsTeilstrecken
				.Except(verbundeneRingTeilstrecken)
				.FirstOrDefault(durchgang => IstVerbundenMit(durchgang, ringTeilstrecken.Except(new[] { relevanteRingTeilstrecke })));

			if (ringDurchgangsTeilstrecke != null)
			{
				var ringDurchgangsNachfolger = (TrinkwasserTeilstrecke)
					ringDurchgangsTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken
						.FirstOrDefault(ts => !IstRingTeilstrecke(ts));
				if (ringDurchgangsNachfolger != null && !nachfolgendeTeilstrecken.Contains(ringDurchgangsNachfolger))
				{
					nachfolgendeTeilstrecken.Add(ringDurchgangsNachfolger);
				}

				if (!ringTeilstrecken.Contains(ringDurchgangsTeilstrecke))
				{
					ringTeilstrecken.Add(ringDurchgangsTeilstrecke);
				}
			}

			foreach (var teilstrecke in nachfolgendeTeilstrecken)
			{
				BestimmeAnzahlAnhängigeWasserwechselVerbraucher(teilstrecke, teilstreckenVerbraucher);
			}

			var ringAnhängendeVerbraucher = BerechneListeAnhängigerVerbraucher(nachfolgendeTeilstrecken, teilstreckenVerbraucher);

			// Every ring section receives the same list instance, so the ring counts as one unit.
			foreach (var ringTeilstrecke in ringTeilstrecken)
			{
				teilstreckenVerbraucher[ringTeilstrecke] = ringAnhängendeVerbraucher;
			}

			return ringAnhängendeVerbraucher;
		}

		private bool IstVerbundenMit(
			Core.Hydraulic.Teilstrecken.Teilstrecke durchgang,
			IEnumerable<Core.Hydraulic.Teilstrecken.Teilstrecke> ringStrecken)
		{
			// True if the section is attached at the start or end node of any of the given
			// sections.
			return ringStrecken.Any(ts => ts.StartNode.Teilstrecken.Contains(durchgang) ||
			                              ts.EndNode.Teilstrecken.Contains(durchgang));
		}

		/// <summary>
		/// Steps along the ring from the start node. Each step moves to the far node of the current
		/// section and takes the first other ring section there. It stops at a dead end or when it
		/// meets a section it already has, which means the ring has closed.
		/// </summary>
		private IEnumerable<TrinkwasserTeilstrecke> BestimmeRingTeilstrecken(
			Core.Hydraulic.Teilstrecken.ITeilstreckenNode startKnoten,
			TrinkwasserTeilstrecke ringstrecke)
		{
			var ringTeilstrecken = new List<TrinkwasserTeilstrecke> { ringstrecke };

			TrinkwasserTeilstrecke nextRingTeilstrecke;
			do
			{
				// The far end is chosen relative to the node the walk came from, so the walk never
				// turns back.
				var endKnoten = ringstrecke.StartNode == startKnoten
					? ringstrecke.EndNode
					: ringstrecke.StartNode;

				nextRingTeilstrecke = endKnoten.Teilstrecken
					.Where(ts => ts != ringstrecke && IstRingTeilstrecke(ts))
					.Cast<TrinkwasserTeilstrecke>()
					.ToArray()
					.FirstOrDefault();

				if (nextRingTeilstrecke != null)
				{
					if (ringTeilstrecken.Contains(nextRingTeilstrecke))
					{
						nextRingTeilstrecke = null;
					}
					else
					{
						ringTeilstrecken.Add(nextRingTeilstrecke);
						startKnoten = endKnoten;
						ringstrecke = nextRingTeilstrecke;
					}
				}
			} while (nextRingTeilstrecke != null);

			return ringTeilstrecken;
		}

		private bool IstRingTeilstrecke(Core.Hydraulic.Teilstrecken.Teilstrecke teilstrecke)
		{
			return teilstrecke.Merkmale.TeilstreckenTypAusZeichnung ==
			       Core.Hydraulic.Teilstrecken.TeilstreckenTyp.Trinkwasser.StockwerksRingleitung;
		}

	    /// <summary>
	    /// Adds up the counts of all consumers, skipping nulls. The result is null only when no
	    /// consumer yields a number. Example: a tap, a flushing valve and a DM_Minusleitung
	    /// consumer give 1 + skipped + 0 = 1.
	    /// </summary>
	    private int? BerechneAnzahlWasserWechselObjekte(IEnumerable<IVerbraucher> verbraucherListe)
		{
			int? anzahlWasserwechselObjekte = null;
		    foreach (var verbraucher in verbraucherListe)
		    {
		        var verbraucherAnzahl = TryGetAnzahlWasserwechselVerbraucher(verbraucher);
		        if (verbraucherAnzahl != null)
		        {
		            if (anzahlWasserwechselObjekte == null)
		            {
		                anzahlWasserwechselObjekte = verbraucherAnzahl;
		            }
		            else
		            {
		                anzahlWasserwechselObjekte += verbraucherAnzahl;
		            }
		        }
		    }

			return anzahlWasserwechselObjekte;
		}

		/// <summary>
		/// A missing consumer counts 0, one whose main component is a flushing component is
		/// excluded (null), a DM_Minusleitung consumer counts 0, and any other consumer counts 1.
		/// </summary>
		private int? TryGetAnzahlWasserwechselVerbraucher(IVerbraucher verbraucher)
		{
			if (verbraucher == null)
			{
				return 0;
			}

			var spülBauteil = verbraucher.HauptBauteil as ISpülBauteil;
			if (spülBauteil != null)
			{
				return null;
			}

			if (verbraucher.Merkmale.DurchflussBerechnungsTyp == DurchflussBerechnungsTyp.DM_Minusleitung)
			{
				return 0;
			}

			return 1;
		}
	}
}
