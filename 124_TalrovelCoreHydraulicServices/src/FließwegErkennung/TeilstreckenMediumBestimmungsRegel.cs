using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using System;
using System.Linq;
using Medium = Talrovel.Common.Domaintypes.Hydraulik.Medium;

namespace Talrovel.Core.Hydraulic.Services.FließwegErkennung
{
    public class TeilstreckenMediumBestimmungsRegel
    {
        private readonly IMessageCollection _messageCollection;

        public TeilstreckenMediumBestimmungsRegel(IMessageCollection messageCollection)
        {
            _messageCollection = messageCollection;
        }

        public virtual void SetzeTeilstreckenMediumWennEindeutig(
            System.Collections.Generic.IEnumerable<Teilstrecke> alleTeilstrecken)
        {
            foreach (var teilstrecke in alleTeilstrecken)
            {
                // Every section is overwritten, including ones that already had a medium.
                // GetTeilstreckenMedium reads the old value for its preference rules.
                teilstrecke.Medium = GetTeilstreckenMedium(teilstrecke);
            }
        }

        /// <summary>
        ///     Bestimmt das Medium aller Teilstrecken im gegebenen Array von Fließwegen basierend auf dem Default-Medium für nicht
        ///     angeschlossene Auto-Bauteile.
        ///     Fischt zuerst alle Teilstrecken aus dem Array der übergebenen Fließwege heraus. Dann wird versucht, alle Medien der
        ///     Teilstrecken zu bestimmen.
        ///     Dabei erfolgt im ersten Schritt die Bestimmung der Medien der einzelnen Teilstrecken über die Teilstreckenmedium-regeln.
        ///     Hierbei werden auch Einbauteile und Vorgaben der Anschlüsse verwendet.
        ///     Fließwege, in welchen es noch Teilstrecken ohne Medium gibt, werden im zweiten Schritt untersucht.
        ///     Für jeden dieser Fließwege werden nun nur die Teilstrecken ohne Medium untersucht.
        ///     Ansonsten würden auch schon bestimmte Teilstrecken durch den Nachfolgend genannten Ablauf erneut bestimmt werden,
        ///     was zum einen zu unnötiger Laufzeit und Problemen führen kann (z.B. im Fall von einem definierten Anschluss am
        ///     Anfang einer Teilstrecke im Filter aber falscher Teilstrecken-Richtung, welches durch den in der Schleife zu
        ///     Beginn wir durchlaufenden Teilstrecken ignoriert werden würde).
        ///     Für jeden Fließweg, in welchem Teilstrecken ohne bestimmtes Medium existieren, wird nun folgender Ablauf gestartet:
        ///     Hierfür wird zunächst die erste Teilstrecke mit einem definierten Medium bestimmt.
        ///     Anschließende wird geschaut, ob es davor und danach noch Teilstrecken ohne Medium gibt, welche anhand der in
        ///     Schritt 1 bestimmten Teilstrecke vervollständigt werden können.
        ///     Hierbei wird auch direkt noch geprüft, ob die Auslegungsrichtung zu dem zu setzenden Medium passt und ggf. gedreht.
        ///     Sobald es nur noch Fließwege gibt, in welchen keine Teilstrecke ein bestimmtes Medium hat, wird die
        ///     Vervollständigung gestoppt.
        ///     Im letzten Schritt werden die Medien der Fließwege von nicht angebundenen Aut bauteilen anhand des angegeben
        ///     Default-Mediums bestimmt.
        ///     Dies ist notwendig, da diese Bauteile zum einen nicht doppelt verwendet werden können (was zu einem Stack Overflow
        ///     führen würde) und es notwendig ist, dass dieser Fließweg über ein Medium verfügt, damit ein EBK existiert.
        /// </summary>
        /// <param name="fließwege">Alle im Hydraulischen Netz existierenden Fließwege</param>
        /// <param name="defaultMediumFürNichtAngeschlosseneAutoBauteile">Das Medium, welches auszuwählen ist, wenn eine Teilstrecke nicht anders definiert werden konnte</param>
        public void BestimmeMedienAllerFließwegTeilstrecken(System.Collections.Generic.IEnumerable<IFließweg> fließwege,
            Medium defaultMediumFürNichtAngeschlosseneAutoBauteile)
        {
            var fließwegArray = fließwege as IFließweg[] ?? fließwege.ToArray();
            // A section can belong to several paths. Distinct makes sure each one is evaluated
            // only once.
            var alleTeilstrecken = fließwegArray.SelectMany(fw => fw.Teilstrecken).Distinct();
            SetzeTeilstreckenMediumWennEindeutig(alleTeilstrecken);

            var fließwegeMitNichtBestimmtenTeilstrecken = fließwegArray
                .Where(fw => fw.Teilstrecken.Any(ts => ts.Medium == Medium.NichtDefiniert)).ToArray();

            while (fließwegeMitNichtBestimmtenTeilstrecken.Any())
            {
                // A path whose sections are all undefined is skipped. When only such paths remain,
                // the loop stops, because nothing can be spread from them.
                var fließweg = fließwegeMitNichtBestimmtenTeilstrecken.FirstOrDefault(fw =>
                    fw.Teilstrecken.Any(ts => ts.Medium != Medium.NichtDefiniert));
                // Without this break the loop would never end: no path with a known medium
                // remains, so the filtered array never shrinks.
                if (fließweg is null)
                    break;
                var fließwegTeilstrecken = fließweg.Teilstrecken.ToList();

                // FindIndex cannot return -1 here: the path was chosen because it holds at least
                // one section with a known medium.
                var indexErsteBestimmteTeilstrecke = fließwegTeilstrecken.FindIndex(ts => ts.Medium != Medium.NichtDefiniert);
                var medium = fließwegTeilstrecken[indexErsteBestimmteTeilstrecke].Medium;
                // Forward pass: a gap takes the medium of the nearest determined section before
                // it. Each determined section met along the way becomes the new source, so the
                // path 'A ? B ?' becomes 'A A B B'.
                for (int i = indexErsteBestimmteTeilstrecke+1; i < fließwegTeilstrecken.Count; i++)
                {
                    var teilstrecke = fließwegTeilstrecken[i];
                    if (teilstrecke.Medium == Medium.NichtDefiniert)
                    {
                        teilstrecke.Medium = medium;
                        // The neighbour at i - 1 always exists, because i starts at one past a
                        // determined section.
                        TrySetFließrichtungAufVorherigeTeilstrecke(teilstrecke, fließwegTeilstrecken[i - 1]);
                    }
                    else
                    {
                        medium = teilstrecke.Medium;
                    }
                }
                // The forward pass changed 'medium', so reset it to the first known section before
                // the backward pass fills the gaps in front of it.
                medium = fließwegTeilstrecken[indexErsteBestimmteTeilstrecke].Medium;
                for (int i = indexErsteBestimmteTeilstrecke - 1; i >= 0; i--)
                {
                    var teilstrecke = fließwegTeilstrecken[i];
                    if (teilstrecke.Medium == Medium.NichtDefiniert)
                    {
                        teilstrecke.Medium = medium;
                        // The neighbour at i + 1 always exists, because i starts one before a
                        // determined section and counts down.
                        TrySetFließrichtungAufNachfolgendeTeilstrecke(teilstrecke, fließwegTeilstrecken[i + 1]);
                    }
                    else
                    {
                        medium = teilstrecke.Medium;
                    }
                }
                // Each pass sets every undefined section of the chosen path, so that path drops
                // out here. This guarantees progress on every pass. Sections shared with other
                // paths may also remove those paths.
                fließwegeMitNichtBestimmtenTeilstrecken = fließwegeMitNichtBestimmtenTeilstrecken
                    .Where(fw => fw.Teilstrecken.Any(ts => ts.Medium == Medium.NichtDefiniert)).ToArray();
            }

            // This runs after propagation, so the default never overrides a medium that could be
            // derived from connected parts.
            SetzeMediumVonFließwegenVonNichtAngebundenenBauteilen(fließwegArray,
                defaultMediumFürNichtAngeschlosseneAutoBauteile);
        }

