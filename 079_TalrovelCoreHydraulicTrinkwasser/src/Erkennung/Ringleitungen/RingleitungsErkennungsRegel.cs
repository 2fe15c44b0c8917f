/*
 * Finds, for each flow splitter found through its own internal section, the single ring of pipe
 * sections that runs from the splitter's Abgang back to its Zugang, validates that ring and
 * prepares it for calculation. ErmittleRingleitungen picks the splitters, and ErmittleRingleitung
 * checks their connections. It then hands a filter callback to the shared
 * TeilstreckenRingErkennungsRegel and rejects zero, several, misrouted or single-section results.
 * Accepted rings are marked as ring sections first and only then oriented, because the orientation
 * walk uses that marking to find where other pipes leave the ring. PrüfeAufUngültigeRingleitungen
 * runs on the accepted rings afterwards to reject pressure regulators, then hands the remaining
 * checks to the ring detection rule.
 */
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Ringleitungen
{
    /// <summary>
    /// Keeps no state of its own besides the ring detection rule, but changes the type marking and
    /// flow directions of the sections passed to it.
    /// </summary>
    public class RingleitungsErkennungsRegel
    {
        /// <summary>
        /// One instance serves every splitter; the ignore callback and the final check both go
        /// through it.
        /// </summary>
        private readonly TeilstreckenRingErkennungsRegel _teilstreckenRingErkennungsRegel;

        public RingleitungsErkennungsRegel(TeilstreckenRingErkennungsRegel teilstreckenRingErkennungsRegel)
        {
            _teilstreckenRingErkennungsRegel = teilstreckenRingErkennungsRegel;
        }

        /// <summary>
        /// Returns one ring per splitter. A splitter counts only when a section both starts and
        /// ends at that same splitter and contains its DurchgangsEinbauteil, which makes it the
        /// splitter's internal section. The first invalid splitter throws and aborts the whole
        /// result.
        /// </summary>
        public IEnumerable<Ringleitung> ErmittleRingleitungen(IEnumerable<TrinkwasserTeilstrecke> teilstrecken)
        {
            // Return sections are dropped first. The middle ToArray fixes the candidate list
            // before any ring is processed and its sections are changed. The final ToArray makes
            // every ring run exactly once, with exceptions raised here rather than on later
            // enumeration.
            return teilstrecken
               .Where(ts => !ts.IstRücklaufTeilstrecke())
               .ToArray()
               .Select(teilstrecke => new
               {
                   teilstrecke,
                   ringleitungBeginnendesBauteil = teilstrecke.EingangsAnschluss?.Einbauteil.HauptBauteil as IRingleitungBeginnendesBauteil
               })
               .Where(a => a.ringleitungBeginnendesBauteil != null)
               .Where(a => a.teilstrecke.AusgangsAnschluss.Einbauteil.HauptBauteil == a.ringleitungBeginnendesBauteil &&
                           a.teilstrecke.Einbauteile.Contains(a.ringleitungBeginnendesBauteil.DurchgangsEinbauteil))
               .Select(a => new RingleitungBeginnendesBauteil
               {
                   Bauteil = a.ringleitungBeginnendesBauteil,
                   InterneTeilstrecke = a.teilstrecke
               })
               .ToArray()
               .Select(ErmittleRingleitung)
               .ToArray();
        }

        /// <summary>
        /// Checks the splitter's connections and detects rings starting on its Abgang section. It
        /// returns the one valid ring after marking and orienting its sections; every failure is
        /// thrown as an InvalidBauteilException or InvalidRingeException carrying a user message.
        /// </summary>
        private Ringleitung ErmittleRingleitung(RingleitungBeginnendesBauteil ringleitungBeginnendesBauteil)
        {
            // The checks run in the order Eingang, Ausgang, Abgang, Zugang, and only the first
            // missing connection is reported.
            if (!ringleitungBeginnendesBauteil.Bauteil.Eingang.IsConnected)
            {
                throw new InvalidBauteilException(
                    ringleitungBeginnendesBauteil.Bauteil,
                    DitaTextFactory.BitteSchliessenSieDenEingangDesStroemungsteilersAn(), null);
            }

            // Ausgang may be null; only an existing Ausgang that is not attached is rejected.
            if (ringleitungBeginnendesBauteil.Bauteil.Ausgang != null &&
                !ringleitungBeginnendesBauteil.Bauteil.Ausgang.IsConnected)
            {
                throw new InvalidBauteilException(
                    ringleitungBeginnendesBauteil.Bauteil,
                    DitaTextFactory.BitteSchliessenSieDenAusgangDesStroemungsteilersAn(), null);
            }

            if (!ringleitungBeginnendesBauteil.Bauteil.Abgang.IsConnected)
            {
                throw new InvalidBauteilException(
                    ringleitungBeginnendesBauteil.Bauteil,
                    DitaTextFactory.BitteSchliessenSieDenAbgangDesStroemungsteilersAn(), null);
            }

            if (!ringleitungBeginnendesBauteil.Bauteil.Zugang.IsConnected)
            {
                throw new InvalidBauteilException(
                    ringleitungBeginnendesBauteil.Bauteil,
                    DitaTextFactory.BitteSchliessenSieDenZugangDesStroemungsteilersAn(), null);
            }

            // Called by the ring detection for each step from a previous section onto teilstrecke
            // at toNode. It calls IgnoriereTeilstrecke when the step enters the splitter's Eingang
            // or Ausgang section at a node away from the internal section. It also calls it when
            // the section contains a different splitter, so one ring cannot pass through a second
            // splitter.
            Action<Teilstrecke, Teilstrecke, ITeilstreckenNode> ignoreTeilstrecke = (vorgängerTeilstrecke, teilstrecke, toNode) =>
            {
                if (teilstrecke == ringleitungBeginnendesBauteil.EingangsTeilstrecke && 
                    !((Teilstrecke) ringleitungBeginnendesBauteil.InterneTeilstrecke).IsConnectedTo(toNode))
                {
                    _teilstreckenRingErkennungsRegel.IgnoriereTeilstrecke();
                }

                if (teilstrecke == ringleitungBeginnendesBauteil.AusgangsTeilstrecke &&
                    !((Teilstrecke) ringleitungBeginnendesBauteil.InterneTeilstrecke).IsConnectedTo(toNode))
                {
                    _teilstreckenRingErkennungsRegel.IgnoriereTeilstrecke();
                }

                // Sections that contain the current splitter itself do not trigger this; only
                // another IRingleitungBeginnendesBauteil does.
                if (teilstrecke.Einbauteile.Select(einbauteil => new
                {
                    einbauteil,
                    hauptBauteil = (einbauteil as RohrnetzBauteil).HauptBauteil
                })
                   .Where(a => a.hauptBauteil is IRingleitungBeginnendesBauteil)
                   .Select(a => new
                   {
                       a,
                       rltgBeginnendesBauteil = a.hauptBauteil as IRingleitungBeginnendesBauteil
                   })
                   .Where(a => a.rltgBeginnendesBauteil != ringleitungBeginnendesBauteil.Bauteil)
                   .Select(a => a.rltgBeginnendesBauteil)
                   .Any())
                {
                    _teilstreckenRingErkennungsRegel.IgnoriereTeilstrecke();
                }
            };

           // The search starts on the Abgang section, in the direction pointing away from the
           // internal section. Each chain found becomes a Ringleitung without the internal
           // section, which is kept apart as DurchgangsTeilstrecke.
           Ringleitung[] teilstreckenRinge = _teilstreckenRingErkennungsRegel.
                                             ErkenneTeilstreckenRinge(
                                             ringleitungBeginnendesBauteil.AbgangsTeilstrecke,
                                             ringleitungBeginnendesBauteil.StartDurchflussRichtung,
                                             ignoreTeilstrecke,
                                             ringleitungBeginnendesBauteil.InterneTeilstrecke)
                                             .Select(kette => new Ringleitung
                                             {
                                                 Teilstrecken = kette.Teilstrecken
                                                      .Cast<TrinkwasserTeilstrecke>().Except(new[] { ringleitungBeginnendesBauteil.InterneTeilstrecke })
                                                      .ToArray(),
                                                 DurchgangsTeilstrecke = ringleitungBeginnendesBauteil.InterneTeilstrecke,
                                                 IstRingSpülend = ringleitungBeginnendesBauteil.Bauteil is IIstRingSpülend,
                                                 AusgangsTeilstrecke = ringleitungBeginnendesBauteil.AusgangsTeilstrecke,
                                                 EingangsTeilstrecke = ringleitungBeginnendesBauteil.EingangsTeilstrecke
                                             })
                                             .ToArray();

            // Several chains are rejected together, listing every distinct component of all of
            // them.
            if (teilstreckenRinge.Length > 1)
            {
                throw new InvalidRingeException(
                    teilstreckenRinge.SelectMany(r => r.Teilstrecken.SelectMany(ts => ts.Bauteile)).Distinct().ToArray(),
                    ringleitungBeginnendesBauteil.AbgangsTeilstrecke,
                    DitaTextFactory.EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt(
                        teilstreckenRinge.Length.ToString()), null);
            }

            // After the check above there is at most one ring left.
            Ringleitung teilstreckenRing = teilstreckenRinge.FirstOrDefault();

            if (teilstreckenRing == null)
            {
                throw new InvalidBauteilException(
                    ringleitungBeginnendesBauteil.Bauteil,
                    DitaTextFactory.EsWurdeKeinRingZwischenAbgangUndZugangErkannt(), null);
            }

            // The first ring section is the Abgang section (SetzeInitialeFließrichtungen requires
            // this), and the last must reach the Zugang.
            TrinkwasserTeilstrecke[] teilstreckenDesRings = teilstreckenRing.Teilstrecken.ToArray();

            var istRingMitTstück = teilstreckenRing.IstRingMitRingTstück();
            var letzteTeilstrecke = teilstreckenDesRings.Last();

            // With a ring T-piece, the last section must be attached to the Zugang at either end;
            // otherwise the Zugang's own Einbauteil must lie in the last section. A chain that
            // closes anywhere else counts as no ring.
            if ((istRingMitTstück 
                ? !letzteTeilstrecke.EingangsAnschluss.IsConnectedTo(ringleitungBeginnendesBauteil.Bauteil.Zugang) 
                    && !letzteTeilstrecke.AusgangsAnschluss.IsConnectedTo(ringleitungBeginnendesBauteil.Bauteil.Zugang)
                : !letzteTeilstrecke.Einbauteile.Contains(ringleitungBeginnendesBauteil.Bauteil.Zugang.Einbauteil)))
            {
                throw new InvalidBauteilException(
                    ringleitungBeginnendesBauteil.Bauteil,
                    DitaTextFactory.EsWurdeKeinRingZwischenAbgangUndZugangErkannt(),
                    null);
            }

            // A single section would join Abgang and Zugang directly; a valid ring needs at least
            // two.
            if (teilstreckenDesRings.Length == 1)
            {
                throw new InvalidBauteilException(
                    ringleitungBeginnendesBauteil.Bauteil,
                    DitaTextFactory.UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt());
            }

            // With a ring T-piece, the internal section is marked as a ring section too.
            var teilstreckenDesRingesInklusiveDerRingTstücke =
                !istRingMitTstück
                    ? teilstreckenDesRings
                    : teilstreckenDesRings.Concat(new[] { teilstreckenRing.DurchgangsTeilstrecke });

            // This must run before orientation. The direction walk stops at the first node where a
            // section without the ring type attaches, so unmarked ring sections would stop it at
            // once.
            SetzeTeilstreckenTypAusZeichnung(teilstreckenDesRingesInklusiveDerRingTstücke, TeilstreckenTyp.Trinkwasser.StockwerksRingleitung);

            SetzeInitialeFließrichtungen(ringleitungBeginnendesBauteil, teilstreckenDesRings);

            return teilstreckenRing;
        }

        /// <summary>
        /// Requires the ring list to start with the Abgang section and that section to touch the
        /// internal section at one of its nodes. Either violation throws InvalidOperationException
        /// before any direction is changed.
        /// </summary>
        internal void SetzeInitialeFließrichtungen(RingleitungBeginnendesBauteil ringleitungBeginnendesBauteil, TrinkwasserTeilstrecke[] ringTeilstrecken)
        {
            TrinkwasserTeilstrecke erste_teilstrecke = ringTeilstrecken.First();

            if (erste_teilstrecke != ringleitungBeginnendesBauteil.AbgangsTeilstrecke)
            {
                throw new InvalidOperationException("Die erste Ring-TrinkwasserTeilstrecke muss mit der Abgangs-TrinkwasserTeilstrecke des Strömungsteiler-Bauteils übereinstimmen");
            }

            // Abgangsteilstrecke sollte immer an den internen teilstrecke des Strömungsteilers angeschlossen sein
            if (!erste_teilstrecke.StartNode.Teilstrecken.Contains(ringleitungBeginnendesBauteil.InterneTeilstrecke) &&
            !erste_teilstrecke.EndNode.Teilstrecken.Contains(ringleitungBeginnendesBauteil.InterneTeilstrecke))
            {
                throw new InvalidOperationException("Abgangs-TrinkwasserTeilstrecke ist nicht mit Strömungsteiler-Durchgang verbunden");
            }

            SetzeInitialeFließrichtungen(ringTeilstrecken, ringleitungBeginnendesBauteil.InterneTeilstrecke);
        }

        /// <summary>
        /// Orients the ring so that flow runs from the splitter into both ends toward the first
        /// node where a non-ring section leaves the ring. Example: ring A (Abgang), B, C, D
        /// (Zugang) with a branch at the node between B and C. The forward walk orients A and B and
        /// stops with B; the backward walk orients D and then C. Both halves then flow toward that
        /// node.
        /// </summary>
        internal static void SetzeInitialeFließrichtungen(TrinkwasserTeilstrecke[] ringTeilstrecken, TrinkwasserTeilstrecke durchgangsTeilstrecke)
        {
            var erste_teilstrecke = ringTeilstrecken.First();

            // The first section's node that it shares with the internal section is where flow
            // enters the ring.
            ITeilstreckenNode ausgangsNode = erste_teilstrecke.StartNode.Teilstrecken.Contains(durchgangsTeilstrecke) ?
                erste_teilstrecke.StartNode : erste_teilstrecke.EndNode;

            // interne Strömungsteilerteilstrecke und Abgangsteilstrecke haben die gleiche Fließrichtung
            durchgangsTeilstrecke.AuslegungsFall.Fließrichtung =
                durchgangsTeilstrecke.StartNode == ausgangsNode ? Fließrichtung.VonStartNachEnde : Fließrichtung.VonEndeNachStart;

            durchgangsTeilstrecke.AuslegungsFließrichtung =
                durchgangsTeilstrecke.AuslegungsFall.Fließrichtung;

            TrinkwasserTeilstrecke teilstreckeMitFittings = null;

            // Beginnend mit der 1. Teilstrecke... alle anderen Teilstrecken des Rings werden an der vorherigen Teilstrecke ausgerichtet
            foreach (TrinkwasserTeilstrecke teilstrecke in ringTeilstrecken)
            {
                // A section is VonStartNachEnde when it starts at the current node and VonEndeNachStart
                // otherwise; either way the walk moves on to the section's far node.
                if (teilstrecke.StartNode == ausgangsNode)
                {
                    teilstrecke.AuslegungsFall.Fließrichtung = Fließrichtung.VonStartNachEnde;
                    teilstrecke.AuslegungsFließrichtung = Fließrichtung.VonStartNachEnde;

                    ausgangsNode = teilstrecke.EndNode;
                }
                else
                {
                    teilstrecke.AuslegungsFall.Fließrichtung = Fließrichtung.VonEndeNachStart;
                    teilstrecke.AuslegungsFließrichtung = Fließrichtung.VonEndeNachStart;

                    ausgangsNode = teilstrecke.StartNode;
                }

                // keine elegante Lösung, aber holt die Teilstrecke auf der die erste Formstück zu finden ist
                if (ausgangsNode.Teilstrecken.Any(ts =>
                    {
                        var teilstreckenTyp = ts.Merkmale.TeilstreckenTypAusZeichnung;
                        return teilstreckenTyp == null || teilstreckenTyp != TeilstreckenTyp.Trinkwasser.StockwerksRingleitung;
                    })
                )
                {
                    // The node just reached has an attached section without the ring type (or with
                    // no type at all), so this section marks the turning point and the forward
                    // walk stops.
                    teilstreckeMitFittings = teilstrecke;
                    break;
                }
            }

            var zugang = ringTeilstrecken.Last();

            // There is no turning point, or only at the far end of the Zugang section. In both
            // cases no section leaves the ring before it returns to the splitter. The error names
            // the splitter found on the internal section, and Single throws unless exactly one is
            // there.
            if (teilstreckeMitFittings == null || teilstreckeMitFittings == zugang)
            {
                throw new InvalidBauteilException(
                    durchgangsTeilstrecke.Bauteile.OfType<IRingleitungBeginnendesBauteil>().Single(),
                    DitaTextFactory.KeinRingAbgangGefunden());
            }

            // Beginnend des Erkennungsvorgangs in die Gegenrichtung...
            ausgangsNode = zugang.StartNode == durchgangsTeilstrecke.StartNode || zugang.StartNode == durchgangsTeilstrecke.EndNode ? 
                zugang.StartNode : zugang.EndNode;

            // ...bis zum Formstück (teilstreckeMitFittings) werden auch alle anderen Teilstrecken des Rings an der zuvor festgelegten Teilstrecke ausgerichtet
            foreach (TrinkwasserTeilstrecke teilstrecke in Enumerable.Reverse(ringTeilstrecken.ToArray()))
            {
                // The backward walk starts at the Zugang section's node shared with the internal
                // section (EndNode when StartNode is not shared) and orients sections in reverse
                // order. It stops before teilstreckeMitFittings, which keeps its forward
                // direction.
                if (teilstrecke == teilstreckeMitFittings)
                {
                    break;
                }

                if (teilstrecke.StartNode == ausgangsNode)
                {
                    teilstrecke.AuslegungsFall.Fließrichtung = Fließrichtung.VonStartNachEnde;
                    teilstrecke.AuslegungsFließrichtung = Fließrichtung.VonStartNachEnde;

                    ausgangsNode = teilstrecke.EndNode;
                }
                else
                {
                    teilstrecke.AuslegungsFall.Fließrichtung = Fließrichtung.VonEndeNachStart;
                    teilstrecke.AuslegungsFließrichtung = Fließrichtung.VonEndeNachStart;

                    ausgangsNode = teilstrecke.StartNode;
                }
            }

            // Once both halves are oriented, the internal section is left with no design
            // direction.
            durchgangsTeilstrecke.AuslegungsFall.Fließrichtung = Fließrichtung.Unbekannt;
            durchgangsTeilstrecke.AuslegungsFließrichtung = Fließrichtung.Unbekannt;
        }

        /// <summary>
        /// Pairs a splitter with its internal section. The attached sections are looked up again on
        /// every property access; nothing is cached.
        /// </summary>
        internal class RingleitungBeginnendesBauteil
        {
            public IRingleitungBeginnendesBauteil Bauteil { get; set; }
            public TrinkwasserTeilstrecke InterneTeilstrecke { get; set; }

            /// <summary>
            /// AusgangsTeilstrecke is null when the splitter has no Ausgang. Any of these
            /// properties is null when no neighbouring section holds that connection.
            /// </summary>
            public TrinkwasserTeilstrecke AbgangsTeilstrecke => TryGetAbgehendeTeilstrecke(Bauteil.Abgang);
            public TrinkwasserTeilstrecke AusgangsTeilstrecke => TryGetAbgehendeTeilstrecke(Bauteil.Ausgang);
            public TrinkwasserTeilstrecke EingangsTeilstrecke => TryGetAbgehendeTeilstrecke(Bauteil.Eingang);

            /// <summary>
            /// VonStartNachEnde when the Abgang section's StartNode also holds the internal section, so the
            /// search follows that section from its start.
            /// </summary>
            public Fließrichtung StartDurchflussRichtung
            {
                get
                {
                    return AbgangsTeilstrecke.StartNode.Teilstrecken.Contains(InterneTeilstrecke)
                        ? Fließrichtung.VonStartNachEnde
                        : Fließrichtung.VonEndeNachStart;
                }
            }

            /// <summary>
            /// Looks only at sections meeting the internal section at either of its nodes, leaving
            /// out the internal section itself, and returns the one that contains the connection's
            /// Einbauteil. SingleOrDefault gives null when there is none and throws when there are
            /// two.
            /// </summary>
            private TrinkwasserTeilstrecke TryGetAbgehendeTeilstrecke(Anschluss anschluss)
            {
                if (anschluss == null) return null;
                return (TrinkwasserTeilstrecke)(
                        ((Teilstrecke)InterneTeilstrecke).StartNode.Teilstrecken
                       .Union(((Teilstrecke)InterneTeilstrecke).EndNode.Teilstrecken)
                       .Except(new[] { InterneTeilstrecke })
                       .ToArray()
                        .Where(ts => ts.Einbauteile.Contains(anschluss.Einbauteil))
                       .ToArray().SingleOrDefault());
            }
        }

        /// <summary>
        /// Overwrites whatever drawn type the sections had before.
        /// </summary>
        private void SetzeTeilstreckenTypAusZeichnung(IEnumerable<TrinkwasserTeilstrecke> teilstrecken, TeilstreckenTyp teilstreckenTyp)
        {
            foreach (TrinkwasserTeilstrecke teilstrecke in teilstrecken)
            {
                teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = teilstreckenTyp;
            }
        }

        /// <summary>
        /// Any pressure regulator inside an accepted ring rejects them all at once, with one
        /// InvalidBauteilException per distinct regulator wrapped in a FatalServiceException.
        /// Otherwise all sections of all rings (AlleTeilstrecken) go to the ring detection rule's
        /// own check.
        /// </summary>
        public void PrüfeAufUngültigeRingleitungen(IEnumerable<TrinkwasserTeilstrecke> teilstrecken, IEnumerable<Ringleitung> gültigeRingleitungen)
        {
            // An array passed in is used as it is, so a lazy sequence is enumerated only once.
            Ringleitung[] ringleitungen = gültigeRingleitungen as Ringleitung[] ?? gültigeRingleitungen.ToArray();
            IDruckRegulierungsEinheit[] druckregulierung = ringleitungen.SelectMany(r => r.Teilstrecken.SelectMany(ts => ts.Bauteile.OfType<IDruckRegulierungsEinheit>())).Distinct().ToArray();

            if (druckregulierung.Any())
            {
                throw new FatalServiceException(
                    druckregulierung.Select(
                     dr => new InvalidBauteilException(dr, DitaTextFactory.DruckRegulierungInRing())));
            }

            IEnumerable<Teilstrecke> ringleitungTeilstrecken = ringleitungen.SelectMany(r => r.AlleTeilstrecken);

            _teilstreckenRingErkennungsRegel.PrüfeAufUngültigeRingleitungen(teilstrecken, ringleitungTeilstrecken);
        }
    }
}
