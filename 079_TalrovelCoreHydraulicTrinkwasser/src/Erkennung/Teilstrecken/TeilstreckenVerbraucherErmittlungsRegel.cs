/*
 * Collects the consumers a section supplies by following outgoing sections until each branch
 * reaches a consumer. A per-call dictionary marks visited sections. An instance-wide dictionary
 * keeps, for each pressure-regulating consumer, what its downstream stage supplies. The
 * end-consumer methods read that second dictionary, so a regulator must first have been reached by
 * a traversal on the same instance. The entry points differ in which sections may be entered and
 * whether design or flush-case data is used.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken {
	public class TeilstreckenVerbraucherErmittlungsRegel {
		/// <summary>
		/// Decides whether the walk may go from a section into one of its outgoing sections.
		/// </summary>
		public delegate bool AllowNachfolgeTeilstrecke(Teilstrecke teilstrecke, Teilstrecke nachfolgeTeilstrecke);
		/// <summary>
		/// Never cleared, so entries from one call stay available to later calls on the same
		/// instance.
		/// </summary>
		private readonly Dictionary<IDruckRegulierungsVerbraucher, IEnumerable<IEinzelVerbraucher>> _druckstufenVerbraucher = new Dictionary<IDruckRegulierungsVerbraucher, IEnumerable<IEinzelVerbraucher>>();

		public IEnumerable<IEinzelVerbraucher> ErmittleVersorgteVerbraucherInnerhalbEinerDruckstufe(Teilstrecke teilstrecke) {
			var druckstufenVerbraucherVonTeilstrecke = new Dictionary<Teilstrecke, IEinzelVerbraucher[]>();

			Teilstrecke rueckwaertsTeilstrecke = teilstrecke;
			Dictionary<Teilstrecke, IEinzelVerbraucher[]> verbraucherVonTeilstrecke = druckstufenVerbraucherVonTeilstrecke;
			var allow = new AllowNachfolgeTeilstrecke((vorgängerTeilstrecke, ts) => !ts.IstRücklaufTeilstrecke());
			return ErmittleVersorgteVerbraucherInnerhalbEinerDruckstufe(rueckwaertsTeilstrecke, verbraucherVonTeilstrecke, allow);
		}


		private IEnumerable<IEinzelVerbraucher> ErmittleVersorgteVerbraucherInnerhalbEinerDruckstufe(Teilstrecke teilstrecke, Dictionary<Teilstrecke, IEinzelVerbraucher[]> druckstufenVerbraucherVonTeilstrecke,
			AllowNachfolgeTeilstrecke allowNachfolgeTeilstrecke, BetriebsFall? betriebsFall = null) {
			if (druckstufenVerbraucherVonTeilstrecke.TryGetValue(teilstrecke, out IEinzelVerbraucher[]? gecachteVerbraucher)) {
				return gecachteVerbraucher;
			}
			// The empty placeholder is only replaced for start sections of downstream stages. A
			// section reached again, through a ring or merging branches, therefore adds nothing.
			druckstufenVerbraucherVonTeilstrecke.Add(teilstrecke, System.Array.Empty<IEinzelVerbraucher>());

			// With a BetriebsFall, outgoing sections come from that case's data; otherwise they
			// come from the design case.
			Teilstrecke[] nachfolgeTeilstrecken = (betriebsFall != null ? teilstrecke.GetTeilstreckenDatenDesBetriebsFalls(betriebsFall.Value) : teilstrecke.AuslegungsFall).AbgehendeTeilstrecken.Where(nachfolgeTeilstrecke => allowNachfolgeTeilstrecke(teilstrecke, nachfolgeTeilstrecke)).ToArray();
			IEinzelVerbraucher? verbraucher = teilstrecke.Einbauteile.OfType<IEinzelVerbraucher>().SingleOrDefault();

			if (verbraucher != null) {
				// A consumer ends this branch. A regulator not yet cached also triggers one walk
				// into its downstream stage, which needs exactly one permitted outgoing section
				// (SingleOrDefault throws on several). With none, an empty result is returned
				// instead of the regulator.
				if (verbraucher is IDruckRegulierungsVerbraucher druckRegulierungsVerbraucher && !_druckstufenVerbraucher.ContainsKey(druckRegulierungsVerbraucher)) {
					Teilstrecke? druckrichtigeTeilstrecke = nachfolgeTeilstrecken.SingleOrDefault();

					if (druckrichtigeTeilstrecke == null) {
						return System.Array.Empty<IEinzelVerbraucher>();
					}

					IEinzelVerbraucher[] verbraucherVonNachfolgerDruckstufe =
						ErmittleVersorgteVerbraucherInnerhalbEinerDruckstufe(druckrichtigeTeilstrecke, druckstufenVerbraucherVonTeilstrecke, allowNachfolgeTeilstrecke, betriebsFall).ToArray();
					_druckstufenVerbraucher.Add(druckRegulierungsVerbraucher, verbraucherVonNachfolgerDruckstufe);
					druckstufenVerbraucherVonTeilstrecke[druckrichtigeTeilstrecke] = verbraucherVonNachfolgerDruckstufe;
				}

				return new[] { verbraucher };
			}

			IEnumerable<IEinzelVerbraucher> alleVerbraucher = Enumerable.Empty<IEinzelVerbraucher>();

			return nachfolgeTeilstrecken
			   .Select(n => ErmittleVersorgteVerbraucherInnerhalbEinerDruckstufe(n, druckstufenVerbraucherVonTeilstrecke, allowNachfolgeTeilstrecke, betriebsFall))
			   .Aggregate(alleVerbraucher, (current, weitereVerbraucher) => current.Union(weitereVerbraucher));
		}

		/// <summary>
		/// Bei unregelbar hydraulisch abhängigen Druckstufen kann der Verbraucher der nachfolgenden Druckstufe angrenzend an die Ausgangsdruckstufe rückwärts ermittelt werden,
		/// bei regelbar abhängigen muss die nachfolgende Druckstufe vorher komplett hydraulisch ermittelt sein.
		/// </summary>
		public virtual IEnumerable<IEinzelVerbraucher> GetGecachteVerbraucherVonNachfolgenderDruckstufe(IDruckRegulierungsVerbraucher druckstufenVerbraucher) {
			return _druckstufenVerbraucher[druckstufenVerbraucher]; // If FAIL: Die dem Druckminderer nachfolgende Druckstufe muss vorher mit Hilfe der Methode "ErmittleVersorgteVerbraucherInnerhalbEinerDruckstufe" komplett hydraulisch ermittelt sein.
		}

		public IEnumerable<IEinzelVerbraucher> ErmittleVonTeilstreckeVersorgteEndVerbraucher(Teilstrecke teilstrecke) {
			var druckstufenVerbraucherVonTeilstrecke = new Dictionary<Teilstrecke, IEinzelVerbraucher[]>();

			IEinzelVerbraucher[] verbraucher = ErmittleVersorgteVerbraucherInnerhalbEinerDruckstufe(teilstrecke, druckstufenVerbraucherVonTeilstrecke, (ts, nachfolgeTeilstrecke) => !nachfolgeTeilstrecke.IstRücklaufTeilstrecke()).ToArray();

			return ErmittleEndVerbraucher(verbraucher);
		}

		public IEnumerable<IEinzelVerbraucher> ErmittleTeilstreckeSpülendeEndVerbraucher(Teilstrecke teilstrecke) {
			var druckstufenVerbraucherVonTeilstrecke = new Dictionary<Teilstrecke, IEinzelVerbraucher[]>();

			// Uses flush-case data and never enters sections carrying circulation connection
			// components.
			IEinzelVerbraucher[] verbraucher = ErmittleVersorgteVerbraucherInnerhalbEinerDruckstufe(teilstrecke, druckstufenVerbraucherVonTeilstrecke, (ts, nachfolgeTeilstrecke) => !nachfolgeTeilstrecke.Bauteile.OfType<IZirkulationsAnschlüsse>().Any(), BetriebsFall.Spülfall).ToArray();

			return ErmittleEndVerbraucher(verbraucher);
		}

		/// <summary>
		/// Replaces each regulator with what its downstream stage supplies, recursively. For
		/// example, [Z1, D1] with D1 → [Z2, D2] and D2 → [Z3] gives [Z1, Z2, Z3]; duplicates are
		/// kept.
		/// </summary>
		private IEnumerable<IEinzelVerbraucher> ErmittleEndVerbraucher(IEnumerable<IEinzelVerbraucher> verbraucher) {
			var endVerbraucher = new List<IEinzelVerbraucher>();
			foreach (IEinzelVerbraucher verbr in verbraucher) {
				if (verbr is IDruckRegulierungsVerbraucher druckRegVerbr) {
					IEnumerable<IEinzelVerbraucher> druckreguliertendeVerbraucher = GetGecachteVerbraucherVonNachfolgenderDruckstufe(druckRegVerbr);
					endVerbraucher.AddRange(ErmittleEndVerbraucher(druckreguliertendeVerbraucher));
				} else {
					endVerbraucher.Add(verbr);
				}
			}

			return endVerbraucher;
		}
	}
}
