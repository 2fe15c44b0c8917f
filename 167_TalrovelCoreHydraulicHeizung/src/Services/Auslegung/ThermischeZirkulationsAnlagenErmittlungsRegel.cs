/*
 * Builds heating and cooling circulation plants from existing flow paths, on top of the generic
 * circulation-plant rule it derives from. ErzeugeZirkulationsAnlagen stores the operating case and
 * the supply and return media in fields, which the overridden properties and the segment filter in
 * BestimmeVorUndRücklaufTeilstrecken read. Before circuits are computed, every segment's
 * IstZirkulierend flag is reset and then set again only along paths that end at a consumer.
 * CreateZirkulationsAnlage then runs a fixed pipeline: supply-area tree, segment types and
 * lengths, mixer detection and flow directions, circuit splitting at circuit-separating mixing
 * systems, pump-grouped networks with their hydraulic sections, and finally marking the mixer
 * lines as circulating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Model;
using Talrovel.Core.Hydraulic.Fluid.Services.Auslegung;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.HydraulischerAbschnitt;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Kreise;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class ThermischeZirkulationsAnlagenErmittlungsRegel : ZirkulationsAnlagenErmittlungsRegel
    {
        /// <summary>
        /// These three fields hold the arguments of the latest ErzeugeZirkulationsAnlagen call and
        /// stay at their defaults until it runs; the overridden properties below only read them.
        /// </summary>
        private Medium _vorlaufMedium;
        private Medium _rücklaufMedium;
        private BetriebsFall _betriebsFall;
        /// <summary>
        /// The collaborators are injected once and shared by every call; together they cover mixer
        /// detection, bypass circuits, supply-area trees, mixer validation, length correction and
        /// hydraulic sections.
        /// </summary>
        private readonly MischerSchaltungsErkennung _mischerSchaltungsErkennung;
        private readonly BypassKreisErmittlungsRegel _bypassKreisErmittlungsRegel;
        private readonly MischerSchaltungsValidierung _mischerSchaltungsValidierung;
        private readonly HeizungsTeilstreckenLängenKorrekturRegel _heizungsTeilstreckenLängenKorrekturRegel;
        private readonly HydraulischeAbschnitteErkennungsService _hydraulischeAbschnitteErkennungsService;
        private readonly VersorgungsBereichErmittlungsService _versorgungsBereichErmittlungsService;

        public override Medium VorlaufMedium => _vorlaufMedium;

        public override Medium RücklaufMedium => _rücklaufMedium;

        protected override BetriebsFall ZirkulationsBetriebsFall => _betriebsFall;

        public ThermischeZirkulationsAnlagenErmittlungsRegel(
            MischerSchaltungsErkennung mischerSchaltungsErkennung,
            BypassKreisErmittlungsRegel bypassKreisErmittlungsRegel,
            VersorgungsBereichErmittlungsService versorgungsBereichErmittlungsService,
            MischerSchaltungsValidierung mischerSchaltungsValidierung,
            HeizungsTeilstreckenLängenKorrekturRegel heizungsTeilstreckenLängenKorrekturRegel,
            HydraulischeAbschnitteErkennungsService hydraulischeAbschnitteErkennungsService)
        {
            _mischerSchaltungsErkennung = mischerSchaltungsErkennung;
            _bypassKreisErmittlungsRegel = bypassKreisErmittlungsRegel;
            _versorgungsBereichErmittlungsService = versorgungsBereichErmittlungsService;
            _mischerSchaltungsValidierung = mischerSchaltungsValidierung;
            _heizungsTeilstreckenLängenKorrekturRegel = heizungsTeilstreckenLängenKorrekturRegel;
            _hydraulischeAbschnitteErkennungsService = hydraulischeAbschnitteErkennungsService;
        }

        /// <summary>
        /// Ermittelt ZirkulationsAnlagen für bestehende Fließwege
        /// </summary>
        public IEnumerable<IZirkulationsAnlage> ErzeugeZirkulationsAnlagen(BetriebsFall betriebsFall,
            Medium vorlaufMedium,
            Medium rücklaufMedium,
            IEnumerable<IFluidFließweg> fließwege,
            RWert rWertVorgabe)
        {
            // The fields must be set before delegating, because VorlaufMedium feeds the
            // supply-segment filter in BestimmeVorUndRücklaufTeilstrecken.
            _betriebsFall = betriebsFall;
            _vorlaufMedium = vorlaufMedium;
            _rücklaufMedium = rücklaufMedium;
            return base.ErzeugeZirkulationsAnlagen(fließwege, rWertVorgabe);
        }

        /// <summary>
        /// Groups circuits by the first Pump among their built-in parts and turns each group into a
        /// HeizungsNetz with a running number; First throws if a circuit contains no pump. The
        /// counter goes back through ref, so numbering continues across calls: with a counter of 3
        /// and two distinct pumps, the networks get 4 and 5, and the counter leaves as 5.
        /// </summary>
        protected override IEnumerable<IHydraulischesNetz> ErzeugeHydraulischeNetze(
            IZirkulationsKreis[] zirkulationsKreise,
            ref int hydraulischesNetzCounter)
        {
            // A local copy is needed because a ref parameter cannot be captured by the Select
            // lambda; GroupBy keeps groups in the order their pumps first appear, so numbers
            // follow the input order.
            var zirkulationsKreiseCounter = hydraulischesNetzCounter;
            var hydraulischeNetze =
                zirkulationsKreise
                .GroupBy(zk =>
                {
                    var pumpe = zk.Einbauteile.OfType<Pumpe>().First();
                    return pumpe;
                })
                .Select(g => new HeizungsNetz(++zirkulationsKreiseCounter, g.Key, g))
                .ToArray();
            hydraulischesNetzCounter = zirkulationsKreiseCounter;
            return hydraulischeNetze;
        }

        /// <summary>
        /// Any set of circuits is accepted here, including an empty one; CreateZirkulationsAnlage
        /// rejects the empty case itself.
        /// </summary>
        public override bool ValidZirkulationsKreise(IEnumerable<IZirkulationsKreis> zirkulationsKreise) => true;

        protected override IZirkulationsAnlage CreateZirkulationsAnlage(IThermischerErzeugerMitZirkulation wärmeErzeuger,
            IEnumerable<IFluidFließweg> fließwege,
            IZirkulationsKreis[] zirkulationsKreise,
            ref int hydraulischesNetzCounter,
            RWert rWertVorgabe)
        {
            // A generator without a single circulation circuit is reported against that generator,
            // cast to its pipe-network component.
            if (!zirkulationsKreise.Any())
            {
                throw new InvalidBauteilExceptionWithoutDeleteQuickFix((IRohrnetzBauteil)wärmeErzeuger, DitaTextFactory.HZ_Mindestens1ZirkulationsKreis(), null);
            }

            // Single-pipe circuit information is built once and reused for both tree constructions
            // and the section detection further down.
            var einrohrKreisInfos = EinrohrKreisInfoService.ErzeugeEinrohrKreisInfos(fließwege);

            var bypassKreise = _bypassKreisErmittlungsRegel.ErmittleBypassKreise(zirkulationsKreise).ToArray();

            // The first tree spans the circulation circuits plus the bypass circuits and follows
            // each segment's outgoing segments from its design case; a null result means the
            // routing is invalid, and the out parameter names the offending segment.
            if (_versorgungsBereichErmittlungsService.CreateVersorgungsBereicheTree(
                                zirkulationsKreise.Concat(bypassKreise),
                                einrohrKreisInfos,
                                teilstrecke => teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Cast<FluidTeilstrecke>().ToArray(),
                                out var teilstreckeMitFehler) is not { } auslegungsWurzel)
            {
                throw new InvalidTeilstreckenException(teilstreckeMitFehler, DitaTextFactory.HZ_UngueltigeLeitungsfuehrung());
            }

            // Collects every segment of the tree while the design segment type is passed down, so
            // that the length correction only runs on segments whose type is already set.
            var versorgungsBereichTeilstrecken = new List<Teilstrecke>();
            SetzeTeilstreckenTypFürTeilstreckenEinesVersorgungsbereichs(auslegungsWurzel, versorgungsBereichTeilstrecken);

            _heizungsTeilstreckenLängenKorrekturRegel.KorrigiereTeilstreckenLängen(versorgungsBereichTeilstrecken);

            // Materialised because the results are enumerated several times: for switching types,
            // flow directions, circuit splitting and the plant's mixing systems.
            var mischSystemeErgebnisse = _mischerSchaltungsErkennung.ErkenneMischSysteme(auslegungsWurzel).ToArray();

            var mischerSchaltungsErkennungsErgebnisse = mischSystemeErgebnisse.OfType<MischerSchaltungsErkennungsErgebnis>().ToArray();
            // Copies each detected switching type onto its mixer component; only MischerSchaltung
            // results carry a mixer.
            foreach (var mischerSchaltungsErkennungsErgebnis in mischerSchaltungsErkennungsErgebnisse)
            {
                mischerSchaltungsErkennungsErgebnis.MischSystem.Mischer.SchaltungsArt = mischerSchaltungsErkennungsErgebnis.MischSystem.SchaltungsArt;
            }

            SetzeFließrichtungDerByPassUndEinspritzTeilstrecken(mischerSchaltungsErkennungsErgebnisse);
            _mischerSchaltungsValidierung.ValidiereMischer(zirkulationsKreise);

            // The split circuits are built from the original circuits and all mixing-system
            // results; only circuit-separating systems actually split anything.
            var geteilteZirkulationsKreise = ErzeugeGeteilteKreise(zirkulationsKreise, mischSystemeErgebnisse).ToArray();
            ValidierePumpenInZirkulationskreisen(geteilteZirkulationsKreise);

            // Single requires exactly one pump per split circuit and throws otherwise. Circuits
            // are ordered by the pump's main-component id and then longest first, which fixes the
            // grouping order and therefore the network numbers.
            geteilteZirkulationsKreise = geteilteZirkulationsKreise
                .OrderBy(kr =>
                {
                    var pumpe = (RohrnetzBauteil)kr.Einbauteile.OfType<Pumpe>().Single();
                    return pumpe.HauptBauteil.BauteilId;
                })
                .ThenByDescending(kr => kr.Länge)
                .ToArray();

            // Hydraulische Netze
            var hydraulischeNetze = ErzeugeHydraulischeNetze(geteilteZirkulationsKreise, ref hydraulischesNetzCounter).ToArray();

            // Each network gets its own tree, built only from its own circuits and without bypass
            // circuits, and the hydraulic sections are detected from that tree's root.
            foreach (var heizungsNetz in hydraulischeNetze.OfType<HeizungsNetz>())
            {
                if (_versorgungsBereichErmittlungsService.CreateVersorgungsBereicheTree(
                                        heizungsNetz.ZirkulationsKreise,
                                        einrohrKreisInfos,
                                        teilstrecke => teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.Cast<FluidTeilstrecke>().ToArray(),
                                        out var teilstreckeMitFehler2) is not { } heizungsnetzAnApplicationConfigHangender
                                    )
                {
                    throw new InvalidTeilstreckenException(teilstreckeMitFehler2, DitaTextFactory.HZ_UngueltigeLeitungsfuehrung());
                }

                heizungsNetz.HydraulischerRootAbschnitt =
                    _hydraulischeAbschnitteErkennungsService.ErkenneAbschnitte(heizungsnetzAnApplicationConfigHangender, einrohrKreisInfos);
            }

            // The plant receives the same mixing systems whose primary and injection circuits were
            // rewritten while the circuits were split.
            var thermischeZirkulationsAnlage = new ThermischeZirkulationsAnlage(
                wärmeErzeuger,
                fließwege,
                hydraulischeNetze,
                mischSystemeErgebnisse.Select(m => m.MischSystem));

            // This runs last because SetzeZirkulationsEigenschaften reset every flag to false and
            // only restored it on consumer paths; bypass and injection lines need true as well.
            SetzeMischerleitungenAufZirkulierend(thermischeZirkulationsAnlage);

            return thermischeZirkulationsAnlage;
        }

        /// <summary>
        /// Walks the supply-area tree depth first. Every segment of an area takes the drawing
        /// segment type of that area's first supply segment, except segments with medium Brunnen,
        /// and is appended to the list. Child areas use their own first supply segment, not the
        /// parent's. First throws for an area without supply segments.
        /// </summary>
        private void SetzeTeilstreckenTypFürTeilstreckenEinesVersorgungsbereichs(
            VersorgungsBereich versorgungsBereich,
            List<Teilstrecke> versorgungsBereichTeilstrecken)
        {
            var teilstreckenTypDerEingehendenTeilstrecke = ((Teilstrecke)versorgungsBereich.VorlaufTeilstrecken.First()).Merkmale.TeilstreckenTypAusZeichnung;

            foreach (var teilstrecke in versorgungsBereich.Teilstrecken)
            {
                // Nur TS_Typ am BrunnenKnoten in den Stich setzen kann zu Folgefehlern führen
                if (teilstrecke.Medium != Medium.Brunnen)
                {
                    teilstrecke.Merkmale.TeilstreckenTypAusZeichnung = teilstreckenTypDerEingehendenTeilstrecke;
                }

                versorgungsBereichTeilstrecken.Add(teilstrecke);
            }

            foreach (var childVersorgungsBereich in versorgungsBereich.Children)
            {
                SetzeTeilstreckenTypFürTeilstreckenEinesVersorgungsbereichs(childVersorgungsBereich, versorgungsBereichTeilstrecken);
            }
        }

        /// <summary>
        /// The flags must be set before the base computation, because the supply segments chosen
        /// later are filtered by IstZirkulierend.
        /// </summary>
        public override IEnumerable<IZirkulationsKreis> BerechneZirkulationsKreise(
            IThermischerErzeugerMitZirkulation wärmeOderKälteErzeuger,
            IReadOnlyCollection<IFluidSammelFließweg> rücklaufFließwege,
            IReadOnlyCollection<IFluidFließweg> vorlaufFließwege)
        {
            var fließwege = rücklaufFließwege.Concat(vorlaufFließwege).ToArray();
            SetzeZirkulationsEigenschaften(fließwege);
            return base.BerechneZirkulationsKreise(wärmeOderKälteErzeuger, rücklaufFließwege, vorlaufFließwege);
        }

        /// <summary>
        /// Resetting all distinct segments first and then only setting true makes a segment shared
        /// by a consumer path and a non-consumer path end up true, whatever the order of the paths.
        /// </summary>
        private void SetzeZirkulationsEigenschaften(IFluidFließweg[] fließwege)
        {
            // die bestehenden Fließwege brauchen die Eigenschaft für die
            // Bestimmung der Bypass und Einspritz Kreisteilungsknoten
            var distinctTeilstrecken = fließwege.SelectMany(fw => fw.Teilstrecken).Distinct().ToArray();
            SetZirkulierendFlag(distinctTeilstrecken, false);

            foreach (var fließweg in fließwege)
            {
                if (fließweg.Teilstrecken.Last().TryGetVerbraucher() != null)
                {
                    SetZirkulierendFlag(fließweg.Teilstrecken, true);
                }
            }
        }

        /// <summary>
        /// A null sequence is a no-op, which lets callers pass the Bypass or Einspritzleitung of a
        /// mixing system without checking them first.
        /// </summary>
        private void SetZirkulierendFlag(IEnumerable<Teilstrecke> teilstrecken, bool value)
        {
            if (teilstrecken == null)
            {
                return;
            }

            foreach (var teilstrecke in teilstrecken)
            {
                teilstrecke.IstZirkulierend = value;
            }
        }

        /// <summary>
        /// Only mixing systems of type MischerSchaltung have bypass and injection lines to mark;
        /// other mixing systems are skipped.
        /// </summary>
        private void SetzeMischerleitungenAufZirkulierend(ThermischeZirkulationsAnlage thermischeZirkulationsAnlage)
        {
            var mischsysteme = thermischeZirkulationsAnlage.MischSysteme.OfType<MischerSchaltung>();
            foreach (var mischsystem in mischsysteme)
            {
                SetZirkulierendFlag(mischsystem.Bypass, true);
                SetZirkulierendFlag(mischsystem.Einspritzleitung, true);
            }
        }

        protected override bool IstZirkulationsRücklaufFließweg(IFluidSammelFließweg fließweg)
        {
            // A return path counts as circulating only if it reaches a consumer; the cast throws
            // InvalidCastException for paths that are not heating paths.
            return ((IHeizungsFließweg)fließweg).TryGetVerbraucher() != null;
        }

        /// <summary>
        /// Applies the split once for each circuit-separating mixing system, each time on the
        /// output of the previous split, so nested systems cut the circuits step by step.
        /// </summary>
        private IEnumerable<IZirkulationsKreis> ErzeugeGeteilteKreise(IEnumerable<IZirkulationsKreis> zirkulationsKreise,
            IEnumerable<MischSystemErkennungsErgebnis> mischSystemErkennungsErgebnisse)
        {
            var geteilteKreise = zirkulationsKreise;
            foreach (var mischerSchaltung in mischSystemErkennungsErgebnisse.Where(mischerSchaltung => mischerSchaltung.MischSystem.IsKreisTrennend))
            {
                geteilteKreise = ErzeugeGeteilteKreise(geteilteKreise, mischerSchaltung);
            }

            return geteilteKreise;
        }

        /// <summary>
        /// Circuits not supplied by this mixing system pass through unchanged. For a supplied
        /// circuit, the primary circuit is added once and becomes the result's new PrimärKreis, the
        /// children's circuits are rewritten, and the circuit itself is trimmed the same way.
        /// </summary>
        private IEnumerable<IZirkulationsKreis> ErzeugeGeteilteKreise(IEnumerable<IZirkulationsKreis> zuTeilendeKreise,
            MischSystemErkennungsErgebnis mischSystemErkennungsErgebnis)
        {
            var geteilteKreise = new HashSet<IZirkulationsKreis>();
            foreach (var kreis in zuTeilendeKreise)
            {
                if (!mischSystemErkennungsErgebnis.VersorgteKreise.Any(kr => kr.Id == kreis.Id))
                {
                    geteilteKreise.Add(kreis);
                    continue;
                }

                // The cast is null for mixing systems other than a mixer circuit; this chooses
                // between the two trimming rules below.
                var mischerSchaltung = mischSystemErkennungsErgebnis as MischerSchaltungsErkennungsErgebnis;

                // der Primärkreis wird nur einmal als eigener Kreis übernommen
                if (geteilteKreise.All(kr => kr.Id != mischSystemErkennungsErgebnis.PrimärKreis.Id))
                {
                    // Rebuilt circuits get running number 0 and keep their Id; the fourth argument
                    // is the running number, as in CreateZirkulationsKreis.
                    var primärKreis = new HydraulischerKreis(
                        mischSystemErkennungsErgebnis.PrimärKreis.Vorlauf,
                        mischSystemErkennungsErgebnis.PrimärKreis.Rücklauf,
                        mischSystemErkennungsErgebnis.PrimärKreis.Id,
                        0);
                    geteilteKreise.Add(primärKreis);
                    mischSystemErkennungsErgebnis.PrimärKreis = primärKreis;

                    foreach (var mischSystemChild in mischSystemErkennungsErgebnis.GetFlattenChildren())
                    {
                        if (mischerSchaltung is not null)
                        {
                            // With a mixer, the child's supply starts with the injection supply
                            // and continues with whatever lies beyond the mixer's injection
                            // circuit. Example: child supply [A,B,C,D], injection circuit supply
                            // [A,B], injection supply [E] gives [E,C,D]; the return is trimmed and
                            // extended the same way, mirrored.
                            var childVorlauf = mischerSchaltung.EinspritzVorlauf.Concat(mischSystemChild.PrimärKreis.Vorlauf.Except(mischerSchaltung.EinspritzKreis.Vorlauf));
                            var childRücklauf = mischSystemChild.PrimärKreis.Rücklauf.Except(mischerSchaltung.EinspritzKreis.Rücklauf)
                                .Concat(mischerSchaltung.EinspritzRücklauf);

                            mischSystemChild.PrimärKreis = new HydraulischerKreis(childVorlauf, childRücklauf, mischSystemChild.PrimärKreis.Id, 0);
                            if (mischSystemChild is MischerSchaltungsErkennungsErgebnis teilstückMischerSchaltung &&
                                teilstückMischerSchaltung.EinspritzKreis is not null)
                            {
                                // A child that has its own injection circuit has that circuit
                                // rewritten with the same rule, so it also starts at this mixer's
                                // injection supply.
                                var EinspritzChildVorlauf = mischerSchaltung.EinspritzVorlauf.Concat(teilstückMischerSchaltung.EinspritzKreis.Vorlauf.Except(mischerSchaltung.EinspritzKreis.Vorlauf));
                                var EinspritzChildRücklauf = teilstückMischerSchaltung.EinspritzKreis.Rücklauf.Except(mischerSchaltung.EinspritzKreis.Rücklauf)
                                    .Concat(mischerSchaltung.EinspritzRücklauf);

                                teilstückMischerSchaltung.EinspritzKreis = new HydraulischerKreis(EinspritzChildVorlauf, EinspritzChildRücklauf, teilstückMischerSchaltung.EinspritzKreis.Id, 0);
                            }
                        }
                        else
                        {
                            // Without a mixer, the segments shared with the primary circuit are
                            // simply removed. Except also drops duplicates, so each segment
                            // appears at most once.
                            var childVorlauf = mischSystemChild.PrimärKreis.Vorlauf.Except(primärKreis.Vorlauf);
                            var childRücklauf = mischSystemChild.PrimärKreis.Rücklauf.Except(primärKreis.Rücklauf);

                            mischSystemChild.PrimärKreis = new HydraulischerKreis(childVorlauf, childRücklauf, mischSystemChild.PrimärKreis.Id, 0);
                            if (mischSystemChild is MischerSchaltungsErkennungsErgebnis einspritzMischerSchaltung &&
                                einspritzMischerSchaltung.EinspritzKreis is not null)
                            {
                                var EinspritzChildVorlauf = einspritzMischerSchaltung.EinspritzKreis.Vorlauf.Except(mischSystemErkennungsErgebnis.PrimärKreis.Vorlauf);
                                var EinspritzChildRücklauf = einspritzMischerSchaltung.EinspritzKreis.Rücklauf.Except(mischSystemErkennungsErgebnis.PrimärKreis.Rücklauf);

                                einspritzMischerSchaltung.EinspritzKreis = new HydraulischerKreis(EinspritzChildVorlauf, EinspritzChildRücklauf, einspritzMischerSchaltung.EinspritzKreis.Id, 0);
                            }
                        }
                    }
                }

                // The supplied circuit itself is trimmed by the same rule as the children, so it
                // keeps only the part behind the mixing system.
                var vorlauf = mischerSchaltung != null
                    ? mischerSchaltung.EinspritzVorlauf.Concat(kreis.Vorlauf.Except(mischerSchaltung.EinspritzKreis.Vorlauf))
                    : kreis.Vorlauf.Except(mischSystemErkennungsErgebnis.PrimärKreis.Vorlauf);

                var rücklauf = mischerSchaltung != null
                    ? kreis.Rücklauf.Except(mischerSchaltung.EinspritzKreis.Rücklauf).Concat(mischerSchaltung.EinspritzRücklauf)
                    : kreis.Rücklauf.Except(mischSystemErkennungsErgebnis.PrimärKreis.Rücklauf);

                var zirkulationsKreis = new HydraulischerKreis(vorlauf, rücklauf, kreis.Id, 0);
                geteilteKreise.Add(zirkulationsKreis);
            }

            return geteilteKreise;
        }

        /// <summary>
        /// Sets design flow directions for the bypass and, in the mixed cases, for the injection
        /// lines of each mixer result. The reference segment on the mixer side is the last primary
        /// supply segment outside the bypass supply, and Last throws if there is none. The
        /// injection reference is the last injection-circuit supply segment outside the injection
        /// supply.
        /// </summary>
        private void SetzeFließrichtungDerByPassUndEinspritzTeilstrecken(IEnumerable<MischerSchaltungsErkennungsErgebnis> mischerSchaltungsErkennungsErgebnisse)
        {
            // Versorgungsrichtung des Bypass auf Mischer und Station bestimmen
            foreach (var mischerBypassKreis in mischerSchaltungsErkennungsErgebnisse)
            {
                var bypassTeilstrecken = mischerBypassKreis.MischerBypassVorlauf.Concat(mischerBypassKreis.MischerBypassRücklauf).ToArray();
                var mischerTeilstrecken = mischerBypassKreis.PrimärKreis.Vorlauf.Except(mischerBypassKreis.MischerBypassVorlauf).Last();
                var einspritzVorlauf = mischerBypassKreis.EinspritzVorlauf?.ToArray();
                var einspritzTeilstrecken = einspritzVorlauf is not null
                    ? einspritzVorlauf.Concat(mischerBypassKreis.EinspritzRücklauf).ToArray()
                    : Array.Empty<FluidTeilstrecke>();
                FluidTeilstrecke? hinführendeEinspritzTeilstrecke = einspritzVorlauf is not null
                    ? mischerBypassKreis.EinspritzKreis?.Vorlauf?
                        .Except(einspritzVorlauf)
                        .LastOrDefault()
                    : null;
                // The bypass is reversed for WarmWasser and DurchmischtBeimaufwärmen and kept as
                // is for KaltWasser and DurchmischtBeimabkühlen; both mixed cases also reverse the
                // injection segments. Any other switching type leaves the directions untouched.
                switch (mischerBypassKreis.MischSystem.SchaltungsArt)
                {
                    case SchaltungsArt.WarmWasser:
                        SetzeFließrichtung(bypassTeilstrecken, mischerTeilstrecken, true);
                        break;
                    case SchaltungsArt.DurchmischtBeimaufwärmen:
                        SetzeFließrichtung(bypassTeilstrecken, mischerTeilstrecken, true);
                        SetzeFließrichtung(einspritzTeilstrecken, hinführendeEinspritzTeilstrecke!, true);
                        break;
                    case SchaltungsArt.KaltWasser:
                        SetzeFließrichtung(bypassTeilstrecken, mischerTeilstrecken, false);
                        break;
                    case SchaltungsArt.DurchmischtBeimabkühlen:
                        SetzeFließrichtung(bypassTeilstrecken, mischerTeilstrecken, false);
                        SetzeFließrichtung(einspritzTeilstrecken, hinführendeEinspritzTeilstrecke!, true);
                        break;
                }
            }
        }

        /// <summary>
        /// Expects the segments in chain order, beginning at the end that touches the reference
        /// segment; First needs a non-empty array. The walk starts at whichever node of the first
        /// segment belongs to the reference segment, then gives each segment the direction that
        /// leads away from the current node and moves on to its far node. Example with reverse
        /// false: reference at N, S1 runs N→M and gets VonStartNachEnde; S2 runs P→M and gets
        /// VonEndeNachStart. Reverse swaps both results.
        /// </summary>
        private void SetzeFließrichtung(FluidTeilstrecke[] teilstrecken, FluidTeilstrecke hinführendeTeilstrecke, bool reverse)
        {
            var firstBypassTeilstrecke = teilstrecken.First();
            var fließrichtungsvergleicher = firstBypassTeilstrecke.StartNode.Teilstrecken.Contains(hinführendeTeilstrecke)
                ? firstBypassTeilstrecke.StartNode
                : firstBypassTeilstrecke.EndNode;

            foreach (var bypassTeilstrecke in teilstrecken)
            {
                if (bypassTeilstrecke.StartNode == fließrichtungsvergleicher)
                {
                    // The direction is written both on the design case and on the segment, so both
                    // views agree.
                    bypassTeilstrecke.AuslegungsFall.Fließrichtung = reverse ? Fließrichtung.VonEndeNachStart : Fließrichtung.VonStartNachEnde;
                    bypassTeilstrecke.AuslegungsFließrichtung = reverse ? Fließrichtung.VonEndeNachStart : Fließrichtung.VonStartNachEnde;
                    fließrichtungsvergleicher = bypassTeilstrecke.EndNode;
                }
                else
                {
                    bypassTeilstrecke.AuslegungsFall.Fließrichtung = reverse ? Fließrichtung.VonStartNachEnde : Fließrichtung.VonEndeNachStart;
                    bypassTeilstrecke.AuslegungsFließrichtung = reverse ? Fließrichtung.VonStartNachEnde : Fließrichtung.VonEndeNachStart;

                    fließrichtungsvergleicher = bypassTeilstrecke.StartNode;
                }
            }
        }

        protected override DitaText ErzeugeFehlenderVorlaufFließwegFehlermeldung() =>
            DitaTextFactory.EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst();

        /// <summary>
        /// The circuit takes its Id and running number from the shortest supply path, together with
        /// the supply and return segments passed in.
        /// </summary>
        protected override IZirkulationsKreis CreateZirkulationsKreis(
            IEnumerable<FluidTeilstrecke> vorlauf,
            IEnumerable<FluidTeilstrecke> ringVorlauf,
            IEnumerable<FluidTeilstrecke> rücklauf,
            IFluidFließweg kürzesterVorlaufFließweg,
            IFluidSammelFließweg rücklaufFließweg)
        {
            return new HydraulischerKreis(
                vorlauf,
                rücklauf,
                kürzesterVorlaufFließweg.FließwegId,
                kürzesterVorlaufFließweg.LaufendeNummer);
        }

        /// <summary>
        /// If the return path starts at a thermal generator, only supply paths starting at that
        /// same generator qualify and the shortest one wins; without a match, FirstOrDefault
        /// returns null instead of falling back to the base selection.
        /// </summary>
        protected override IFluidFließweg WähleVorlaufFließwegVonRücklauf(
            IFluidSammelFließweg rücklaufFließweg,
            IReadOnlyCollection<IFluidFließweg> vorlaufFließwegeVonRücklauf)
        {
            var rücklaufErzeuger = rücklaufFließweg.Teilstrecken.First().TryGetThermischenErzeuger();
            if (rücklaufErzeuger != null)
            {
                return
                    vorlaufFließwegeVonRücklauf
                    .Where(fw => FließwegHatIdentischenThermischenErzeuger(fw, rücklaufErzeuger))
                    .OrderBy(fw => fw.Länge)
                    .FirstOrDefault();
            }

            return base.WähleVorlaufFließwegVonRücklauf(rücklaufFließweg, vorlaufFließwegeVonRücklauf);
        }

        private bool FließwegHatIdentischenThermischenErzeuger(IFluidFließweg vorlaufFließweg, IThermischerErzeuger rücklaufErzeuger)
        {
            // The == on interface-typed values compares references, so the paths must start at the
            // very same generator instance.
            return vorlaufFließweg.Teilstrecken.First().TryGetThermischenErzeuger() == rücklaufErzeuger;
        }

        protected override void BestimmeVorUndRücklaufTeilstrecken(
            IFluidSammelFließweg rücklaufFließweg,
            IFluidFließweg kürzesterVorlaufFließweg,
            out FluidTeilstrecke[] rücklaufTeilstreckenInFließrichtung,
            out FluidTeilstrecke[] vorlaufTeilstrecken)
        {
            // The return segments are reversed so they are listed in flow direction. The supply
            // filter depends on IstZirkulierend as set in SetzeZirkulationsEigenschaften and on
            // VorlaufMedium as stored by ErzeugeZirkulationsAnlagen.
            rücklaufTeilstreckenInFließrichtung = rücklaufFließweg.Teilstrecken.Reverse().ToArray();

            // nur Teilstrecken, die vom ausgewählten Verbraucher im gleichen Medium versorgt werden
            vorlaufTeilstrecken = kürzesterVorlaufFließweg.Teilstrecken.Where(ts => ts.IstZirkulierend && (ts.Medium == VorlaufMedium || ts.Medium == Medium.Brunnen)).ToArray();
        }
    }
}