        /// <summary>
        /// Mittels dieser Methode wird nach Wechseln der Medien anhand von Auto-Bauteilen die Auslegungsfließrichtung der Teilstrecken
        /// entsprechend der vorherigen Teilstrecke angepasst.
        /// Andernfalls können die Medien nicht aufgelöst werden.
        /// </summary>
        private void TrySetFließrichtungAufVorherigeTeilstrecke(Teilstrecke aktuelleTeilstrecke,
            Teilstrecke vorherigeTeilstrecke)
        {
            var anpassenErforderlich = false;
            if (vorherigeTeilstrecke.IstRücklaufTeilstrecke())
            {
                // On a return-flow neighbour the sections are chained in reverse, so the
                // neighbour's inlet must meet this section's outlet. If they don't meet, this
                // section is turned.
                anpassenErforderlich = vorherigeTeilstrecke.GetEingangsKnoten() != aktuelleTeilstrecke.GetAusgangsKnoten();
            }
            else
            {
                anpassenErforderlich = vorherigeTeilstrecke.GetAusgangsKnoten() != aktuelleTeilstrecke.GetEingangsKnoten();
            }

            if (anpassenErforderlich)
            {
                aktuelleTeilstrecke.AuslegungsFließrichtung =
                    aktuelleTeilstrecke.AuslegungsFließrichtung == Fließrichtung.VonStartNachEnde
                        ? Fließrichtung.VonEndeNachStart
                        : Fließrichtung.VonStartNachEnde;
                // The case direction is kept in step with the section's design direction, so the
                // two never disagree after a flip.
                aktuelleTeilstrecke.AuslegungsFall.Fließrichtung = aktuelleTeilstrecke.AuslegungsFließrichtung;
            }
        }

