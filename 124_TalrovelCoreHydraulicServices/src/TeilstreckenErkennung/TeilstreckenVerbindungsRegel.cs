/*
 * Links segments whose Medium is sammelNetzwerkMedium to touching segments of
 * verzweigungsNetzwerkMedium, and reassigns segment media along unbranched chains.
 * VerbindeTeilstrecken finds each such pair through shared attached connectors and points the
 * collecting segment's start or end node at the matching flow node of the other segment,
 * registering it there. Both conversion methods run repeated passes, changing a candidate's medium
 * where a node joins it to exactly one segment of the target medium, until a pass changes nothing.
 * All methods change the given segments and nodes in place.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung
{
    public class TeilstreckenVerbindungsRegel
    {
        /// <summary>
        /// Pairs every sammelNetzwerkMedium segment with each verzweigungsNetzwerkMedium segment
        /// sharing an attached connector and hands the pair to the private overload; other media
        /// are ignored and empty input does nothing.
        /// </summary>
        public void VerbindeTeilstrecken(IEnumerable<Hydraulic.Teilstrecken.Teilstrecke> teilstrecken, Medium verzweigungsNetzwerkMedium, Medium sammelNetzwerkMedium)
        {
            // Reuses an existing array so the sequence is enumerated only once.
            var teilstreckenArray = teilstrecken as Hydraulic.Teilstrecken.Teilstrecke[] ?? teilstrecken.ToArray();

            var verzweigungsNetzwerkTeilstrecken = teilstreckenArray
                .Where(ts => ts.Medium == verzweigungsNetzwerkMedium).ToArray();

            var rücklaufTeilstrecken = teilstreckenArray.Where(ts => ts.Medium == sammelNetzwerkMedium).ToArray();
            foreach (var rücklaufTeilstrecke in rücklaufTeilstrecken)
            {

                // A missing end connector contributes nothing; Distinct stops a connector attached
                // to both ends from being listed twice.
                var anRücklaufAngeschlosseneAnschlüsse = (rücklaufTeilstrecke.EingangsAnschluss?.AngeschlosseneAnschlüsse ?? [])
                    .Concat(rücklaufTeilstrecke.AusgangsAnschluss?.AngeschlosseneAnschlüsse ?? [])
                    .Distinct().ToArray();

                if (anRücklaufAngeschlosseneAnschlüsse.Any())
                {
                    // A segment qualifies if either of its own connectors is attached to the
                    // collecting segment.
                    foreach (var vorlaufTeilstrecke in verzweigungsNetzwerkTeilstrecken
                                 .Where(ts => anRücklaufAngeschlosseneAnschlüsse.Contains(ts.AusgangsAnschluss) || anRücklaufAngeschlosseneAnschlüsse.Contains(ts.EingangsAnschluss)))
                    {
                        VerbindeTeilstrecken(vorlaufTeilstrecke, rücklaufTeilstrecke);
                    }
                }
            }
        }
        /// <summary>
        /// Runs four independent checks, one per pairing of the other segment's two connectors with
        /// the collecting segment's two end connectors, so one call can rewire both of its nodes. A
        /// match via its EingangsAnschluss calls SetzeEingangsKnotenVonRücklaufTeilstrecke, via its
        /// AusgangsAnschluss SetzeAusgangsKnotenVonRücklaufTeilstrecke; the other segment's
        /// matching connector selects its flow-inlet or flow-outlet node.
        /// </summary>
        private void VerbindeTeilstrecken(Hydraulic.Teilstrecken.Teilstrecke vorlaufTeilstrecke, Hydraulic.Teilstrecken.Teilstrecke rücklaufTeilstrecke)
        {
            // Prüfe ob ein VorlaufAnschluss von VorlaufTeilstrecke soll wie eine Anschluss von RücklaufTeilstrecke sein

            var rAnschlüsseAusgang = (rücklaufTeilstrecke.EingangsAnschluss?.AngeschlosseneAnschlüsse ?? []).ToArray();
            var rAnschlüsseEingang = (rücklaufTeilstrecke.AusgangsAnschluss?.AngeschlosseneAnschlüsse ?? []).ToArray();

            if (rAnschlüsseAusgang.Contains(vorlaufTeilstrecke.EingangsAnschluss))
            {
                var  vorlaufKnoten = ErmittleEingangsKnoten(vorlaufTeilstrecke);
                SetzeEingangsKnotenVonRücklaufTeilstrecke(rücklaufTeilstrecke, vorlaufKnoten, vorlaufTeilstrecke);
            }
            if (rAnschlüsseEingang.Contains(vorlaufTeilstrecke.EingangsAnschluss))
            {
                var vorlaufKnoten = ErmittleEingangsKnoten(vorlaufTeilstrecke);
                SetzeAusgangsKnotenVonRücklaufTeilstrecke(rücklaufTeilstrecke, vorlaufKnoten, vorlaufTeilstrecke);
            }
            // Checks are not exclusive: a later match overwrites a node set by an earlier one
            // unless the new node already lists the collecting segment.
            if (rAnschlüsseAusgang.Contains(vorlaufTeilstrecke.AusgangsAnschluss))
            {
                var vorlaufKnoten = ErmittleAusgangsKnoten(vorlaufTeilstrecke);
                SetzeEingangsKnotenVonRücklaufTeilstrecke(rücklaufTeilstrecke, vorlaufKnoten, vorlaufTeilstrecke);
            }
            if (rAnschlüsseEingang.Contains(vorlaufTeilstrecke.AusgangsAnschluss))
            {
                var vorlaufKnoten = ErmittleAusgangsKnoten(vorlaufTeilstrecke);
                SetzeAusgangsKnotenVonRücklaufTeilstrecke(rücklaufTeilstrecke, vorlaufKnoten, vorlaufTeilstrecke);
            }

        }

        /// <summary>
        /// Flow-inlet node under the design case: EndNode for VonEndeNachStart, StartNode for any
        /// other value.
        /// </summary>
        private ITeilstreckenNode ErmittleEingangsKnoten(Hydraulic.Teilstrecken.Teilstrecke vorlaufTeilstrecke)
        {
            if (vorlaufTeilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonEndeNachStart)
            {
                return vorlaufTeilstrecke.EndNode;
            }

            return vorlaufTeilstrecke.StartNode;
        }
        /// <summary>
        /// Flow-outlet node: StartNode for VonEndeNachStart, otherwise EndNode.
        /// </summary>
        private ITeilstreckenNode ErmittleAusgangsKnoten(Hydraulic.Teilstrecken.Teilstrecke vorlaufTeilstrecke)
        {
            if (vorlaufTeilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonEndeNachStart)
            {
                return vorlaufTeilstrecke.StartNode;
            }
            return vorlaufTeilstrecke.EndNode;
        }
        /// <summary>
        /// Sets the collecting segment's flow-inlet end (EndNode under VonEndeNachStart, else
        /// StartNode) to the given node, then registers the segment there.
        /// </summary>
        private void SetzeEingangsKnotenVonRücklaufTeilstrecke(Hydraulic.Teilstrecken.Teilstrecke rücklaufTeilstrecke, ITeilstreckenNode vorlaufKnoten, Hydraulic.Teilstrecken.Teilstrecke vorlaufTeilstrecke)
        {
            // A node already listing the segment changes nothing, so repeated matches never add it
            // twice.
            if (vorlaufKnoten.Teilstrecken.Contains(rücklaufTeilstrecke))
            {
                return;
            }
            if (rücklaufTeilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonEndeNachStart)
            {
                rücklaufTeilstrecke.EndNode = vorlaufKnoten;
            }
            else
            {
                rücklaufTeilstrecke.StartNode = vorlaufKnoten;
            }
            vorlaufKnoten.Add(rücklaufTeilstrecke);
        }
        /// <summary>
        /// Mirror for the flow-outlet end: StartNode under VonEndeNachStart, otherwise EndNode,
        /// with the same guard.
        /// </summary>
        private void SetzeAusgangsKnotenVonRücklaufTeilstrecke(Hydraulic.Teilstrecken.Teilstrecke rücklaufTeilstrecke, ITeilstreckenNode vorlaufKnoten, Hydraulic.Teilstrecken.Teilstrecke vorlaufTeilstrecke)
        {
            if (vorlaufKnoten.Teilstrecken.Contains(rücklaufTeilstrecke))
            {
                return;
            }
            if (rücklaufTeilstrecke.AuslegungsFall.Fließrichtung == Fließrichtung.VonEndeNachStart)
            {
                rücklaufTeilstrecke.StartNode = vorlaufKnoten;
            }
            else
            {
                rücklaufTeilstrecke.EndNode = vorlaufKnoten;
            }
            vorlaufKnoten.Add(rücklaufTeilstrecke);
        }

        /// <summary>
        /// Converts verzweigungsNetzwerkMedium segments to sammelNetzwerkMedium, working upstream:
        /// a candidate converts when its outlet node joins exactly two segments and the other has
        /// sammelNetzwerkMedium and is reported as leaving that node. Example: chain C into A into
        /// B, B collecting; pass one converts A, pass two C, pass three none. Unconverted segments
        /// come first in the result, then converted ones in conversion order.
        /// </summary>
        public IEnumerable<TTeilstrecke> KonvertiereMediumVonZuleitungZuSammelNetzwerk<TTeilstrecke>(IEnumerable<TTeilstrecke> teilstrecken, Medium verzweigungsNetzwerkMedium, Medium sammelNetzwerkMedium)
            where TTeilstrecke : Hydraulic.Teilstrecken.Teilstrecke
        {
            var teilstreckenArray = teilstrecken as TTeilstrecke[] ?? teilstrecken.ToArray();

            var verzweigungsNetzwerkTeilstrecken = teilstreckenArray
                .Where(ts => ts.Medium == verzweigungsNetzwerkMedium).ToArray();

            var denZuleitungenFolgendeTeilstrecken = new List<TTeilstrecke>();
            var alleSammelleitungen = new List<TTeilstrecke>();

            do
            {
                denZuleitungenFolgendeTeilstrecken.Clear();
                foreach (var teilstrecke in verzweigungsNetzwerkTeilstrecken)
                {

                    // Ermittle die Anschlüsse der Sammelleitung
                    var verzweigungNetzwerkEndKnoten = teilstrecke.GetTeilstreckenDatenDesBetriebsFallsForMedium(verzweigungsNetzwerkMedium).GetAusgangsKnoten();
                    // A branching node or open end leaves the candidate unchanged.
                    if (verzweigungNetzwerkEndKnoten.Teilstrecken.Count() == 2)
                    {
                        var sammelleitung = verzweigungNetzwerkEndKnoten.Teilstrecken
                            .Except<Hydraulic.Teilstrecken.Teilstrecke>([teilstrecke]).Single();
                        if (sammelleitung.Medium == sammelNetzwerkMedium && sammelleitung.GetTeilstreckenDatenDesBetriebsFallsForMedium(sammelNetzwerkMedium).IstAbgehendVonKnoten(sammelleitung, verzweigungNetzwerkEndKnoten))
                        {
                            
                            denZuleitungenFolgendeTeilstrecken.Add(teilstrecke);
                        }
                    }
                }

                // Media change only after the scan, so each pass advances one step along a chain.
                foreach (var teilstreckeDieErsetztWerdenSoll in denZuleitungenFolgendeTeilstrecken)
                {
                    teilstreckeDieErsetztWerdenSoll.Medium = sammelNetzwerkMedium;
                }
                alleSammelleitungen.AddRange(denZuleitungenFolgendeTeilstrecken);
                // Each continuing pass removes at least one candidate, so the loop ends.
                verzweigungsNetzwerkTeilstrecken = verzweigungsNetzwerkTeilstrecken.Except(denZuleitungenFolgendeTeilstrecken).ToArray();
            }
            while (denZuleitungenFolgendeTeilstrecken.Any());

            return teilstreckenArray.Except(alleSammelleitungen).Concat(alleSammelleitungen).ToArray();
        }
        /// <summary>
        /// Static variant for any two media; returns the input order unchanged and reports
        /// converted segments, in pass order, through alleKonvertierteTeilstrecken.
        /// </summary>
        public static IEnumerable<TTeilstrecke> KonvertiereMedium<TTeilstrecke>(IEnumerable<TTeilstrecke> teilstrecken, Medium altesMedium, Medium neuesMedium, out List<TTeilstrecke> alleKonvertierteTeilstrecken)
            where TTeilstrecke : Hydraulic.Teilstrecken.Teilstrecke
        {
            var teilstreckenArray = teilstrecken as TTeilstrecke[] ?? teilstrecken.ToArray();

            var zuKonvertierendeTeilstrecken = teilstreckenArray
                .Where(ts => ts.Medium == altesMedium).ToArray();

            var denZuleitungenFolgendeTeilstrecken = new List<TTeilstrecke>();
            alleKonvertierteTeilstrecken = new List<TTeilstrecke>();

            do
            {
                denZuleitungenFolgendeTeilstrecken.Clear();
                foreach (var ts in zuKonvertierendeTeilstrecken)
                {
                    // The medium changes at once here, so a later candidate in the same pass can
                    // connect through one converted earlier in it.
                    var konvertiert = TryKonvertiereTeilstrecke(neuesMedium, ts);
                    if (konvertiert)
                    {
                        denZuleitungenFolgendeTeilstrecken.Add(ts);
                    }
                }
                alleKonvertierteTeilstrecken.AddRange(denZuleitungenFolgendeTeilstrecken);
                zuKonvertierendeTeilstrecken = zuKonvertierendeTeilstrecken.Except(denZuleitungenFolgendeTeilstrecken).ToArray();
            }
            while (denZuleitungenFolgendeTeilstrecken.Any());

            return teilstreckenArray;
        }

        /// <summary>
        /// StartNode is checked before EndNode. The direction keeps flow continuous through the
        /// shared node: sharing start with start or end with end means opposite orientation, so the
        /// neighbour's direction is inverted, otherwise copied. Example: a neighbour flowing
        /// VonEndeNachStart into a shared StartNode gives this segment VonStartNachEnde.
        /// </summary>
        private static bool TryKonvertiereTeilstrecke<TTeilstrecke>(Medium neuesMedium, TTeilstrecke teilstrecke) where TTeilstrecke : Hydraulic.Teilstrecken.Teilstrecke
        {
            if (IstTeilstreckenKnotenExklusivMitMediumTeilstreckeVerbunden(teilstrecke, teilstrecke.StartNode, neuesMedium, out var verbundeneTeilstrecke))
            {
                if (verbundeneTeilstrecke.StartNode == teilstrecke.StartNode)
                {
                    teilstrecke.AuslegungsFließrichtung = verbundeneTeilstrecke.AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart ? Fließrichtung.VonStartNachEnde : Fließrichtung.VonEndeNachStart;
                }
                else
                {
                    teilstrecke.AuslegungsFließrichtung = verbundeneTeilstrecke.AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart ? Fließrichtung.VonEndeNachStart : Fließrichtung.VonStartNachEnde;
                }
                teilstrecke.Medium = neuesMedium;
                // AuslegungsFall is updated too, because ErmittleEingangsKnoten and the Setze
                // methods read the direction from it.
                teilstrecke.AuslegungsFall.Fließrichtung = teilstrecke.AuslegungsFließrichtung;
                return true;
            }
            if (IstTeilstreckenKnotenExklusivMitMediumTeilstreckeVerbunden(teilstrecke, teilstrecke.EndNode, neuesMedium, out verbundeneTeilstrecke))
            {
                if (verbundeneTeilstrecke.EndNode == teilstrecke.EndNode)
                {
                    teilstrecke.AuslegungsFließrichtung = verbundeneTeilstrecke.AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart ? Fließrichtung.VonStartNachEnde : Fließrichtung.VonEndeNachStart;
                }
                else
                {
                    teilstrecke.AuslegungsFließrichtung = verbundeneTeilstrecke.AuslegungsFließrichtung == Fließrichtung.VonEndeNachStart ? Fließrichtung.VonEndeNachStart : Fließrichtung.VonStartNachEnde;
                }
                teilstrecke.Medium = neuesMedium;
                teilstrecke.AuslegungsFall.Fließrichtung = teilstrecke.AuslegungsFließrichtung;
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when the node joins exactly two segments and the other one has neuesMedium; on
        /// a medium mismatch the out value still holds the neighbour.
        /// </summary>
        private static bool IstTeilstreckenKnotenExklusivMitMediumTeilstreckeVerbunden<TTeilstrecke>(TTeilstrecke alteTeilstrecke, ITeilstreckenNode node, Medium neuesMedium,
            out TTeilstrecke verbundeneTeilstrecke)
            where TTeilstrecke : Hydraulic.Teilstrecken.Teilstrecke
        {
            verbundeneTeilstrecke = default;
            if (node.Teilstrecken.Count() != 2)
            {
                return false;
            }
            // Single throws unless exactly one other segment remains; the cast throws if it is not
            // a TTeilstrecke.
            verbundeneTeilstrecke = (TTeilstrecke)node.Teilstrecken.Except<Hydraulic.Teilstrecken.Teilstrecke>([alteTeilstrecke]).Single();
            if (verbundeneTeilstrecke.Medium == neuesMedium)
            {
                return true;
            }
            return false;
        }
    }
}
