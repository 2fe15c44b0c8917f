/*
 * Puts the sections leading away from a chiller in front of each cooled-circulation flow path that
 * starts at that chiller. Cold-water paths whose last section holds a chiller are walked backwards
 * from the chiller. Each section up to the first branch is switched in place to the circulation
 * medium, with its flow direction reversed. The collected sections are stored per chiller, and the
 * first path found for a chiller wins. Validated circulation paths that start at a stored chiller
 * get a new path with those sections in front; all other paths pass through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung
{
    /// <summary>
    /// Korrektur-Regel für abkühlende Fließwege des Regelsystems PWC.
    /// </summary>
    public class PwcCFließwegeKorrekturRegel
    {
        /// <summary>
        /// Because this is an iterator, nothing runs, including the in-place conversion of
        /// sections, until the result is enumerated.
        /// </summary>
        internal IEnumerable<GesamtFließweg> ErgänzeStartTeilstrecken(GesamtFließweg[] validierteFließwege, GesamtFließweg[] alleFließwege)
        {
            var kwkVorlaufTeilstrecken = new Dictionary<KaltwasserKühler, Teilstrecke[]>();
            var pwccFließwege = alleFließwege.Where(fw => fw.Medium == Medium.PWC);
            foreach (var pwccFließweg in pwccFließwege)
            {
                // SingleOrDefault throws if the last section holds more than one chiller.
                var kwk = pwccFließweg.Teilstrecken.Last().Bauteile.OfType<KaltwasserKühler>().SingleOrDefault();
                if (kwk != null && !kwkVorlaufTeilstrecken.ContainsKey(kwk))
                {
                    // The conversion runs for every cold-water path with a new chiller, even if no
                    // circulation path starts there.
                    var pwccTeilstrecken = KonvertierePwcTeilstreckenAmKühlerAusgangZuPwcc(pwccFließweg).ToArray();
                    kwkVorlaufTeilstrecken.Add(kwk, pwccTeilstrecken);
                }
            }

            foreach (var validierterFließweg in validierteFließwege)
            {
                if (validierterFließweg.Medium != Medium.KaltwasserZirkulation)
                {
                    yield return validierterFließweg;
                    continue;
                }

                var pwccFließwegMitKwkVorlauf = ErgänzeStartTeilstrecken(validierterFließweg, kwkVorlaufTeilstrecken);
                yield return pwccFließwegMitKwkVorlauf;
            }
        }

        private IEnumerable<Teilstrecke> KonvertierePwcTeilstreckenAmKühlerAusgangZuPwcc(GesamtFließweg pwcFließwegZumKwk)
        {
            var vomKwkFortlaufendeTeilstrecken = pwcFließwegZumKwk.Teilstrecken.Reverse();
            var resultat = new Stack<Teilstrecke>();
            
            foreach (var teilstrecke in vomKwkFortlaufendeTeilstrecken)
            {
                var abgehendeTeilstrecken = teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.ToArray();
                // Zero or one outgoing section is no branch; for example, 2 outgoing sections stop
                // the walk.
                bool abzweig = abgehendeTeilstrecken.Any() && abgehendeTeilstrecken.Length != 1;

                // Ein Abzweig von den pwcx-Strang-Teilstrecken ist nicht möglich.
                if (abzweig)
                {
                    break;
                }

                ITeilstreckenDatenDesBetriebsFalls data = teilstrecke.GetTeilstreckenDatenDesBetriebsFallsForMedium(Medium.KaltwasserZirkulation);

                // Es wird also die Fließrichtung umgekehrt ...
                data.Fließrichtung = teilstrecke.AuslegungsFließrichtung == Fließrichtung.VonStartNachEnde
                    ? Fließrichtung.VonEndeNachStart
                    : Fließrichtung.VonStartNachEnde;

                // ... der Strangtyp geändert ...
                teilstrecke.Medium = Medium.KaltwasserZirkulation;

                // ... und die Fließrichtung auf der TS aktualisiert.
                teilstrecke.AuslegungsFließrichtung = data.Fließrichtung;

                // Pushing in reverse order makes the stack enumerate in the path's own order. For
                // a path A, B, C with C at the chiller, the pushes are C, B, A and the result is
                // A, B, C. If B branches, the result is only C.
                resultat.Push(teilstrecke);
            }

            return resultat;
        }



        private GesamtFließweg ErgänzeStartTeilstrecken(GesamtFließweg pwccFließweg, IDictionary<KaltwasserKühler, Teilstrecke[]> kwkVorlaufTeilstrecken)
        {
            // First throws if the path has no sections.
            var start = pwccFließweg.Teilstrecken.First();
            var kühler = start.Bauteile.OfType<KaltwasserKühler>().SingleOrDefault();
            Teilstrecke[] ergäzungFlurAnKwk;
            // Paths whose start holds no chiller, or a chiller no cold-water path ended at, are
            // returned as they are.
            if (kühler == null || !kwkVorlaufTeilstrecken.TryGetValue(kühler, out ergäzungFlurAnKwk))
            {
                return pwccFließweg;
            }

            // The converted chiller sections come first, followed by the whole circulation path.
            var ergänztePwccFließweg = ergäzungFlurAnKwk.Concat(pwccFließweg.Teilstrecken);
            return new GesamtFließweg(ergänztePwccFließweg.ToArray());
        }
    }
}