        /// <summary>
        /// Mittels dieser Methode wird nach Wechseln der Medien anhand von Auto-Bauteilen die Auslegungsfließrichtung der Teilstrecken
        /// entsprechend der nachfolgenden Teilstrecke angepasst.
        /// Andernfalls können die Medien nicht aufgelöst werden.
        /// </summary>
        private void TrySetFließrichtungAufNachfolgendeTeilstrecke(Teilstrecke aktuelleTeilstrecke,
            Teilstrecke nachfolgendeTeilstrecke)
        {
            var anpassenErforderlich = false;
            if (nachfolgendeTeilstrecke.IstRücklaufTeilstrecke())
            {
                // This mirrors the forward case. A return-flow successor must have its outlet at
                // this section's inlet. Otherwise its inlet must be at this section's outlet.
                anpassenErforderlich = nachfolgendeTeilstrecke.GetAusgangsKnoten() != aktuelleTeilstrecke.GetEingangsKnoten();
            }
            else
            {
                anpassenErforderlich = nachfolgendeTeilstrecke.GetEingangsKnoten() != aktuelleTeilstrecke.GetAusgangsKnoten();
            }

            if (anpassenErforderlich)
            {
                aktuelleTeilstrecke.AuslegungsFließrichtung =
                    aktuelleTeilstrecke.AuslegungsFließrichtung == Fließrichtung.VonStartNachEnde
                        ? Fließrichtung.VonEndeNachStart
                        : Fließrichtung.VonStartNachEnde;
                aktuelleTeilstrecke.AuslegungsFall.Fließrichtung = aktuelleTeilstrecke.AuslegungsFließrichtung;
            }
        }

        /// <summary>
        /// Mittels dieser Methode wird das Medium von solchen Fließwegen gesetzt, welche nur aus einem nicht-angebundene Auto-Bauteil bestehen.
        /// Dies ist notwendig, da diese Bauteile zum einen nicht doppelt verwendet werden können (was zu einem Stack Overflow führen würde)
        /// und es notwendig ist, dass dieser Fließweg über ein Medium verfügt, damit ein EBK existiert.
        /// </summary>
        private void SetzeMediumVonFließwegenVonNichtAngebundenenBauteilen(IFließweg[] fließwegArray,
            Medium defaultMediumFürNichtAngeschlosseneAutoBauteile)
        {
            // Only paths with exactly one section and one component whose medium is still
            // undefined are matched. Isolated parts shared by several paths are assigned once
            // because of Distinct.
            var nichtAngebundeneTeilstrecken = fließwegArray
                .Where(fw => fw.Teilstrecken.Count() == 1
                             && fw.Teilstrecken.Single().Medium == Medium.NichtDefiniert
                             && fw.Bauteile.Count() == 1)
                .SelectMany(fw => fw.Teilstrecken)
                .Distinct()
                .ToArray();

            foreach (var teilstrecke in nichtAngebundeneTeilstrecken)
            {
                teilstrecke.Medium = defaultMediumFürNichtAngeschlosseneAutoBauteile;
            }
        }

