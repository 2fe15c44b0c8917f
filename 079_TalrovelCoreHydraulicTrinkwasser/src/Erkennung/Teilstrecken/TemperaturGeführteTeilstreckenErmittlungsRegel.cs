/*
 * Marks pipe sections as temperature-held, one pressure stage at a time, starting with the stages
 * that have no successors and working back through their predecessors. Each stage's flags are
 * first cleared, then set along draw-off paths that end in a qualifying component, then spread to
 * whole ring mains, and finally to short follow-on sections. A pressure-regulator path only counts
 * if the stage behind it was already marked, so the order of stages matters.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken
{
    internal class TemperaturGeführteTeilstreckenErmittlungsRegel
    {
        /// <summary>
        /// Only stages without Nachfolger start here; the rest are reached through the Vorgänger
        /// recursion, so every stage is handled after the stages it feeds.
        /// </summary>
        public void KennzeichneTemperaturGeführteTeilstrecken(IEnumerable<IDruckstufe> druckstufen,
            StagnationBeiTerminierungsbauteilenValidierungsOptionen optionen)
        {
            foreach (IDruckstufe druckstufe in druckstufen.Where(ds => !ds.Nachfolger.Any()).ToArray())
                KennzeichneTemperaturGeführteTeilstrecken(druckstufe, optionen);
        }

        private void KennzeichneTemperaturGeführteTeilstrecken(IDruckstufe druckstufe,
            StagnationBeiTerminierungsbauteilenValidierungsOptionen optionen)
        {
            // Clearing touches only this stage's sections, so flags set earlier on downstream
            // stages survive for the pressure-regulator check.
            foreach (TrinkwasserTeilstrecke tws in druckstufe.Teilstrecken)
                ((Teilstrecke)tws).AuslegungsFall.GetTrinkwasserDaten().IstTemperaturGeführt = false;

            var entnahmeFließwege = druckstufe.Fließwege.OfType<IEntnahmeFließweg>().ToArray();

            // Paths must be marked before rings, because a ring is chosen by the flag on its
            // pass-through section.
            KennzeichneTemperaturGeführteFließwegTeilstrecken(entnahmeFließwege);
            KennzeichneTemperaturGeführteRingTeilstrecken(druckstufe.Ringleitungen);

            // Runs last so that it sees the flags set by both the path and the ring steps.
            KennzeichneSehrKurzeZuleitungen(entnahmeFließwege, optionen);

            // A stage reachable along several routes is processed again each time and is reset
            // before being marked afresh.
            foreach (IDruckstufe nachordnung in druckstufe.Vorgänger)
            {
                KennzeichneTemperaturGeführteTeilstrecken(nachordnung, optionen);
            }
        }

        private void KennzeichneTemperaturGeführteFließwegTeilstrecken(
            IEnumerable<IEntnahmeFließweg> fließwege)
        {
            foreach (TrinkwasserTeilstrecke tws in fließwege.Where(HatFließwegTemperaturGeführtesEntnahmeSpülBauteil).ToArray().
                SelectMany(fw => fw.Teilstrecken).Distinct().ToArray())
            {
                ((Teilstrecke)tws).AuslegungsFall.GetTrinkwasserDaten().IstTemperaturGeführt = true;
            }
        }

        internal bool HatFließwegTemperaturGeführtesEntnahmeSpülBauteil(IEntnahmeFließweg fließweg)
        {
            IEinzelVerbraucher entnahmeVerbraucher = fließweg.GetVerbraucher();

            // A missing flush-valve Merkmale or SpülventilMerkmale yields null, so the path does
            // not qualify instead of throwing.
            if (entnahmeVerbraucher.HauptBauteil is ISpülBauteil &&
                (entnahmeVerbraucher.HauptBauteil.Merkmale as EntnahmeSpülventilMerkmale)?.SpülventilMerkmale
                ?.IsTemperaturGeführt == true)
            {
                return true;
            }

            // Qualifies when any section leaving the path's last section is already marked, which
            // holds only if the downstream stage was processed first.
            if (entnahmeVerbraucher is DruckRegulierungsVerbraucher &&
                ((Teilstrecke)fließweg.Teilstrecken.Last()).AuslegungsFall.AbgehendeTeilstrecken.Any(
                    ts => ts.AuslegungsFall.GetTrinkwasserDaten().IstTemperaturGeführt == true))
                return true;

            return false;
        }

        private void KennzeichneTemperaturGeführteRingTeilstrecken(IEnumerable<Ringleitung> ringleitungen)
        {
            // One marked pass-through section marks every section of its ring.
            foreach (Ringleitung ringleitung in ringleitungen.Where(r =>
                ((Teilstrecke)r.DurchgangsTeilstrecke).AuslegungsFall.GetTrinkwasserDaten().IstTemperaturGeführt == true))
            {
                foreach (TrinkwasserTeilstrecke tws in ringleitung.Teilstrecken)
                    ((Teilstrecke)tws).AuslegungsFall.GetTrinkwasserDaten().IstTemperaturGeführt = true;
            }
        }

        private void KennzeichneSehrKurzeZuleitungen(IEnumerable<IEntnahmeFließweg> entnahmeFließwege,
            StagnationBeiTerminierungsbauteilenValidierungsOptionen optionen)
        {
            // Marks are gathered first and applied afterwards, so they cannot chain: for marked A,
            // then short B, then short C, only B is added, because while C is checked B is not yet
            // marked.
            var tempGeführteTs = new HashSet<TrinkwasserTeilstrecke>();

            foreach (IEntnahmeFließweg fließweg in entnahmeFließwege)
            {
                TrinkwasserTeilstrecke tsPrior = null;

                foreach (TrinkwasserTeilstrecke tswTeilstrecke in fließweg.Teilstrecken)
                {
                    // The first section of a path has no predecessor and is never added here.
                    if (((Teilstrecke)tswTeilstrecke).AuslegungsFall.GetTrinkwasserDaten().IstTemperaturGeführt != true && tsPrior != null)
                    {
                        if (((Teilstrecke)tsPrior).AuslegungsFall.GetTrinkwasserDaten().IstTemperaturGeführt == true &&
                            !optionen.IstStagnationVorhanden(((Teilstrecke)tswTeilstrecke).Länge,
                                ((Teilstrecke)tswTeilstrecke).Rohr.Innendurchmesser)
                            && !tempGeführteTs.Contains(tswTeilstrecke))
                        {
                            tempGeführteTs.Add(tswTeilstrecke);
                        }
                    }

                    tsPrior = tswTeilstrecke;
                }
            }

            foreach (TrinkwasserTeilstrecke tswTeilstrecke in tempGeführteTs)
            {
                ((Teilstrecke)tswTeilstrecke).AuslegungsFall.GetTrinkwasserDaten().IstTemperaturGeführt = true;
            }
        }
    }
}
