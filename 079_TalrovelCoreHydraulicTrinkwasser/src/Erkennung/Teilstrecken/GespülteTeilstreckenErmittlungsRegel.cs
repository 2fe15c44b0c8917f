/*
 * Marks sections as flushed one pressure stage at a time, starting at stages with no successor and
 * walking back through their predecessors. Within a stage, each flag is first reset from the
 * medium. It is then set for sections on paths to flush-relevant consumers, for whole rings whose
 * through-section is flushed, and for short sections next to flushed ones. Each step reads flags
 * written by the step before it, and regulator paths read flags of the downstream stage, so both
 * orders matter.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken {
	internal class GespülteTeilstreckenErmittlungsRegel {
		public void KennzeichneGespülteTeilstrecken(IEnumerable<IDruckstufe> druckstufen, StagnationBeiTerminierungsbauteilenValidierungsOptionen optionen) {
			// Only stages without successors start a walk; a stage reachable from several starts
			// is processed once per start.
			foreach (IDruckstufe tiefsteDruckstufe in druckstufen.Where(ds => !ds.Nachfolger.Any()).ToArray()) {
				KennzeichneGespülteTeilstrecken(tiefsteDruckstufe, optionen);
			}
		}

		private void KennzeichneGespülteTeilstrecken(IDruckstufe druckstufe, StagnationBeiTerminierungsbauteilenValidierungsOptionen optionen) {
			foreach (TrinkwasserTeilstrecke teilstrecke in druckstufe.Teilstrecken) {
				// Overwrites any earlier value, so every section here starts from a non-null flag
				// that is true only for flush water.
				teilstrecke.AuslegungsFall.GetTrinkwasserDaten().IstGespült = teilstrecke.Medium == Medium.Spüllauf;
			}

			IEntnahmeFließweg[] entnahmeFließwege = druckstufe.Fließwege.OfType<IEntnahmeFließweg>().ToArray();
			KennzeichneGespülteFließwegTeilstrecken(entnahmeFließwege);
			KennzeichneGespülteRingTeilstrecken(druckstufe.Ringleitungen);
			KennzeichneSehrKurzeZuleitungen(entnahmeFließwege, optionen);

			foreach (IDruckstufe vorgangerDruckstufe in druckstufe.Vorgänger) {
				KennzeichneGespülteTeilstrecken(vorgangerDruckstufe, optionen);
			}
		}

		private void KennzeichneGespülteFließwegTeilstrecken(IEnumerable<IEntnahmeFließweg> fließwege) {
			foreach (TrinkwasserTeilstrecke teilstrecke in fließwege.Where(HatFließwegSpülrelevantenVerbraucher).ToArray().SelectMany<IEntnahmeFließweg, TrinkwasserTeilstrecke>(fw => fw.Teilstrecken).Distinct().ToArray()) {
				teilstrecke.AuslegungsFall.GetTrinkwasserDaten().IstGespült = true;
			}
		}

		internal bool HatFließwegSpülrelevantenVerbraucher(IEntnahmeFließweg fließweg) {
			IEinzelVerbraucher verbraucher = fließweg.GetVerbraucher();
			if (verbraucher.Merkmale.IstSpülrelevant) {
				return true;
			}

			// Sections leaving the last section lie in the downstream stage, which was marked
			// earlier; an unset flag there counts as not flushed.
			if (verbraucher is DruckRegulierungsVerbraucher && fließweg.Teilstrecken.Last().AuslegungsFall.AbgehendeTeilstrecken.Any<Teilstrecke>(ts => ts.AuslegungsFall.GetTrinkwasserDaten().IstGespült.GetValueOrDefault())) {
				return true;
			}

			return false;
		}

		private void KennzeichneGespülteRingTeilstrecken(IEnumerable<Ringleitung> ringleitungen) {
			foreach (Ringleitung gespülterRing in ringleitungen.Where(r => r.DurchgangsTeilstrecke.AuslegungsFall.GetTrinkwasserDaten().IstGespült.Value)) {
				foreach (TrinkwasserTeilstrecke ringteilstrecke in gespülterRing.Teilstrecken) {
					ringteilstrecke.AuslegungsFall.GetTrinkwasserDaten().IstGespült = true;
				}
			}
		}

		private void KennzeichneSehrKurzeZuleitungen(IEnumerable<IEntnahmeFließweg> entnahmeFließwege, StagnationBeiTerminierungsbauteilenValidierungsOptionen optionen) {
			var teilstreckenVonVollStagnierendenStichleitungen = new HashSet<TrinkwasserTeilstrecke>();

			foreach (IEntnahmeFließweg entnahmeFließweg in entnahmeFließwege) {

				// Holds the section visited just before the current one in the path's list.
				TrinkwasserTeilstrecke? nachfolgendeTeilstrecke = null;

				foreach (TrinkwasserTeilstrecke ausgangsteilstrecke in entnahmeFließweg.Teilstrecken) {
					if (ausgangsteilstrecke.AuslegungsFall.GetTrinkwasserDaten().IstGespült.GetValueOrDefault() == false) {
						if (nachfolgendeTeilstrecke != null && nachfolgendeTeilstrecke.AuslegungsFall.GetTrinkwasserDaten().IstGespült.GetValueOrDefault()) {
							// For example, with [A flushed, B, C], B is checked against A and
							// collected if the options report no stagnation for its length and
							// inner diameter. C is checked against B, which is still unflushed, so
							// C is not collected.
							if (!optionen.IstStagnationVorhanden(ausgangsteilstrecke.Länge, ausgangsteilstrecke.Rohr.Innendurchmesser) && !teilstreckenVonVollStagnierendenStichleitungen.Contains(ausgangsteilstrecke)) {
								teilstreckenVonVollStagnierendenStichleitungen.Add(ausgangsteilstrecke);
							}
						}
					}
					nachfolgendeTeilstrecke = ausgangsteilstrecke;
				}
			}

			// Flags are set only after every path has been scanned, so a section marked here never
			// counts as a flushed neighbour.
			foreach (TrinkwasserTeilstrecke teilstrecke in teilstreckenVonVollStagnierendenStichleitungen) {
				teilstrecke.AuslegungsFall.GetTrinkwasserDaten().IstGespült = true;
			}
		}
	}
}