        private Medium GetTeilstreckenMedium(Teilstrecke teilstrecke)
        {
            var teilstreckenMedium = Medium.NichtDefiniert;

            var verbundeneEinbauteile = teilstrecke.MiteinanderVerbundeneEinbauteile.ToArray();
            //1: Versuche Pipa und Co. zu finden und gebe deren Medium zurück, falls eines vorhanden ist!
            var einbauteilMitMedium = verbundeneEinbauteile.OfType<PipeSegment>().FirstOrDefault();
            // Only the first pipe segment counts. If its medium is undefined, the steps that
            // follow decide.
            if (einbauteilMitMedium is not null && einbauteilMitMedium.Medium != Medium.NichtDefiniert)
            {
                // The following pairs keep a more specific medium already on the section instead
                // of the broader connection medium the segment carries, for example Heizung over
                // WTAnschluss.
                if (teilstrecke.Medium == Medium.Heizung && einbauteilMitMedium.Medium == Medium.WTAnschluss)
                    return Medium.Heizung;

                if (teilstrecke.Medium == Medium.HeizungHoch &&
                    einbauteilMitMedium.Medium == Medium.LTAnschluss)
                    return Medium.HeizungHoch;
                if (teilstrecke.Medium == Medium.HeizungNieder &&
                    einbauteilMitMedium.Medium == Medium.LTAnschluss)
                    return Medium.HeizungNieder;
                if (teilstrecke.Medium == Medium.HeizungNieder &&
                    einbauteilMitMedium.Medium == Medium.HeizungHoch)
                    return Medium.HeizungNieder;
                if (teilstrecke.Medium == Medium.WWKV && einbauteilMitMedium.Medium == Medium.KWAnschluss)
                    return Medium.WWKV;
                // A drinking-water supply stub that the detection turned into the circulation it feeds
                // (TeilstreckenVerbindungsRegel) keeps the circulation medium.
                if (teilstrecke.Medium == Medium.PWH_C && einbauteilMitMedium.Medium == Medium.PWH)
                    return Medium.PWH_C;
                if (teilstrecke.Medium == Medium.KaltwasserZirkulation && einbauteilMitMedium.Medium == Medium.PWC)
                    return Medium.KaltwasserZirkulation;

                teilstreckenMedium = einbauteilMitMedium.Medium;
            }

            //2: Wenn es Wechsel der Medien findet, wird ein Fehler gemeldet.
            for (int i = 1; i < verbundeneEinbauteile.Length; i++)
            {
                // Neighbouring built-in parts are expected to share exactly one node. Single
                // throws if they share none or more than one.
                var node = GetNodes(verbundeneEinbauteile[i]).Intersect(GetNodes(verbundeneEinbauteile[i - 1]))
                    .Single();

                //Falls ein Medium am Knoten vorgegeben ist, darf es nicht verändert werden.
                if (node.Medium != Medium.NichtDefiniert && node.Medium != Medium.Unspecified && node.Medium != Medium.Hauptleitung)
                {
                    // A node medium that contradicts the medium found so far is reported as an
                    // error. The loop then stops, and the medium found so far is kept.
                    if (teilstreckenMedium != Medium.NichtDefiniert && teilstreckenMedium != node.Medium)
                    {
                        _messageCollection.Add(new InvalidTeilstreckenException(teilstrecke, DitaTextFactory.UnzulaessigerWechselDesMediums()), MessageLevel.Error);
                        break;
                    }

                    // A preset node medium overrides the pipe segment's medium when no conflict
                    // was detected. A later node can replace it again.
                    teilstreckenMedium = node.Medium;
                }
            }

            //3: Loops: gehe alle Anschlüsse durch bis wir eines mit einem Medium gefunden haben
            if (verbundeneEinbauteile.Length == 1)
            {
                var mediumAnschlüssen = verbundeneEinbauteile[0].Anschlüsse
                    .Where(a => !a.IsConnected && a.Medium != Medium.NichtDefiniert).Select(a => a.Medium).Distinct()
                    .ToArray();

                // The medium is used only if the open connections agree on exactly one value. With
                // none or several, the earlier result stands.
                if (mediumAnschlüssen.Length == 1)
                {
                    teilstreckenMedium = mediumAnschlüssen.First();
                }
            }

            //4: Wenn das Medium immer noch unbestimmt ist: versuche das Medium vom Kessel zu erhalten
            if (teilstreckenMedium == Medium.NichtDefiniert)
            {
                foreach (var einbauteil in verbundeneEinbauteile)
                {
                    if (einbauteil.Anschluss1.Medium != Medium.NichtDefiniert)
                    {
                        teilstreckenMedium = einbauteil.Anschluss1.Medium;
                        break;
                    }
                }
            }

            // NichtDefiniert is returned when no rule applied. The propagation in
            // BestimmeMedienAllerFließwegTeilstrecken fills such sections later.
            return teilstreckenMedium;
        }

        private NetworkNode[] GetNodes(Einbauteil einbauteil)
        {
            // Connections without a node are left out, so that unconnected connections do not
            // break the node intersection.
            return einbauteil.Anschlüsse.Where(a => a.Node != null).Select(a => a.Node).ToArray();
        }
    }
}
