/*
 * Turns a drawn drinking-water pipe network into a section model by running a fixed chain of
 * injected rules in a set order, publishing a progress message before each stage.
 * BerechneTeilstreckenModell creates the model and hands it to BerechneModell. BerechneModell
 * detects sections and connects the networks of different media pair by pair. It then finds ring
 * mains and flow paths, optionally splits sections, and finally adds wall plates, lengths, angles,
 * media, validated flow paths and section types. The model is updated three times, as sections and
 * then flow paths become final. A small validator at the end forbids chaining two sections that
 * both hold an FK5VerbraucherSegment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Events;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Ringleitungen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken.Split;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung
{
    /// <summary>
    /// Holds one rule per stage and calls them in sequence, so each later rule sees the sections
    /// and flow paths already changed by the earlier ones.
    /// </summary>
    public class TrinkwasserModellErmittlungsService : TeilstreckenModellErmittlungsService<TrinkwasserErfassungOptionen>
    {
        private readonly TeilstreckenErkennungsRegel<TrinkwasserTeilstrecke>     _teilstreckenErkennungsRegel;
        private readonly TeilstreckenVerbindungsRegel                   _teilstreckenVerbindungsRegel;
        private readonly TrinkwasserTeilstreckenLängenKorrekturRegel    _trinkwasserTeilstreckenLängenKorrekturRegel;
        private readonly FließwegeErkennungsRegel                       _fließwegeErkennungsRegel;
        private readonly PwcAbFließwegErweiterungsRegel                 _pwcAbFließwegErweiterungsRegel;
        private readonly TeilstreckenMediumBestimmungsRegel             _teilstreckenMediumBestimmungsRegel;
        private readonly TrinkwasserFließwegValidierungsRegel           _trinkwasserFließwegValidierungsRegel;
        private readonly TrinkwasserTeilstreckenTypErmittlungsRegel     _trinkwasserTeilstreckenTypErmittlungsRegel;
        private readonly ProgressManager                        _progressManager;
        private readonly PwcCFließwegeKorrekturRegel                    _pwcCFließwegeKorrekturRegel;
        private readonly WinkelErkennungsRegel                          _winkelErkennungsRegel;
        private readonly WandscheibenErkennungsRegel                    _wandscheibenErkennungsRegel;
        private readonly RingleitungsErkennungsRegel                    _ringleitungsErmittlungsRegel;
        /// <summary>
        /// Used only by section detection, to steer how the pipe network is walked.
        /// </summary>
        private readonly INetzwerkNavigationsParameter                  _navigationsParameter;
        /// <summary>
        /// The same collection the base class receives, so errors recorded here, by the split rule
        /// and by exception handling all end up in one place.
        /// </summary>
        private readonly IMessageCollection                             _messageCollection;

        /// <summary>
        /// Five dependencies go to the base class; the progress manager and message collection are
        /// kept here as well, and the other rules are stored for BerechneModell.
        /// </summary>
        public TrinkwasserModellErmittlungsService(BauteilProduktVorabZuweisungsRegel                  bauteilProduktVorabZuweisungsRegel,
                                                   TeilstreckenErkennungsRegel<TrinkwasserTeilstrecke> teilstreckenErkennungsRegel,
                                                   TeilstreckenVerbindungsRegel                        teilstreckenVerbindungsRegel,
                                                   TrinkwasserTeilstreckenLängenKorrekturRegel         trinkwasserTeilstreckenLängenKorrekturRegel,
                                                   WinkelErkennungsRegel                               winkelErkennungsRegel,
                                                   WandscheibenErkennungsRegel                         wandscheibenErkennungsRegel,
                                                   RingleitungsErkennungsRegel                         ringleitungsErmittlungsRegel,
                                                   FließwegeErkennungsRegel                            fließwegeErkennungsRegel,
                                                   PwcAbFließwegErweiterungsRegel                      pwcAbFließwegErweiterungsRegel,
                                                   TeilstreckenMediumBestimmungsRegel                  teilstreckenMediumBestimmungsRegel,
                                                   TrinkwasserFließwegValidierungsRegel                trinkwasserFließwegValidierungsRegel,
                                                   TrinkwasserTeilstreckenTypErmittlungsRegel          trinkwasserTeilstreckenTypErmittlungsRegel,
                                                   TalrovelEventAggregator                              talrovelTalrovelEventAggregator,
                                                   ProgressManager progressManager,
                                                   BauteilProduktZugewiesenValidierungsRegel           bauteilProduktZugewiesenValidierungsRegel,
                                                   PwcCFließwegeKorrekturRegel     pwcCFließwegeKorrekturRegel,
                                                   INetzwerkNavigationsParameter   navigationsParameter,
                                                   IMessageCollection              messageCollection) 
            : base(talrovelTalrovelEventAggregator, bauteilProduktVorabZuweisungsRegel, bauteilProduktZugewiesenValidierungsRegel, progressManager, messageCollection)
        {
            _navigationsParameter                           = navigationsParameter;
            _messageCollection = messageCollection;
            _teilstreckenErkennungsRegel                    = teilstreckenErkennungsRegel;
            _teilstreckenVerbindungsRegel                   = teilstreckenVerbindungsRegel;
            _trinkwasserTeilstreckenLängenKorrekturRegel    = trinkwasserTeilstreckenLängenKorrekturRegel;
            _fließwegeErkennungsRegel                       = fließwegeErkennungsRegel;
            _pwcAbFließwegErweiterungsRegel                 = pwcAbFließwegErweiterungsRegel;
            _teilstreckenMediumBestimmungsRegel             = teilstreckenMediumBestimmungsRegel;
            _trinkwasserFließwegValidierungsRegel           = trinkwasserFließwegValidierungsRegel;
            _trinkwasserTeilstreckenTypErmittlungsRegel     = trinkwasserTeilstreckenTypErmittlungsRegel;
            _progressManager                                = progressManager;
            _pwcCFließwegeKorrekturRegel                    = pwcCFließwegeKorrekturRegel;
            _winkelErkennungsRegel                          = winkelErkennungsRegel;
            _wandscheibenErkennungsRegel                    = wandscheibenErkennungsRegel;
            _ringleitungsErmittlungsRegel                   = ringleitungsErmittlungsRegel;
        }


        /// <summary>
        /// The drawing flag is copied before the calculation starts, so it is set even when the
        /// calculation stops early.
        /// </summary>
        public override TeilstreckenModell BerechneTeilstreckenModell(IPipeNetwork sourceNetwork, TrinkwasserErfassungOptionen trinkwasserErfassungsOptions)
        {
            var result = new TrinkwasserTeilstreckenModell { IsNetworkSourceSchematicDrawing = sourceNetwork.IsNetworkSourceSchematicDrawing };
            try
            {
                // Fills the model in place; the caller always gets this same instance back,
                // possibly only partly filled.
                BerechneModell(result, sourceNetwork, trinkwasserErfassungsOptions);
            }
            catch (TalrovelException ex)
            {
                // Only this exception type is caught and passed to the message collection; any
                // other exception leaves the method.
                HydraulicService.HandleException(ex, _messageCollection, true);
            }

            return result;
        }

        /// <summary>
        /// The order of the steps matters: connections change media before features are copied,
        /// splitting replaces sections before lengths and angles are worked out, and type detection
        /// needs the validated flow paths.
        /// </summary>
        private void BerechneModell(TrinkwasserTeilstreckenModell teilstreckenModell, IPipeNetwork sourceNetwork, TrinkwasserErfassungOptionen trinkwasserErfassungsOptions)
        {
            // Runs first, on the raw components, before any section exists.
            SetzeProduktFürBauteileMitFixemProdukt(sourceNetwork.Bauteile);

            _progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserModellErmittlungsService_Teilstrecken_ermitteln));
            // Reset before any flow path of this run is created, so numbering does not continue
            // from an earlier run.
            Fließweg.ResetFließwegZähler();
            var teilstrecken = SetzeFließrichtungDerSammelNetzwerke(_teilstreckenErkennungsRegel.ErkenneTeilstrecken(sourceNetwork, _navigationsParameter).ToArray());

            // The result is reassigned because media conversion returns a new array rather than
            // changing the old one.
            teilstrecken = VerbindeTeilstrecken(teilstrecken);
            FindOpenPipes(teilstrecken);

            _progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserModellErmittlungsService_Teilstrecken_Merkmale_übernehmen));
            // Runs after connecting, so sections whose medium was converted get their features
            // from the final medium.
            ÜbernehmeTeilstreckenMerkmale(teilstrecken);

            // The model holds the detected sections with no flow paths yet, so they are already in
            // it when the recorded-error check below runs.
            teilstreckenModell.UpdateFließwegeUndTeilstrecken(Array.Empty<IFließweg>(), teilstrecken);
            AbortIfErrorMessageHasBeenRecorded();

            _progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserModellErmittlungsService_Ringleitungen_ermitteln));
            // Rings are stored on the model before the invalid-ring check, which gets the same
            // array.
            var ringleitungen = _ringleitungsErmittlungsRegel.ErmittleRingleitungen(teilstrecken).ToArray();
            teilstreckenModell.Ringleitungen = ringleitungen;

            _progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserModellErmittlungsService_Ungültige_Ringe_erkennen));
            _ringleitungsErmittlungsRegel.PrüfeAufUngültigeRingleitungen(teilstrecken, ringleitungen);

            _progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserModellErmittlungsService_Fließwege_ermitteln));
            // Flow paths are found on the unsplit sections and then extended by the next rule.
            var fließwege = _fließwegeErkennungsRegel.ErkenneFließwege(teilstrecken).ToArray();
            fließwege = _pwcAbFließwegErweiterungsRegel.ErweiterePwcAbFließwege(fließwege).ToArray();

            Teilstrecke[] exportTeilstrecken;
            // When splitting is on, the split rule returns new flow paths and gives the resulting
            // sections through its out parameter. Those sections are new, so features are copied
            // onto them again.
            if (trinkwasserErfassungsOptions.IsSectionSplitSupported)
            {
                _progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserModellErmittlungsService_Teilstreckensplit));
                var teilstreckenSplitRegel = new TrinkwasserTeilstreckenSplitRegel(ringleitungen, _messageCollection);
                fließwege = teilstreckenSplitRegel.Split(fließwege, teilstrecken.Cast<Teilstrecke>().ToArray(), out exportTeilstrecken).ToArray();

                _progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserModellErmittlungsService_Splitted_Teilstrecken_Merkmale_übernehmen));
                ÜbernehmeTeilstreckenMerkmale(exportTeilstrecken);
            }
            else
            {
                // Without splitting, the detected sections are exported unchanged, only cast to
                // the base type.
                exportTeilstrecken = teilstrecken.Cast<Teilstrecke>().ToArray();
            }

            // Second update: the model now holds the final sections, split or not, but still no
            // flow paths.
            teilstreckenModell.UpdateFließwegeUndTeilstrecken(Array.Empty<IFließweg>(), exportTeilstrecken);


            // Wall plates, lengths and angles all work on the exported sections, so after a split
            // they see the split pieces.
            _progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserModellErmittlungsService_Wandscheiben_ergänzen));
            _wandscheibenErkennungsRegel.ErkenneWandscheiben(exportTeilstrecken);

            _progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserModellErmittlungsService_Teilstreckenlängen_berechnen));
            // The option value is the threshold handed to length correction, keyed to
            // single-connection pipes.
            _trinkwasserTeilstreckenLängenKorrekturRegel.KorrigiereTeilstreckenLängen(exportTeilstrecken, trinkwasserErfassungsOptions.UnterdrückungVonEinzelanschlussLeitungenWennKleinerAls);

            _progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserModellErmittlungsService_Teilstreckenwinkel_berechnen));
            _winkelErkennungsRegel.ErkenneTeilstreckenWinkel(exportTeilstrecken);

            // Media are set along every flow path, including ones that validation drops below,
            // with Kaltwasser passed to the rule.
            _teilstreckenMediumBestimmungsRegel.BestimmeMedienAllerFließwegTeilstrecken(fließwege, Medium.PWC);

            var validierteFließwege = _trinkwasserFließwegValidierungsRegel.GetValidierteFließwege(fließwege).ToArray();
            // The correction gets both the validated list and the full list of flow paths.
            validierteFließwege = _pwcCFließwegeKorrekturRegel.ErgänzeStartTeilstrecken(validierteFließwege, fließwege).ToArray();

            // Third update: the model receives the validated flow paths sorted by medium and
            // length, together with the final sections.
            var sortierteFließwege = teilstreckenModell.SortiereFließwegeNachMediumUndLänge(validierteFließwege);
            teilstreckenModell.UpdateFließwegeUndTeilstrecken(sortierteFließwege, exportTeilstrecken);


            // One chain per validated flow path, built from the unsorted list.
            var teilstreckenKetten = validierteFließwege.Select(fw => new TeilstreckenKette(fw.Teilstrecken)).ToArray();

            _progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserModellErmittlungsService_Teilstreckentypen_erkennen));
            // Types are derived from the chains and applied across all exported sections.
            _trinkwasserTeilstreckenTypErmittlungsRegel.ErkenneTeilstreckenTypen(teilstreckenKetten, exportTeilstrecken);
        }

        /// <summary>
        /// A collecting network (the circulation return) is walked from the heater, against the
        /// flow, so the sections its navigator found flow from their end to their start.
        /// </summary>
        private TrinkwasserTeilstrecke[] SetzeFließrichtungDerSammelNetzwerke(TrinkwasserTeilstrecke[] teilstrecken)
        {
            var sammelMedien = _navigationsParameter.SubNetzwerkNavigationsParameter
                .Select(p => p.NetworkNavigator).Where(n => n.IstSammelNetzwerkNavigator)
                .OfType<NetworkNavigator>().SelectMany(n => n.BesuchbareMedien).ToArray();
            foreach (var teilstrecke in teilstrecken.Where(ts => sammelMedien.Contains(ts.Medium)))
            {
                teilstrecke.AuslegungsFließrichtung = Fließrichtung.VonEndeNachStart;
                teilstrecke.AuslegungsFall.Fließrichtung = Fließrichtung.VonEndeNachStart;
            }

            return teilstrecken;
        }

        /// <summary>
        /// Each pairing gets the array returned by the one before it. Kaltwasser is joined to
        /// KzirkV and Kv before KzirkV and Kv are joined to each other, and Ku and PWC come last.
        /// </summary>
        private TrinkwasserTeilstrecke[] VerbindeTeilstrecken(TrinkwasserTeilstrecke[] teilstrecken)
        {
            _progressManager.PublishProgress(new ProgressEvent(Resources.TrinkwasserModellErmittlungsService_Teilstrecken_verbinden));
            // Warmwasser mit Zirkulation verbinden
            teilstrecken = VerbindeTeilstrecken(teilstrecken, Medium.PWH, Medium.PWH_C);
            // Kaltwasser mit Zirkulationsverteilung verbinden
            teilstrecken = VerbindeTeilstrecken(teilstrecken, Medium.PWC, Medium.KaltwasserZirkulation);
            // Kaltwasser mit Verteilung verbinden
            teilstrecken = VerbindeTeilstrecken(teilstrecken, Medium.PWC, Medium.Verteilung);
            // VerteilungZirkulation mit VerteilungWirk verbinden und Typen angleichen
            teilstrecken = VerbindeTeilstrecken(teilstrecken, Medium.KaltwasserZirkulation, Medium.Verteilung, benutzeAllgemeineKonvertierung: true);
            // Kaltwasser mit Versorgung verbinden
            teilstrecken = VerbindeTeilstrecken(teilstrecken, Medium.PWC, Medium.Ku);
            // Kaltwasser mit PWC verbinden
            teilstrecken = VerbindeTeilstrecken(teilstrecken, Medium.Kaltwasser, Medium.PWC);
            // Netzinterne Pumpstationen mit Fließwegen verbinden
            TeilstreckenVerbinder.VerbindeTeilstreckenVonFK5_2Zuläufe(teilstrecken);
            return teilstrecken;
        }

        /// <summary>
        /// Connects sections of the first medium with those of the second, then converts media and
        /// returns the converted sections as a new array.
        /// </summary>
        private TrinkwasserTeilstrecke[] VerbindeTeilstrecken(TrinkwasserTeilstrecke[] teilstrecken,
                                                                              Medium verzweigungsNetzwerkMedium,
                                                                              Medium sammelNetzwerkMedium,
                                                                              bool benutzeAllgemeineKonvertierung = false)
        {
            // Connection runs first so that the conversion below sees the new links.
            _teilstreckenVerbindungsRegel.VerbindeTeilstrecken(teilstrecken, verzweigungsNetzwerkMedium, sammelNetzwerkMedium);

            // True only for the KzirkV to Kv pairing. It picks the static general conversion and
            // throws away its out list; otherwise the instance method for converting from the
            // feeder to the collecting network is used.
            if (benutzeAllgemeineKonvertierung)
            {
                return TeilstreckenVerbindungsRegel.KonvertiereMedium(teilstrecken, verzweigungsNetzwerkMedium,
                                                                       sammelNetzwerkMedium, out List<TrinkwasserTeilstrecke> _)
                                                    .ToArray();
            }
            else
            {
                return _teilstreckenVerbindungsRegel
                    .KonvertiereMediumVonZuleitungZuSammelNetzwerk(teilstrecken, verzweigungsNetzwerkMedium,
                                                                   sammelNetzwerkMedium)
                    .ToArray();
            }
        }
    }

    /// <summary>
    /// Rejects a chain only when both sections contain at least one FK5VerbraucherSegment among
    /// their fittings. If only the first, only the second, or neither has one, the pair is valid.
    /// </summary>
    internal class TrinkwasserTeilstreckenVerkettungsValidierer : ITeilstreckenVerkettungsValidierer
    {
        public bool IsValid(Teilstrecke teilstrecke1, Teilstrecke teilstrecke2)
        {
            // The nested checks act as a logical and, so the second section's fittings are
            // searched only when the first section has such a segment.
            if (teilstrecke1.Einbauteile.OfType<FK5VerbraucherSegment>().Any())
                if (teilstrecke2.Einbauteile.OfType<FK5VerbraucherSegment>().Any())
                    return false;
            return true;
        }
    }
}
