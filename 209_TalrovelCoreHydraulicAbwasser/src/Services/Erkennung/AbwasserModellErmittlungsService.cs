/*
 * Builds a drainage section model from a pipe network by running a fixed chain of detection,
 * validation and property rules, most of them injected through the constructor.
 * BerechneTeilstreckenModell creates the model and hands it to BerechneModell. That method resets
 * and presets products, detects sections and sets their flow direction, then links and converts
 * media. It then finds, splits and validates drainage and vent flow paths, builds drainage systems
 * from them and fills in section properties, types, angles, lengths and slopes. The rules talk to
 * each other mostly by changing the shared section objects and the model, so the call order
 * matters: later rules read media, paths and numbers set by earlier ones.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Events;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using static Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties.Resources;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.TeilstreckenTypKetten;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken.Split;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Vakuum;
using Talrovel.Core.Hydraulic.Abwasser.Services.Navigation;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Services;
using System;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung
{
    /// <summary>
    /// Specialises the generic section model service for drainage; the event aggregator, the two
    /// product rules, the progress manager and the message collection go to the base class.
    /// </summary>
    public class AbwasserModellErmittlungsService : TeilstreckenModellErmittlungsService<AbwasserErfassungsOptionen>
    {
        /// <summary>
        /// Kept here as well as in the base so this class can publish a progress event before each
        /// major phase of BerechneModell.
        /// </summary>
        private readonly ProgressManager _progressManager;
        private readonly TeilstreckenErkennungsRegel<AbwasserTeilstrecke> _teilstreckenErkennungsRegel;
        private readonly FließwegeErkennungsRegel _fließwegeErkennungsRegel;
        private readonly TeilstreckenMediumBestimmungsRegel _teilstreckenMediumBestimmungsRegel;
        private readonly AbwasserFließwegValidierungsRegel _abwasserFließwegValidierungsRegel;
        /// <summary>
        /// The only rule this class creates itself instead of receiving it.
        /// </summary>
        private readonly AbwasserTeilstreckenTypErmittlungsRegel _abwasserTeilstreckenTypErmittlungsRegel;
        private readonly LüftungsTeilstreckenTypErmittlungsRegel _lüftungsTeilstreckenTypErmittlungsRegel;
        private readonly AbwasserWinkelErkennungsRegel _winkelErkennungsRegel;
        private readonly TeilstreckenRingErkennungsRegel _teilstreckenRingErkennungsRegel;
        private readonly TeilstreckenVerbindungsRegel _teilstreckenVerbindungsRegel;

        /// <summary>
        /// Used twice: for section detection, and to find which media the collecting subnetwork
        /// navigators may visit when setting flow direction.
        /// </summary>
        private readonly INetzwerkNavigationsParameter _navigationsParameter;
        private readonly AbwasserTeilstreckenSplitRegel _abwasserTeilstreckenSplitRegel;
        private readonly LüftungsFließwegeErkennungsRegel _lüftungsFließwegeErkennungsRegel;
        private readonly AbwasserTeilstreckenEigenschaftErmittlungsRegel _abwasserTeilstreckenEigenschaftErmittlungsRegel;
        private readonly AbwasserNachLüftungValidierungsRegel _abwasserNachLüftungValidierungsRegel;
        private readonly TeilfüllungsÜbergangErmittlungsRegel _teilfüllungsÜbergangErmittlungsRegel;
        private readonly AbwasserTeilstreckenLängenKorrekturRegel _abwasserTeilstreckenLängenKorrekturRegel;
        private readonly VakuumBauteilEigenschaftenErmittlungsRegel _vakuumBauteilEigenschaftenErmittlungsRegel;
        private readonly BackFlipErkennungsRegel _backFlipErkennungsRegel;
        private readonly AbwasserTeilstreckenZeichungsGefälleErmittlungsRegel _abwasserTeilstreckenZeichungsGefälleErmittlungsRegel;
        private readonly Gefälle0WegenSuperTubeErmittlungsRegel _gefälle0WegenSuperTubeErmittlungsRegel;
        /// <summary>
        /// The same collection the base and the section type rule write to, so conversion notices
        /// and handled exceptions end up in one place.
        /// </summary>
        private readonly IMessageCollection _messageCollection;

        /// <summary>
        /// The event aggregator and the two product rules are forwarded to the base only and get no
        /// field here.
        /// </summary>
        public AbwasserModellErmittlungsService(TalrovelEventAggregator talrovelTalrovelEventAggregator, ProgressManager progressManager,
            BauteilProduktVorabZuweisungsRegel bauteilProduktVorabZuweisungsRegel,
            TeilstreckenErkennungsRegel<AbwasserTeilstrecke> teilstreckenErkennungsRegel,
            AbwasserWinkelErkennungsRegel winkelErkennungsRegel,
            TeilstreckenRingErkennungsRegel teilstreckenRingErkennungsRegel, TeilstreckenVerbindungsRegel teilstreckenVerbindungsRegel,
            FließwegeErkennungsRegel fließwegeErkennungsRegel, TeilstreckenMediumBestimmungsRegel teilstreckenMediumBestimmungsRegel,
            AbwasserFließwegValidierungsRegel abwasserFließwegValidierungsRegel,
            LüftungsTeilstreckenTypErmittlungsRegel lüftungsTeilstreckenTypErmittlungsRegel,
            INetzwerkNavigationsParameter navigationsParameter, BauteilProduktZugewiesenValidierungsRegel bauteilProduktZugewiesenValidierungsRegel,
            AbwasserTeilstreckenSplitRegel abwasserTeilstreckenSplitRegel,
            LüftungsFließwegeErkennungsRegel lüftungsFließwegeErkennungsRegel,
            AbwasserTeilstreckenEigenschaftErmittlungsRegel abwasserTeilstreckenEigenschaftErmittlungsRegel,
            AbwasserNachLüftungValidierungsRegel abwasserNachLüftungValidierungsRegel,
            TeilfüllungsÜbergangErmittlungsRegel teilfüllungsÜbergangErmittlungsRegel,
            AbwasserTeilstreckenLängenKorrekturRegel abwasserTeilstreckenLängenKorrekturRegel,
            VakuumBauteilEigenschaftenErmittlungsRegel vakuumBauteilEigenschaftenErmittlungsRegel,
            BackFlipErkennungsRegel backFlipErkennungsRegel,
            AbwasserTeilstreckenZeichungsGefälleErmittlungsRegel abwasserTeilstreckenZeichungsGefälleErmittlungsRegel,
            Gefälle0WegenSuperTubeErmittlungsRegel gefälle0WegenSuperTubeErmittlungsRegel,
            IMessageCollection messageCollection)
            : base(talrovelTalrovelEventAggregator, bauteilProduktVorabZuweisungsRegel,
                bauteilProduktZugewiesenValidierungsRegel, progressManager, messageCollection)
        {
            _navigationsParameter = navigationsParameter;
            _abwasserTeilstreckenSplitRegel = abwasserTeilstreckenSplitRegel;
            _lüftungsFließwegeErkennungsRegel = lüftungsFließwegeErkennungsRegel;
            _abwasserTeilstreckenEigenschaftErmittlungsRegel = abwasserTeilstreckenEigenschaftErmittlungsRegel;
            _abwasserNachLüftungValidierungsRegel = abwasserNachLüftungValidierungsRegel;
            _teilfüllungsÜbergangErmittlungsRegel = teilfüllungsÜbergangErmittlungsRegel;
            _abwasserTeilstreckenLängenKorrekturRegel = abwasserTeilstreckenLängenKorrekturRegel;
            _vakuumBauteilEigenschaftenErmittlungsRegel = vakuumBauteilEigenschaftenErmittlungsRegel;
            _backFlipErkennungsRegel = backFlipErkennungsRegel;
            _abwasserTeilstreckenZeichungsGefälleErmittlungsRegel = abwasserTeilstreckenZeichungsGefälleErmittlungsRegel;
            _gefälle0WegenSuperTubeErmittlungsRegel = gefälle0WegenSuperTubeErmittlungsRegel;
            _messageCollection = messageCollection;
            _progressManager = progressManager;
            _teilstreckenErkennungsRegel = teilstreckenErkennungsRegel;
            _fließwegeErkennungsRegel = fließwegeErkennungsRegel;
            _teilstreckenMediumBestimmungsRegel = teilstreckenMediumBestimmungsRegel;
            _abwasserFließwegValidierungsRegel = abwasserFließwegValidierungsRegel;
            // Built with the shared message collection, so its messages join those of the other
            // rules.
            _abwasserTeilstreckenTypErmittlungsRegel = new AbwasserTeilstreckenTypErmittlungsRegel(messageCollection);
            _lüftungsTeilstreckenTypErmittlungsRegel = lüftungsTeilstreckenTypErmittlungsRegel;
            _winkelErkennungsRegel = winkelErkennungsRegel;
            _teilstreckenRingErkennungsRegel = teilstreckenRingErkennungsRegel;
            _teilstreckenVerbindungsRegel = teilstreckenVerbindungsRegel;
        }

        /// <summary>
        /// Always returns a model, even when detection fails: a TalrovelException is passed to the
        /// message collection and the model comes back with whatever the steps set before the
        /// failure.
        /// </summary>
        public override TeilstreckenModell BerechneTeilstreckenModell(IPipeNetwork sourceNetwork, AbwasserErfassungsOptionen capturingOptions)
        {
            // The schematic-drawing flag is copied before any rule runs, so it is present even if
            // detection fails in the first step.
            var teilstreckenModell = new AbwasserTeilstreckenModell
            {
                IsNetworkSourceSchematicDrawing = sourceNetwork.IsNetworkSourceSchematicDrawing
            };

            try
            {
                BerechneModell(teilstreckenModell, sourceNetwork);
            }
            catch (Messages.Contracts.TalrovelException e)
            {
                // Only TalrovelException is caught here; any other exception type propagates to the
                // caller.
                HydraulicService.HandleException(e, _messageCollection, true);
            }

            return teilstreckenModell;
        }

        /// <summary>
        /// Works by side effect: it changes components of the source network and the section
        /// objects, and writes results into the given model.
        /// </summary>
        private void BerechneModell(AbwasserTeilstreckenModell teilstreckenModell, IPipeNetwork sourceNetwork)
        {
            // Articles on every component with a product to dimension are cleared, so products
            // from an earlier run don't survive into this one.
            foreach (var element in sourceNetwork.Bauteile.OfType<IBauteilMitZuDimensionierendemProdukt>())
            {
                element.ClearArtikel();
            }

            // Must follow the clearing loop; in the reverse order the fixed products would be
            // wiped again.
            SetzeProduktFürBauteileMitFixemProdukt(sourceNetwork.Bauteile);

            _progressManager.PublishProgress(new ProgressEvent(AbwasserModellErmittlungsService_Teilstrecken_ermitteln));
            // The detected sections are materialised once into an array; the flow-direction step
            // changes them in place and returns the same array.
            var teilstrecken = SetzeFließrichtungDerSammelNetzwerke(_teilstreckenErkennungsRegel.ErkenneTeilstrecken(sourceNetwork, _navigationsParameter).ToArray());

            _progressManager.PublishProgress(new ProgressEvent(AbwasserModellErmittlungsService_Ungültige_Ringe_erkennen));
            // The second argument is passed as an empty sequence, so only the detected sections
            // take part in the ring check.
            _teilstreckenRingErkennungsRegel.PrüfeAufUngültigeRingleitungen(teilstrecken, Enumerable.Empty<AbwasserTeilstrecke>());
            // Mischwasser is linked with Kondensat, Fäkalabwasser and Schmutzwasser in three
            // separate calls, one medium pair per call.
            _teilstreckenVerbindungsRegel.VerbindeTeilstrecken(teilstrecken, Medium.Mischwasser, Medium.Kondensat);
            _teilstreckenVerbindungsRegel.VerbindeTeilstrecken(teilstrecken, Medium.Mischwasser, Medium.Fäkalabwasser);
            _teilstreckenVerbindungsRegel.VerbindeTeilstrecken(teilstrecken, Medium.Mischwasser, Medium.Schmutzwasser);
            // KonvertiereMedium is given Kondensat and Mischwasser; the sections it reports as
            // converted come back through the out list, and its result replaces the section array
            // for every later step.
            teilstrecken = TeilstreckenVerbindungsRegel.KonvertiereMedium(teilstrecken, Medium.Kondensat, Medium.Mischwasser, out var konvertierteTeilstrecken).ToArray();
            // One message covers all converted sections: with four converted sections, a single
            // InvalidTeilstreckenException carries all four and the count text "4".
            if (konvertierteTeilstrecken.Any())
                _messageCollection.Add(new InvalidTeilstreckenException(konvertierteTeilstrecken, DitaTextFactory.AW_AnzahlKonvertiertVonSwNachLT(konvertierteTeilstrecken.Count.ToString())));
            // Runs on the array after conversion, so it sees the media as they now stand.
            FindOpenPipes(teilstrecken);

            _progressManager.PublishProgress(new ProgressEvent(AbwasserModellErmittlungsService_Fließwege_ermitteln));
            // Media are set where they are unambiguous before filtering. The Where on the next
            // line is lazy and is only evaluated inside ErkenneFließwege, so it sees those media.
            _teilstreckenMediumBestimmungsRegel.SetzeTeilstreckenMediumWennEindeutig(teilstrecken);
            var teilstreckenNichtKondensat = teilstrecken.Where(ts => ts.Medium.IstAbwasserSammelMedium());
            var fließwege = _fließwegeErkennungsRegel.ErkenneFließwege(teilstreckenNichtKondensat).ToArray();

            // Once paths exist, the media of all sections on them are determined, with Kondensat
            // passed as an extra argument.
            _teilstreckenMediumBestimmungsRegel.BestimmeMedienAllerFließwegTeilstrecken(fließwege, Medium.Kondensat);
            var validierteFließwege = _abwasserFließwegValidierungsRegel.GetValidierteFließwege(fließwege);
            // Split gets the validated paths and every section as a plain Teilstrecke. Besides the
            // split paths it returns, through the out parameter, the section chains that vent
            // detection works on.
            var fließwegeMitSplit = _abwasserTeilstreckenSplitRegel.Split(validierteFließwege, teilstrecken.Cast<Teilstrecke>().ToArray(), out var teilstreckenketten).ToArray();

            // Each vent chain becomes a GesamtFließweg with null as second argument and then goes
            // through the same validation rule as the drainage paths.
            var lüftungsfließwege = _lüftungsFließwegeErkennungsRegel.ErkenneLüftungsFließwege(teilstreckenketten)
                .Select(tk => new GesamtFließweg(tk.Teilstrecken, null));
            var validierteLüftungsFließwege = _abwasserFließwegValidierungsRegel.GetValidierteFließwege(lüftungsfließwege).ToArray();

            // The working set for all later per-section rules: sections of split paths, of
            // validated vent paths and of the chains, with Distinct removing entries that occur in
            // more than one of these sources.
            var teilstreckenNummernLetztePrüfung = fließwegeMitSplit.SelectMany(fw => fw.Teilstrecken).Concat(validierteLüftungsFließwege.SelectMany(fw => fw.Teilstrecken)).Concat(teilstreckenketten).Distinct().ToArray();

            _progressManager.PublishProgress(new ProgressEvent(AbwasserModellErmittlungsService_Teilstrecken_Merkmale_übernehmen));
            // Features are taken over before systems are built, so path decomposition and system
            // creation see them.
            ÜbernehmeTeilstreckenMerkmale(teilstreckenNummernLetztePrüfung);

            // Drainage and vent paths are decomposed together, and systems are built from the
            // decomposed paths. The cross-medium paths on the next lines come only from the split
            // drainage paths, each wrapped in an AbwasserFließweg.
            var abwasserfließwege = new AbwasserFließwegZerlegungsRegel().ZerlegeFließwege(fließwegeMitSplit.Concat(validierteLüftungsFließwege)).ToArray();
            var abwassersysteme = new AbwassersystemErzeugungsRegel().ErzeugeAbwassersysteme(abwasserfließwege).ToArray();
            var abwasserSystemFließwege = abwassersysteme.SelectMany(s => s.Fließwege).ToArray();
            teilstreckenModell.MedienÜbergreifendeFließwege = fließwegeMitSplit.Select(CreateAbwasserFließweg).Cast<IAbwasserFließweg>().ToArray();
            teilstreckenModell.Abwassersysteme = abwassersysteme;

            // The model is updated with the system paths and the working set here, ahead of the
            // rules further down that read teilstreckenModell.Fließwege.
            teilstreckenModell.UpdateFließwegeUndTeilstrecken(abwasserSystemFließwege, teilstreckenNummernLetztePrüfung);
            // Partial-fill transitions are found per system. Vented sections come from the vent
            // paths, while the outside-building and lifting-plant rules read the cross-medium
            // paths.
            _teilfüllungsÜbergangErmittlungsRegel.ErmittleTeilfüllungsÜbergänge(abwassersysteme);
            _abwasserTeilstreckenEigenschaftErmittlungsRegel.ErmittleBelüfteteTeilstrecken(validierteLüftungsFließwege);
            _abwasserTeilstreckenEigenschaftErmittlungsRegel.ErmittleTeilstreckenAußerhalbVonGebäuden(teilstreckenModell.MedienÜbergreifendeFließwege);
            _abwasserTeilstreckenEigenschaftErmittlungsRegel.ErmittleEingehendeHebeAnlagen(teilstreckenModell.MedienÜbergreifendeFließwege);

            _progressManager.PublishProgress(new ProgressEvent(AbwasserModellErmittlungsService_Teilstreckentypen_und_Abschnitte_erkennen));
            // Each split path is passed as one chain; the sections considered are limited to
            // working-set sections whose medium passes IstAbwasserSammelMedium.
            _abwasserTeilstreckenTypErmittlungsRegel.ErkenneTeilstreckenTypen(fließwegeMitSplit.Select(fw => new TeilstreckenKette(fw.Teilstrecken)), teilstreckenNummernLetztePrüfung.Where(ts => ts.Medium.IstAbwasserSammelMedium()));
            // Runs after section types are detected and before vent section types are found on the
            // model paths.
            _abwasserTeilstreckenEigenschaftErmittlungsRegel.SetzeFließwegeVonAnschlussteilenAufBelüftet(teilstreckenModell.MedienÜbergreifendeFließwege);
            _lüftungsTeilstreckenTypErmittlungsRegel.ErkenneLüftungsTeilstreckenTypen(teilstreckenModell.Fließwege);

            // Only model paths that implement IDruckentwässerungsFließweg get this validation.
            _abwasserFließwegValidierungsRegel.ValidiereDruckentwässerungsFließwege(teilstreckenModell.Fließwege.OfType<IDruckentwässerungsFließweg>());
            _abwasserTeilstreckenEigenschaftErmittlungsRegel.ErmittleDurchOffenenSchachtBelüfteteMischwasserGrundleitungen(teilstreckenModell.MedienÜbergreifendeFließwege);

            _progressManager.PublishProgress(new ProgressEvent(AbwasserModellErmittlungsService_Teilstreckenwinkel_berechnen));
            // Angles, then lengths, then numbering and then drawing slope run in this order on the
            // working set. The model numbers are refreshed after the length correction and before
            // the slope rule.
            _winkelErkennungsRegel.ErkenneTeilstreckenWinkel(teilstreckenNummernLetztePrüfung);

            _progressManager.PublishProgress(new ProgressEvent(AbwasserModellErmittlungsService_Teilstreckenlängen_anpassen));
            _abwasserTeilstreckenLängenKorrekturRegel.KorrigiereTeilstreckenLängen(teilstreckenNummernLetztePrüfung);

            teilstreckenModell.UpdateTeilstreckenNummern();

            _abwasserTeilstreckenZeichungsGefälleErmittlungsRegel.ErmittleZeichungsGefälle(teilstreckenNummernLetztePrüfung);

            // The remaining rules run on the finished model: conversion check on model paths,
            // vacuum component properties on the whole model, back-flip detection on model paths,
            // and finally the initial slope value on the working set.
            _abwasserNachLüftungValidierungsRegel.PrüfeAufZuKonvertierendeLeitungen(teilstreckenModell.Fließwege);

            _vakuumBauteilEigenschaftenErmittlungsRegel.Execute(teilstreckenModell);

            _backFlipErkennungsRegel.Execute(teilstreckenModell.Fließwege);

            _gefälle0WegenSuperTubeErmittlungsRegel.SetzeInitialenWert(teilstreckenNummernLetztePrüfung);
        }

        /// <summary>
        /// The drainage is walked from the sewer connection, against the flow, so the sections its
        /// collecting navigator found flow from their end to their start.
        /// </summary>
        private AbwasserTeilstrecke[] SetzeFließrichtungDerSammelNetzwerke(AbwasserTeilstrecke[] teilstrecken)
        {
            // Only navigators flagged as collecting and of concrete type NetworkNavigator add
            // media; other navigators are dropped by the filter. Media visited by several
            // navigators appear more than once, which does not affect Contains.
            var sammelMedien = _navigationsParameter.SubNetzwerkNavigationsParameter
                .Select(p => p.NetworkNavigator).Where(n => n.IstSammelNetzwerkNavigator)
                .OfType<NetworkNavigator>().SelectMany(n => n.BesuchbareMedien).ToArray();
            // A section whose medium a collecting navigator visits, for example Schmutzwasser, is
            // reversed; a section whose medium no collecting navigator visits keeps its direction.
            foreach (var teilstrecke in teilstrecken.Where(ts => sammelMedien.Contains(ts.Medium)))
            {
                // The design direction and the design case direction are both set, so the two stay
                // the same.
                teilstrecke.AuslegungsFließrichtung = Fließrichtung.VonEndeNachStart;
                teilstrecke.AuslegungsFall.Fließrichtung = Fließrichtung.VonEndeNachStart;
            }

            return teilstrecken;
        }

        /// <summary>
        /// Used as a method group in the Select that fills MedienÜbergreifendeFließwege.
        /// </summary>
        private AbwasserFließweg CreateAbwasserFließweg(BasisFließweg fließweg)
        {
            return new AbwasserFließweg(fließweg);
        }
    }
}
