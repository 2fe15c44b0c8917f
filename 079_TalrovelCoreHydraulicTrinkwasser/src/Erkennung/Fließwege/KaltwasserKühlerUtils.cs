/*
 * Traces, from a pipe section, the chain of sections leading to a cold-water cooler's circulation
 * inlet. The entry method looks at the section's input node and picks one of two walks. One walks
 * backward through single incoming circulation sections until a section carrying the cooler part
 * is reached. The other walks forward along outgoing cold-water sections until a circulation
 * section ending at the same node starts that backward walk. Results list the cooler end first,
 * and a broken backward chain raises an exception nested one level per section walked.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Fließwege
{
    public static class KaltwasserKühlerUtils
    {

        /// <summary>
        /// The circulation case is tried first, and only the first matching neighbour is followed;
        /// the given section is excluded from both searches and from the result.
        /// </summary>
        public static IEnumerable<Teilstrecke> TryGetEingehendeKaltwasserKühlerVerbindung(
            Teilstrecke teilstrecke)
        {
            // Case: Teilstrecke is Rücklauf (TW) -> Suche Vorlauf (TW) und folge
            ITeilstreckenNode ausgangsKnoten = teilstrecke.AuslegungsFall.GetEingangsKnoten();
            Teilstrecke? abgehendeVeränderteTeilstrecke = ausgangsKnoten.Teilstrecken
                .Except(new[] { teilstrecke })
                .FirstOrDefault(ts =>
                       ts.Medium == Common.Domaintypes.Hydraulik.Medium.TrinkwasserZirkulation &&
                       ts.AuslegungsFall.AbgehendeTeilstrecken.Contains(teilstrecke));
            if (abgehendeVeränderteTeilstrecke != null)
            {
                return TryVerfolgeEingehendeRücklaufTeilstrecke(abgehendeVeränderteTeilstrecke);
            }

            // Case: Teilstrecke is Vorlauf (TW) -> Suche Vorlauf (TW) und folge
            Teilstrecke? VorlaufTeilstrecke = ausgangsKnoten.Teilstrecken
                .Except(new[] { teilstrecke })
                .FirstOrDefault(ts =>
                       ts.Medium == Common.Domaintypes.Hydraulik.Medium.TrinkwasserKalt &&
                       !ts.AuslegungsFall.AbgehendeTeilstrecken.Contains(teilstrecke));
            // A cold-water neighbour that lists this section among its outgoing sections is
            // skipped, so a section feeding this one is not walked forward.
            if (VorlaufTeilstrecke != null)
            {
                return VerfolgeAbgehendeVorlaufTeilstrecke(VorlaufTeilstrecke);
            }

            return null;
        }

        /// <summary>
        /// Recurses one incoming section per step. Example: R1 has the single incoming R2, whose
        /// single incoming R3 holds the cooler part at its circulation inlet; R3 returns [R3], R2
        /// returns [R3, R2] and R1 returns [R3, R2, R1].
        /// </summary>
        static IEnumerable<Teilstrecke>? TryVerfolgeEingehendeRücklaufTeilstrecke(
            Teilstrecke eingehendeRücklaufTeilstrecke)
        {
            Einbauteil? pwcEinbauteil = eingehendeRücklaufTeilstrecke.Einbauteile
                .FirstOrDefault(e => e.HauptBauteil is KaltwasserKühler);

            if (pwcEinbauteil != default)
            {
                // A cooler part without the inlet connection gives null, which callers further
                // out pass up without appending their own sections.
                if (pwcEinbauteil.Anschlüsse.Contains(
                    ((KaltwasserKühler)pwcEinbauteil.HauptBauteil).ZirkulationsVorlaufAnschluss))
                {
                    // (A) Teilstrecke liegt im PWC; ist am Vorlauf angeschlossen.
                    return new[] { eingehendeRücklaufTeilstrecke };
                }

                // (B) Eingehender Rücklauf im PWC für eine andere Sekundarseite. 
                // Weder-noch
                return null;
            }
            else
            {
                // Wir sind außerhab des PWCs und folgen weiter den eingehenden Teilstrecken

                int eingehendeTeilstrecken = eingehendeRücklaufTeilstrecke.AuslegungsFall.EingehendeTeilstrecken.Count();
                if (eingehendeTeilstrecken == 0)
                {
                    // (C) Teilstrecke ohne Vorlaufverbindung (über PWC einer anderen Sekundarseite hinweg). 
                    throw new InvalidKaltwasserZirkulationsTeilstreckenkette(
                        eingehendeRücklaufTeilstrecke, null);
                }

                if (eingehendeTeilstrecken > 1)
                {
                    // (D) Teilstrecke hat zuviele Vorlaufverbindungen
                    throw new InvalidTeilstreckenException(
                        eingehendeRücklaufTeilstrecke,
                        DitaTextFactory.TW_ZuvieleEingehendeTeilstrecken(),
                        null);
                }

                Teilstrecke eingehendeVorlaufTeilstrecke = eingehendeRücklaufTeilstrecke.AuslegungsFall.EingehendeTeilstrecken.Single();
                // Wrapping at each level makes the exception that reaches the first caller hold
                // the whole chain, from the start section down to the one without an incoming
                // link.
                try
                {
                    // (E) Teilstrecke mit genau einer Vorlaufverbindung, die weiter verfolgt wird            
                    IEnumerable<Teilstrecke>? kkvTsRücklauf =
                        TryVerfolgeEingehendeRücklaufTeilstrecke(eingehendeVorlaufTeilstrecke);

                    // A null from the deeper call is passed up without this section.
                    if (kkvTsRücklauf == null)
                    {
                        return null;
                    }

                    // Wir geben alle einesammelten Teilstrecken + die letzte einen zurück
                    return kkvTsRücklauf.Concat(new[] { eingehendeRücklaufTeilstrecke });
                }
                catch (InvalidKaltwasserZirkulationsTeilstreckenkette e)
                {
                    // (F) Die Ausnahme wird mit der aktuellen Teilstrecke erneut geworfen,
                    // damit der komplette Pfad durchgereicht wird.
                    throw new InvalidKaltwasserZirkulationsTeilstreckenkette(
                        eingehendeRücklaufTeilstrecke, e);
                }
            }
        }

        /// <summary>
        /// Walks forward depth first; each level appends its own section, so the result ends with
        /// the given section, and null means no branch reached a matching circulation section.
        /// </summary>
        static IEnumerable<Teilstrecke>? VerfolgeAbgehendeVorlaufTeilstrecke(
            Teilstrecke abgehendeVorlaufTeilstrecke)
        {
            ITeilstreckenNode ausgangsKnoten = abgehendeVorlaufTeilstrecke.AuslegungsFall.GetAusgangsKnoten();
            // The circulation section must have this same node as its own output node.
            Teilstrecke? abgehendeVeränderteTeilstrecke = ausgangsKnoten.Teilstrecken
                .Except(new[] { abgehendeVorlaufTeilstrecke })
                .FirstOrDefault(ts =>
                       ts.Medium == Common.Domaintypes.Hydraulik.Medium.TrinkwasserZirkulation &&
                       ts.AuslegungsFall.GetAusgangsKnoten() == ausgangsKnoten);
            if (abgehendeVeränderteTeilstrecke != null)
            {
                IEnumerable<Teilstrecke>? kkvTsVorlauf =
                    TryVerfolgeEingehendeRücklaufTeilstrecke(abgehendeVeränderteTeilstrecke);

                if (kkvTsVorlauf == null)
                {
                    return null;
                }

                return kkvTsVorlauf.Concat(new[] { abgehendeVorlaufTeilstrecke });
            }

            // Die Teilstrecken, die vom direkten ausgangsKnoten abgehen:
            IEnumerable<Teilstrecke> knoten = abgehendeVorlaufTeilstrecke.AuslegungsFall
                .AbgehendeTeilstrecken
                .Where(ts => ts.Medium == Common.Domaintypes.Hydraulik.Medium.TrinkwasserKalt);

            // Branches are tried in the order the design case lists them, and the first one
            // yielding a chain wins.
            foreach (var k in knoten)
            {
                var kkvTsVorlauf = VerfolgeAbgehendeVorlaufTeilstrecke(k);
                if (kkvTsVorlauf != null)
                {
                    return kkvTsVorlauf.Concat(new[] { abgehendeVorlaufTeilstrecke });
                }
            }

            return null;
        }
    }
}
