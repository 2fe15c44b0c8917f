/*
 * Walks a tree of supply areas depth-first from a root, finds the areas whose end component is a
 * three-way mixer or a hydraulic separator, classifies the circuit built around that component and
 * turns each one into a result object. Classification looks at the area's single child and its
 * children: which of them hold a pump, which hold an injection transition segment, and the flow
 * type coming in from above. The flow type is passed down the recursion: a pump area makes it
 * constant-volume, and each detected system replaces it with its own output type. Results go into
 * one flat list and are also nested under the nearest detected ancestor. Errors are gathered over
 * the whole walk and raised together at the end.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Mischer
{
    using Talrovel.Core.Hydraulic.Fluid.Contracts;
    using Talrovel.Core.Hydraulic.Fluid.Model;
    using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
    using Talrovel.Core.Hydraulic.Heizung.Exceptions;
    using Talrovel.Core.Hydraulic.Heizung.Extensions;
    using Talrovel.Core.Hydraulic.Heizung.Model;
    using Talrovel.Core.Hydraulic.Teilstrecken;
    using Talrovel.Core.PipeNetwork.Model.Bauteile;
    using Talrovel.Messages.Contracts;
    using Talrovel.Core.Hydraulic.Services.Exceptions;
    using Talrovel.Messages.Services;

    using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;

    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;

    public class MischerSchaltungsErkennung
    {
        /// <summary>
        /// Holds the outcome of one classification: on failure only Exception is set, on success
        /// the areas, circuits and connecting sections needed to build the mixing system.
        /// </summary>
        private class SchaltungsArtErkennungsErgebnis
        {
            /// <summary>
            /// Only the exception is required; success paths pass null for it and fill in whichever
            /// of the other parts apply to the detected kind of circuit.
            /// </summary>
            public SchaltungsArtErkennungsErgebnis(
                TalrovelException exception,
                VersorgungsBereich weiterführenderVersorgungsBereich = null,
                IZirkulationsKreis einspritzKreis = null,
                VersorgungsBereich einspritzBereich = null,
                IZirkulationsKreis mischerKreis = null,
                IEnumerable<FluidTeilstrecke> einspritzVerbindungVorlauf = null,
                IEnumerable<FluidTeilstrecke> einspritzVerbindungRücklauf = null)
            {
                this.Exception = exception;
                this.WeiterführenderVersorgungsBereich = weiterführenderVersorgungsBereich;
                this.EinspritzKreis = einspritzKreis;
                this.MischerKreis = mischerKreis;
                this.EinspritzBereich = einspritzBereich;
                this.EinspritzVerbindungVorlauf = einspritzVerbindungVorlauf;
                this.EinspritzVerbindungRücklauf = einspritzVerbindungRücklauf;
            }

            /// <summary>
            /// Set only by failure paths. The caller detects failure by the out parameter
            /// schaltungsArt being null, which is true on exactly those same paths.
            /// </summary>
            internal TalrovelException Exception { get; }

            /// <summary>
            /// The area the walk continues into after this circuit: the single child area, or the
            /// pump child for two-pump circuits.
            /// </summary>
            internal VersorgungsBereich WeiterführenderVersorgungsBereich { get; }

            internal VersorgungsBereich EinspritzBereich { get; }

            public IZirkulationsKreis MischerKreis { get; }

            public IZirkulationsKreis EinspritzKreis { get; }

            public IEnumerable<FluidTeilstrecke> EinspritzVerbindungVorlauf { get; }

            public IEnumerable<FluidTeilstrecke> EinspritzVerbindungRücklauf { get; }
        }

        /// <summary>
        /// Returns every detected system as a flat list; parent and child relations between them
        /// are recorded through AddChild on the results themselves.
        /// </summary>
        internal IEnumerable<MischSystemErkennungsErgebnis> ErkenneMischSysteme(VersorgungsBereich rootVersorgungsBereich)
        {
            return this.CreateMischerSchaltungen(rootVersorgungsBereich);
        }

        /// <summary>
        /// A null root yields an empty list. If any error was gathered, no partial list is
        /// returned; a single exception carrying all errors is thrown instead.
        /// </summary>
        private List<MischSystemErkennungsErgebnis> CreateMischerSchaltungen(VersorgungsBereich versorgungsBereich)
        {
            var mischSystemErgebnisse = new List<MischSystemErkennungsErgebnis>();

            var erkannteFehler = new List<TalrovelException>();

            if (versorgungsBereich != null)
            {
                // The root starts with no known incoming flow type and no parent result.
                this.DurchlaufeVersorgungsBereiche(versorgungsBereich, null, mischSystemErgebnisse, null, erkannteFehler);
            }

            if (erkannteFehler.Any())
            {
                throw new FatalServiceException(DitaTextFactory.HZ_MischerSchaltungenNichtErkannt().ConvertToDitaText(), erkannteFehler);
            }

            return mischSystemErgebnisse;
        }

        /// <summary>
        /// Recursively visits one area and its descendants. eingehenderKreisstromTyp is the flow
        /// type arriving from above, and parent is the nearest detected system above this area, or
        /// null.
        /// </summary>
        private void DurchlaufeVersorgungsBereiche(
            VersorgungsBereich versorgungsBereich,
            KreisstromTyp? eingehenderKreisstromTyp,
            List<MischSystemErkennungsErgebnis> mischSystemErgebnisse,
            MischSystemErkennungsErgebnis parent,
            List<TalrovelException> erkannteFehler)
        {
            var nachfolgenderKreisstromTyp = eingehenderKreisstromTyp;

            // Any pump in this area makes the flow constant-volume for the classification here and
            // for everything below it.
            if (this.IsPumpenBereich(versorgungsBereich))
            {
                nachfolgenderKreisstromTyp = KreisstromTyp.MengenKonstant;
            }

            SchaltungsArtErkennungsErgebnis schaltungsArtErkennungsErgebnis = null;
            // Only areas that end in a mixer, a separator or an injection transition start a
            // classification.
            if (this.IsSchaltungsBeginnenderBereich(versorgungsBereich))
            {
                schaltungsArtErkennungsErgebnis = this.ErkenneSchaltungsArt(
                    versorgungsBereich,
                    nachfolgenderKreisstromTyp,
                    out var mischBauteil,
                    out var schaltungsArt);

                // On failure the error is recorded and this area's subtree is not visited, so one
                // bad circuit does not stop other branches from being checked.
                if (!schaltungsArt.HasValue)
                {
                    erkannteFehler.Add(schaltungsArtErkennungsErgebnis.Exception);
                    return;
                }

                // The single child area of this area; classification has already verified that it
                // exists.
                var schaltungsBereich = this.TryGetBenachbartenSchaltungsBereich(versorgungsBereich);
                // The sections on the supply side of the mixing component: the last forward
                // section and the first return section of the incoming area.
                var vorlaufVersorgerBereich = versorgungsBereich.VorlaufTeilstrecken.Last();
                var rücklaufVersorgerBereich = versorgungsBereich.RücklaufTeilstrecken.First();

                // In two-pump circuits the single child splits into a pump area and an injection
                // area. The consumer side is taken from the last child whose first forward section
                // is not part of the injection area.
                if (schaltungsArt == SchaltungsArt.Oberseitige2Pumpen || schaltungsArt == SchaltungsArt.Unterseitige2Pumpen)
                {
                    schaltungsBereich = schaltungsBereich.Children.LastOrDefault(
                        v => !schaltungsArtErkennungsErgebnis.EinspritzBereich.Teilstrecken.Contains(v.VorlaufTeilstrecken.First()));
                }

                // The consumer-side sections are the first forward and the last return section of
                // the chosen area, which lie next to the mixing component.
                var vorlaufVerbraucherBereich = schaltungsBereich.VorlaufTeilstrecken.First();
                var rücklaufVerbraucherBereich = schaltungsBereich.RücklaufTeilstrecken.Last();

                MischSystemErkennungsErgebnis ergebnis = null;
                if (mischBauteil is HydraulischeWeiche weiche)
                {
                    var weicheMischSystem = new HydraulischeWeicheMischSystem(
                        weiche,
                        vorlaufVersorgerBereich,
                        rücklaufVersorgerBereich,
                        vorlaufVerbraucherBereich,
                        rücklaufVerbraucherBereich);

                    ergebnis = new MischSystemErkennungsErgebnis(
                        schaltungsArtErkennungsErgebnis.WeiterführenderVersorgungsBereich.VersorgteKreise,
                        schaltungsArtErkennungsErgebnis.MischerKreis,
                        weicheMischSystem);
                }
                else
                {
                    var mischer = (DreiWegeMischer)mischBauteil;
                    var art = schaltungsArt.Value;

                    // The circuits served by the mixer are the mixer circuit's sections minus
                    // those of the first circuit served by the continuing area.
                    var versorgteKreise = schaltungsArtErkennungsErgebnis.MischerKreis.Teilstrecken.Except(
                        schaltungsArtErkennungsErgebnis.WeiterführenderVersorgungsBereich.VersorgteKreise.First().Teilstrecken).ToArray();
                    // The injection sections are the forward sections followed by the return
                    // sections. The whole chain is null when there is no injection area, as in
                    // energy-system and one-pump circuits.
                    var einspritzVorlaufBereich = schaltungsArtErkennungsErgebnis.EinspritzBereich?.VorlaufTeilstrecken?.Concat(
                        schaltungsArtErkennungsErgebnis.EinspritzBereich?.RücklaufTeilstrecken).ToArray();

                    var einspritzVerbindungVorlauf = schaltungsArtErkennungsErgebnis.EinspritzVerbindungVorlauf?.ToArray();
                    var einspritzVerbindungRücklauf = schaltungsArtErkennungsErgebnis.EinspritzVerbindungRücklauf?.ToArray();

                    var mischerSystem = new MischerSchaltung(
                        mischer,
                        art,
                        versorgteKreise,
                        einspritzVorlaufBereich,
                        einspritzVerbindungVorlauf,
                        einspritzVerbindungRücklauf,
                        vorlaufVersorgerBereich,
                        rücklaufVersorgerBereich,
                        vorlaufVerbraucherBereich,
                        rücklaufVerbraucherBereich);

                    ergebnis = new MischerSchaltungsErkennungsErgebnis(
                        schaltungsArtErkennungsErgebnis.WeiterführenderVersorgungsBereich.VersorgteKreise,
                        schaltungsArtErkennungsErgebnis.MischerKreis,
                        schaltungsArtErkennungsErgebnis.EinspritzKreis,
                        schaltungsArtErkennungsErgebnis.EinspritzBereich?.VorlaufTeilstrecken,
                        schaltungsArtErkennungsErgebnis.EinspritzBereich?.RücklaufTeilstrecken,
                        schaltungsArtErkennungsErgebnis.EinspritzVerbindungVorlauf,
                        schaltungsArtErkennungsErgebnis.EinspritzVerbindungRücklauf,
                        mischerSystem);
                }

                mischSystemErgebnisse.Add(ergebnis);
                // Nests the new result under the nearest detected ancestor, if there is one.
                parent?.AddChild(ergebnis);

                // Descendants now nest under this result and receive its output flow type instead
                // of the incoming one.
                parent = ergebnis;
                nachfolgenderKreisstromTyp = ergebnis.MischSystem.AusgangsKreisstromTyp;
            }

            // After a detection the walk continues only into the continuing area. In two-pump
            // circuits this skips the injection child; otherwise every child is visited.
            var children = schaltungsArtErkennungsErgebnis?.WeiterführenderVersorgungsBereich != null
                               ? new[] { schaltungsArtErkennungsErgebnis.WeiterführenderVersorgungsBereich }
                               : versorgungsBereich.Children;

            foreach (var child in children)
            {
                this.DurchlaufeVersorgungsBereiche(child, nachfolgenderKreisstromTyp, mischSystemErgebnisse, parent, erkannteFehler);
            }
        }

        /// <summary>
        /// Classifies the circuit starting at an area. A separator is tried first, then a three-way
        /// mixer. The component found and the kind of circuit come back through the out parameters,
        /// and both stay null on failure.
        /// </summary>
        private SchaltungsArtErkennungsErgebnis ErkenneSchaltungsArt(
            VersorgungsBereich eingangsVersorgungsBereich,
            KreisstromTyp? eingehenderKreisstromTyp,
            out IRohrnetzBauteil mischBauteil,
            out SchaltungsArt? schaltungsArt)
        {
            mischBauteil = null;
            schaltungsArt = null;

            // A non-null result means a separator was found at the end of the area; that result,
            // success or failure, is final.
            var hydraulischeWeicheErkennung = this.TryErkenneHydraulischeWeicheSchaltung(eingangsVersorgungsBereich, out mischBauteil, out schaltungsArt);
            if (hydraulischeWeicheErkennung != null)
            {
                return hydraulischeWeicheErkennung;
            }

            var dreiWegeMischer = this.TryGetEndBauteil<DreiWegeMischer>(eingangsVersorgungsBereich);
            if (dreiWegeMischer == null)
            {
                return new SchaltungsArtErkennungsErgebnis(
                    new InvalidMischerSchaltungException(
                        eingangsVersorgungsBereich.Teilstrecken,
                        DitaTextFactory.MischerSchaltungNichtErkannt()));
            }

            // A mixer circuit needs exactly one child area; with none or several, classification
            // fails.
            var schaltungsBereich = this.TryGetBenachbartenSchaltungsBereich(eingangsVersorgungsBereich);

            if (schaltungsBereich == null)
            {
                return new SchaltungsArtErkennungsErgebnis(
                    new InvalidMischerSchaltungException(
                        eingangsVersorgungsBereich.Teilstrecken,
                        DitaTextFactory.MischerSchaltungNichtErkannt()));
            }

            // Collects every area involved so that errors can point to all of their sections.
            var gesamtBereich = new List<VersorgungsBereich> { eingangsVersorgungsBereich, schaltungsBereich };

            var endBauteilSchaltungsBereich = this.TryGetStartBauteil<DreiWegeMischer>(schaltungsBereich);

            // The mixer at the end of the incoming area must be the same component found at the
            // start of the child area; otherwise the two areas do not belong to one circuit.
            if (dreiWegeMischer != endBauteilSchaltungsBereich)
            {
                return new SchaltungsArtErkennungsErgebnis(
                    new InvalidMischerSchaltungException(
                        gesamtBereich.SelectMany(b => b.Teilstrecken),
                        DitaTextFactory.MischerSchaltungNichtErkannt()));
            }

            mischBauteil = dreiWegeMischer;

            // The mixer circuit is the one circuit served by the incoming area but not by the
            // child area. Single throws if there is not exactly one such circuit.
            var mischerKreis = eingangsVersorgungsBereich.VersorgteKreise.Except(schaltungsBereich.VersorgteKreise).Single();

            // A pump directly in the child area makes this an energy system, which must not follow
            // an already constant-volume flow.
            if (this.IsPumpenBereich(schaltungsBereich))
            {
                if (eingehenderKreisstromTyp == KreisstromTyp.MengenKonstant)
                {
                    return new SchaltungsArtErkennungsErgebnis(
                        new InvalidMischerSchaltungException(
                            gesamtBereich.SelectMany(b => b.Teilstrecken),
                            DitaTextFactory.MischerSchaltungsVerkettungUnzulaessig()));
                }

                schaltungsArt = SchaltungsArt.Energiesystem;
                return new SchaltungsArtErkennungsErgebnis(null, schaltungsBereich, null, null, mischerKreis);
            }

            // The circuit counts as upper-side when constant-volume flow arrives from above or
            // when the incoming area itself has a pump.
            var isOberseitig = eingehenderKreisstromTyp == KreisstromTyp.MengenKonstant || this.IsPumpenBereich(eingangsVersorgungsBereich);
            var children = schaltungsBereich.Children;

            // Pump areas and injection areas are judged only among the child area's own children.
            var pumpenBereiche = children.Where(this.IsPumpenBereich).ToArray();
            var einspritzBereiche = children.Where(this.IsEinspritzBereich).ToArray();

            gesamtBereich.AddRange(pumpenBereiche);
            gesamtBereich.AddRange(einspritzBereiche);

            // With no pump child, any injection child is an error, and the circuit must be
            // upper-side to be accepted as Unterseitige1Pumpen.
            if (!pumpenBereiche.Any())
            {
                if (einspritzBereiche.Any())
                {
                    return new SchaltungsArtErkennungsErgebnis(
                        new InvalidMischerSchaltungException(
                            gesamtBereich.SelectMany(b => b.Teilstrecken),
                            DitaTextFactory.MischerSchaltungNichtErkannt()));
                }

                if (!isOberseitig)
                {
                    return new SchaltungsArtErkennungsErgebnis(
                        new InvalidMischerSchaltungException(
                            gesamtBereich.SelectMany(b => b.Teilstrecken),
                            DitaTextFactory.MischerSchaltungNichtErkannt()));
                }

                schaltungsArt = SchaltungsArt.Unterseitige1Pumpen;
                return new SchaltungsArtErkennungsErgebnis(null, schaltungsBereich, null, null, mischerKreis);
            }

            // The two-pump case needs exactly one pump child, exactly one injection child and
            // exactly two children. For example, children [pump, injection] pass, while [pump,
            // injection, other] fail the count check.
            if (pumpenBereiche.Length > 1)
            {
                return new SchaltungsArtErkennungsErgebnis(
                    new InvalidMischerSchaltungException(
                        gesamtBereich.SelectMany(b => b.Teilstrecken),
                        DitaTextFactory.MischerSchaltungNichtErkannt()));
            }

            if (einspritzBereiche.Length != 1)
            {
                return new SchaltungsArtErkennungsErgebnis(
                    new InvalidMischerSchaltungException(
                        gesamtBereich.SelectMany(b => b.Teilstrecken),
                        DitaTextFactory.MischerSchaltungNichtErkannt()));
            }

            if (children.Count != 2)
            {
                return new SchaltungsArtErkennungsErgebnis(
                    new InvalidMischerSchaltungException(
                        gesamtBereich.SelectMany(b => b.Teilstrecken),
                        DitaTextFactory.MischerSchaltungNichtErkannt()));
            }

            // The child area's own forward and return sections connect the mixer to the injection
            // branch.
            var vorlaufVerbindung = schaltungsBereich.VorlaufTeilstrecken;
            var rücklaufVerbindung = schaltungsBereich.RücklaufTeilstrecken;

            schaltungsArt = isOberseitig ? SchaltungsArt.Oberseitige2Pumpen : SchaltungsArt.Unterseitige2Pumpen;

            // The walk continues in the pump child. The injection circuit is the single circuit of
            // the injection child, and Single throws if there is not exactly one.
            return new SchaltungsArtErkennungsErgebnis(
                null,
                pumpenBereiche.Single(),
                einspritzBereiche.Single().VersorgteKreise.Single(),
                einspritzBereiche.Single(),
                mischerKreis,
                vorlaufVerbindung,
                rücklaufVerbindung);
        }

        /// <summary>
        /// Returns null only when the incoming area does not end in a separator. Otherwise it
        /// returns either an error or a HydraulischeWeicheSchaltung result whose continuing area is
        /// the single child area.
        /// </summary>
        private SchaltungsArtErkennungsErgebnis TryErkenneHydraulischeWeicheSchaltung(VersorgungsBereich eingangsVersorgungsBereich, out IRohrnetzBauteil mischBauteil, out SchaltungsArt? schaltungsArt)
        {
            mischBauteil = null;
            schaltungsArt = null;

            var weiche = this.TryGetEndBauteil<HydraulischeWeiche>(eingangsVersorgungsBereich);

            if (weiche != null)
            {
                var schaltungsBereich = this.TryGetBenachbartenSchaltungsBereich(eingangsVersorgungsBereich);

                if (schaltungsBereich == null)
                {
                    return new SchaltungsArtErkennungsErgebnis(
                        new InvalidMischerSchaltungException(
                            eingangsVersorgungsBereich.Teilstrecken,
                            DitaTextFactory.HydraulischeWeicheSchaltungNichtErkannt()));
                }

                var gesamtBereich = new List<VersorgungsBereich> { eingangsVersorgungsBereich, schaltungsBereich };

                var endBauteilSchaltungsBereich = this.TryGetStartBauteil<HydraulischeWeiche>(schaltungsBereich);

                // As with the mixer, the separator must also be the start component of the child
                // area.
                if (weiche != endBauteilSchaltungsBereich)
                {
                    return new SchaltungsArtErkennungsErgebnis(
                        new InvalidMischerSchaltungException(
                            gesamtBereich.SelectMany(b => b.Teilstrecken),
                            DitaTextFactory.HydraulischeWeicheSchaltungNichtErkannt()));
                }

                mischBauteil = weiche;

                // Single throws unless exactly one circuit is served by the incoming area and not
                // by its child.
                var mischerKreis = eingangsVersorgungsBereich.VersorgteKreise.Except(schaltungsBereich.VersorgteKreise).Single();

                schaltungsArt = SchaltungsArt.HydraulischeWeicheSchaltung;
                return new SchaltungsArtErkennungsErgebnis(null, schaltungsBereich, null, null, mischerKreis);
            }

            return null;
        }

        private bool IsEinspritzBereich(VersorgungsBereich versorgungsBereich)
        {
            // An area counts as an injection area if it contains at least one injection transition
            // segment.
            return this.TryGetEinbauteil<ÜbergangEinspritzleitungsSegment>(versorgungsBereich) != null;
        }

        private bool IsPumpenBereich(VersorgungsBereich versorgungsBereich)
        {
            return this.TryGetEinbauteil<Pumpe>(versorgungsBereich) != null;
        }

        private bool IsSchaltungsBeginnenderBereich(VersorgungsBereich versorgungsBereich)
        {
            return this.TryGetEndBauteil<DreiWegeMischer>(versorgungsBereich) != null ||
                   this.TryGetEndBauteil<HydraulischeWeiche>(versorgungsBereich) != null ||
                   this.TryGetEndBauteil<ÜbergangEinspritzleitung>(versorgungsBereich) != null;
        }

        /// <summary>
        /// Returns the only child area, or null when the area has no children or more than one.
        /// </summary>
        private VersorgungsBereich TryGetBenachbartenSchaltungsBereich(VersorgungsBereich versorgungsBereich)
        {
            var children = versorgungsBereich.Children.ToArray();

            if (children.Length != 1)
            {
                return null;
            }

            return children.Single();
        }

        private TEinbauteil TryGetEinbauteil<TEinbauteil>(VersorgungsBereich versorgungsBereich)
            where TEinbauteil : Einbauteil
        {
            // Returns the first built-in part of the requested type, or null when there is none or
            // the area itself is null.
            return versorgungsBereich == null ? null : versorgungsBereich.Einbauteile.OfType<TEinbauteil>().ToArray().FirstOrDefault();
        }

        /// <summary>
        /// Looks at the first non-generated component of the first forward section; if that is not
        /// of the requested type, it falls back to the last non-generated component of the last
        /// return section. First and Last throw on an area without sections.
        /// </summary>
        private TBauteil TryGetStartBauteil<TBauteil>(VersorgungsBereich versorgungsBereich)
            where TBauteil : RohrnetzBauteil
        {
            return versorgungsBereich?.VorlaufTeilstrecken.First().Bauteile
                      .FirstOrDefault(b => !b.IstGeneriertesBauteil) as TBauteil ?? versorgungsBereich?.RücklaufTeilstrecken.Last().Bauteile
                                          .LastOrDefault(b => !b.IstGeneriertesBauteil) as TBauteil;
        }

        /// <summary>
        /// Mirror image of TryGetStartBauteil: it checks the last non-generated component of the
        /// last forward section, then the first non-generated component of the first return
        /// section, and returns null when neither has the requested type.
        /// </summary>
        private TBauteil TryGetEndBauteil<TBauteil>(VersorgungsBereich versorgungsBereich)
            where TBauteil : RohrnetzBauteil
        {
            return versorgungsBereich?.VorlaufTeilstrecken.Last().Bauteile.LastOrDefault(b => !b.IstGeneriertesBauteil)
                      as TBauteil
                   ?? versorgungsBereich?.RücklaufTeilstrecken.First().Bauteile.FirstOrDefault(b => !b.IstGeneriertesBauteil) as
                       TBauteil;
        }
    }
}
