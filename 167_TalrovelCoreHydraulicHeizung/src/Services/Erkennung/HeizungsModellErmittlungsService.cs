/*
 * Builds a heating section model from a pipe network. Fixed products are assigned first. Sections
 * are then detected, given their flow direction, corrected and connected per supply and return
 * medium pair. After that they are checked for invalid rings, turned into flow paths, split if the
 * options allow it, and validated. Finally the sections get their types and angles, and the flow
 * paths are grouped into circulation and distribution systems. The rules change the shared section
 * objects in place and the section array is replaced between steps, so the order of the steps
 * matters. A separate validator refuses to chain two sections that meet at a shared heating
 * T-piece when both are multi-boiler inlet or outlet segments.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Events;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Properties;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Mehrkessel;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.Teilstrecken.Split;
using Talrovel.Core.Hydraulic.Heizung.Services.Navigation;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Services.NetzwerkNavigation;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Erkennung
{
    public class HeizungsModellErmittlungsService : TeilstreckenModellErmittlungsService<HeizungsErfassungsOptionen>
    {
        /// <summary>
        /// Used for section detection and also to find which media belong to collecting networks.
        /// </summary>
        private readonly INetzwerkNavigationsParameter _navigationsParameter;
        private readonly HeizungsVentilAdapterAnschlussErkennungsRegel _heizungsVentilAdapterAnschlussErkennungsRegel;
        private readonly ThermischeZirkulationsAnlagenErmittlungsRegel _thermischeZirkulationsAnlagenErmittlungsRegel;
        private readonly ThermischeVerteilsystemeErmittlungsRegel _thermischeVerteilsystemeErmittlungsRegel;
        private readonly IMessageCollection _messageCollection;
        private readonly ProgressManager _progressManager;
        private readonly TeilstreckenErkennungsRegel<HeizungsTeilstrecke> _teilstreckenErkennungsRegel;
        private readonly TeilstreckenKorrekturRegel<HeizungsTeilstrecke> _teilstreckenKorrekturRegel;
        private readonly TeilstreckenVerbindungsRegel _teilstreckenVerbindungsRegel;
        private readonly HeizungsFließwegeErkennungsRegel _fließwegeErkennungsRegel;
        private readonly TeilstreckenMediumBestimmungsRegel _teilstreckenMediumBestimmungsRegel;
        private readonly HeizungsFließwegValidierungsRegel _heizungsFließwegValidierungsRegel;
        private readonly HeizungsTeilstreckenTypErmittlungsRegel _heizungsTeilstreckenTypErmittlungsRegel;
        private readonly WinkelErkennungsRegel _winkelErkennungsRegel;
        private readonly TeilstreckenRingErkennungsRegel _teilstreckenRingErkennungsRegel;

        /// <summary>
        /// Product, progress and message services go to the base class; the rest is kept for the
        /// steps in BerechneModell.
        /// </summary>
        public HeizungsModellErmittlungsService(TalrovelEventAggregator talrovelTalrovelEventAggregator, ProgressManager progressManager,
            BauteilProduktVorabZuweisungsRegel bauteilProduktVorabZuweisungsRegel,
            TeilstreckenErkennungsRegel<HeizungsTeilstrecke> teilstreckenErkennungsRegel,
            TeilstreckenKorrekturRegel<HeizungsTeilstrecke> teilstreckenKorrekturRegel,
            TeilstreckenVerbindungsRegel teilstreckenVerbindungsRegel, WinkelErkennungsRegel winkelErkennungsRegel,
            TeilstreckenRingErkennungsRegel teilstreckenRingErkennungsRegel, HeizungsFließwegeErkennungsRegel fließwegeErkennungsRegel,
            TeilstreckenMediumBestimmungsRegel teilstreckenMediumBestimmungsRegel,
            HeizungsFließwegValidierungsRegel heizungsFließwegValidierungsRegel,
            HeizungsTeilstreckenTypErmittlungsRegel heizungsTeilstreckenTypErmittlungsRegel, INetzwerkNavigationsParameter navigationsParameter,
            BauteilProduktZugewiesenValidierungsRegel bauteilProduktZugewiesenValidierungsRegel,
            HeizungsVentilAdapterAnschlussErkennungsRegel heizungsVentilAdapterAnschlussErkennungsRegel,
            ThermischeZirkulationsAnlagenErmittlungsRegel thermischeZirkulationsAnlagenErmittlungsRegel,
            ThermischeVerteilsystemeErmittlungsRegel thermischeVerteilsystemeErmittlungsRegel, IMessageCollection messageCollection)
            : base(talrovelTalrovelEventAggregator, bauteilProduktVorabZuweisungsRegel, bauteilProduktZugewiesenValidierungsRegel, progressManager, messageCollection)
        {
            _navigationsParameter = navigationsParameter;
            _heizungsVentilAdapterAnschlussErkennungsRegel = heizungsVentilAdapterAnschlussErkennungsRegel;
            _thermischeZirkulationsAnlagenErmittlungsRegel = thermischeZirkulationsAnlagenErmittlungsRegel;
            _thermischeVerteilsystemeErmittlungsRegel = thermischeVerteilsystemeErmittlungsRegel;
            _messageCollection = messageCollection;
            _progressManager = progressManager;
            _teilstreckenErkennungsRegel = teilstreckenErkennungsRegel;
            _teilstreckenKorrekturRegel = teilstreckenKorrekturRegel;
            _teilstreckenVerbindungsRegel = teilstreckenVerbindungsRegel;
            _fließwegeErkennungsRegel = fließwegeErkennungsRegel;
            _teilstreckenMediumBestimmungsRegel = teilstreckenMediumBestimmungsRegel;
            _heizungsFließwegValidierungsRegel = heizungsFließwegValidierungsRegel;
            _heizungsTeilstreckenTypErmittlungsRegel = heizungsTeilstreckenTypErmittlungsRegel;
            _winkelErkennungsRegel = winkelErkennungsRegel;
            _teilstreckenRingErkennungsRegel = teilstreckenRingErkennungsRegel;
        }

        /// <summary>
        /// Only a TalrovelException is caught here. It is recorded in the message collection and the
        /// partly filled model is still returned, so callers must check the messages and not assume
        /// the model is complete.
        /// </summary>
        public override TeilstreckenModell BerechneTeilstreckenModell(IPipeNetwork sourceNetwork, HeizungsErfassungsOptionen capturingOptions)
        {
            // The model is created before the try block, so whatever steps finished are kept in
            // the model that is returned.
            var teilstreckenModell = new HeizungsTeilstreckenModell
            {
                IsNetworkSourceSchematicDrawing = sourceNetwork.IsNetworkSourceSchematicDrawing
            };

            try
            {
                BerechneModell(teilstreckenModell, sourceNetwork, capturingOptions);
            }
            catch (TalrovelException ex)
            {
                HydraulicService.HandleException(ex, _messageCollection, true);
            }

            return teilstreckenModell;
        }

        /// <summary>
        /// The steps run in a fixed order because each one reads what the steps before it have set
        /// on the same section objects.
        /// </summary>
        private void BerechneModell(HeizungsTeilstreckenModell teilstreckenModell, IPipeNetwork sourceNetwork, HeizungsErfassungsOptionen capturingOptions)
        {
            // Fixed products are assigned before any section is detected.
            SetzeProduktFürBauteileMitFixemProdukt(sourceNetwork.Bauteile);

            _progressManager.PublishProgress(new ProgressEvent(Resources.HeizungsModellErmittlungsService_Teilstrecken_ermitteln));

            // The detected sections are put into an array before their direction is set, so each
            // section is changed once.
            var teilstrecken = SetzeFließrichtungDerSammelNetzwerke(_teilstreckenErkennungsRegel.ErkenneTeilstrecken(sourceNetwork, _navigationsParameter).ToArray());

            var mehrkesselTstückErkennung = new MehrkesselTstückErkennung(_teilstreckenMediumBestimmungsRegel);
            // When multi-boiler T-pieces are found, detection runs again on the same network and
            // its direction is set again. The sections from the first run are dropped.
            if (mehrkesselTstückErkennung.TryErkenneMehrkesselTstücke(teilstrecken))
            {
                teilstrecken = SetzeFließrichtungDerSammelNetzwerke(_teilstreckenErkennungsRegel.ErkenneTeilstrecken(sourceNetwork, _navigationsParameter).ToArray());
            }

            // The correction can return a different array, so the result replaces the variable.
            teilstrecken = _teilstreckenKorrekturRegel.KorrigiereFalschErkannteTeilstrecken(teilstrecken);

            // Each call joins a supply medium to its return medium. Steam is joined to the
            // heating-water return.
            _teilstreckenVerbindungsRegel.VerbindeTeilstrecken(teilstrecken, Medium.HeizwasserVorlauf, Medium.HeizwasserRücklauf);
            _teilstreckenVerbindungsRegel.VerbindeTeilstrecken(teilstrecken, Medium.Vorlauf_Solar, Medium.Rücklauf_Solar);
            _teilstreckenVerbindungsRegel.VerbindeTeilstrecken(teilstrecken, Medium.Heißdampf, Medium.HeizwasserRücklauf);

            FindOpenPipes(teilstrecken);

            _progressManager.PublishProgress(new ProgressEvent(Resources.HeizungsModellErmittlungsService_Teilstrecken_Merkmale_übernehmen));
            ÜbernehmeTeilstreckenMerkmale(teilstrecken);

            _progressManager.PublishProgress(new ProgressEvent(Resources.HeizungsModellErmittlungsService_Ungültige_Ringe_erkennen));
            // The empty sequence means no extra sections take part in the ring check.
            _teilstreckenRingErkennungsRegel.PrüfeAufUngültigeRingleitungen(teilstrecken, Enumerable.Empty<Teilstrecke>());

            _progressManager.PublishProgress(new ProgressEvent(Resources.HeizungsModellErmittlungsService_Fließwege_ermitteln));
            // Media must be set where they are unambiguous before the flow paths are detected.
            _teilstreckenMediumBestimmungsRegel.SetzeTeilstreckenMediumWennEindeutig(teilstrecken);
            var gesamtFließwege = _fließwegeErkennungsRegel.ErkenneFließwege(teilstrecken).ToArray();

            Teilstrecke[] finaleTeilstrecken;
            // A split creates new sections, handed back through the out parameter, and new flow
            // paths. Their attributes are copied again for that reason.
            if (capturingOptions.IsSectionSplitSupported)
            {
                _progressManager.PublishProgress(new ProgressEvent(Resources.HeizungsModellErmittlungsService_Teilstreckensplit));
                gesamtFließwege = new HeizungsTeilstreckenSplitRegel(_messageCollection).Split(gesamtFließwege, teilstrecken.Cast<Teilstrecke>().ToArray(), out finaleTeilstrecken).ToArray();

                _progressManager.PublishProgress(new ProgressEvent(Resources.HeizungsModellErmittlungsService_Splitted_Teilstrecken_Merkmale_übernehmen));
                ÜbernehmeTeilstreckenMerkmale(finaleTeilstrecken);
            }
            else
            {
                // Without a split, the detected sections are the final ones, cast up to the base
                // type.
                finaleTeilstrecken = teilstrecken.Cast<Teilstrecke>().ToArray();
            }

            // This runs again on the final sections, which can hold new sections created by the
            // split.
            _teilstreckenMediumBestimmungsRegel.SetzeTeilstreckenMediumWennEindeutig(finaleTeilstrecken);
            _teilstreckenMediumBestimmungsRegel.BestimmeMedienAllerFließwegTeilstrecken(gesamtFließwege, Medium.HeizwasserVorlauf);
            var validiereteFließwege = _heizungsFließwegValidierungsRegel.ValidiereFließwege(gesamtFließwege).ToArray();

            // Stops here if an error message was recorded in the steps above, before any flow
            // paths are wrapped or stored.
            AbortIfErrorMessageHasBeenRecorded();

            // Each validated path is wrapped according to its medium; see CreateHeizungsFließweg.
            var fluidFließwege = validiereteFließwege.Select(CreateHeizungsFließweg).Cast<IFluidFließweg>().ToArray();

            // The model stores the sorted paths, but the chains below are built from the unsorted
            // array.
            var sortedFluidFließwege = teilstreckenModell.SortiereFließwegeNachMediumUndLänge(fluidFließwege);
            teilstreckenModell.UpdateFließwegeUndTeilstrecken(sortedFluidFließwege, finaleTeilstrecken);

            // There is one chain per flow path, holding that path's sections, for the type
            // detection.
            var fließwegVerkettungen = fluidFließwege
                .Select(fw => new TeilstreckenKette(fw.Teilstrecken)).ToArray();

            _progressManager.PublishProgress(new ProgressEvent(Resources.HeizungsModellErmittlungsService_Teilstreckentypen_und_Abschnitte_erkennen));
            _heizungsTeilstreckenTypErmittlungsRegel.ErkenneTeilstreckenTypen(fließwegVerkettungen, finaleTeilstrecken);

            _heizungsVentilAdapterAnschlussErkennungsRegel.UpdateCanHaveAdapters(finaleTeilstrecken);

            _progressManager.PublishProgress(new ProgressEvent(Resources.HeizungsModellErmittlungsService_Teilstreckenwinkel_berechnen));
            _winkelErkennungsRegel.ErkenneTeilstreckenWinkel(finaleTeilstrecken);

            _progressManager.PublishProgress(new ProgressEvent(Resources.HeizungsModellErmittlungsService_Zirkulationsanlagen_ermitteln));
            // Heating and solar are detected separately, each with its own operating case and
            // medium pair. Both results are joined into one list for the distribution systems.
            var heizungsZirkulationsAnlagen = _thermischeZirkulationsAnlagenErmittlungsRegel.ErzeugeZirkulationsAnlagen(BetriebsFall.Heizung, Medium.HeizwasserVorlauf,
                Medium.HeizwasserRücklauf, fluidFließwege, RWert.Zero)
                .Cast<IThermischeZirkulationsAnlage>().ToArray();

            var solarZirkulationsAnlagen = _thermischeZirkulationsAnlagenErmittlungsRegel.ErzeugeZirkulationsAnlagen(BetriebsFall.Solar, Medium.Vorlauf_Solar,
                Medium.Rücklauf_Solar, fluidFließwege, RWert.Zero)
                .Cast<IThermischeZirkulationsAnlage>().ToArray();

            var alleZirkulationsAnlagen = heizungsZirkulationsAnlagen.Concat(solarZirkulationsAnlagen).ToArray();

            teilstreckenModell.ThermischeVerteilsysteme = _thermischeVerteilsystemeErmittlungsRegel.ErzeugeVerteilSysteme(alleZirkulationsAnlagen);

            // This uses the flow paths and distribution systems just stored on the model, so it
            // must come after both are set.
            MagTypErmittlungsRegel.BestimmeMagTypen(teilstreckenModell.GesamtFließwege, teilstreckenModell.ThermischeVerteilsysteme);

            // This is the last step, run once all paths, sections and systems are in the model.
            teilstreckenModell.UpdateHydraulischerKreisUndTeilstreckenNummern();
        }

        /// <summary>
        /// A return medium gives a return flow path. Any other medium gives a supply flow path, so
        /// a heating-water supply path or a solar supply path becomes HeizungsVorlaufFließweg.
        /// </summary>
        protected HeizungsFließweg CreateHeizungsFließweg(BasisFließweg fließweg)
        {
            if (fließweg.Medium.IstRücklaufMedium())
            {
                return new HeizungsRücklaufFließweg(fließweg);
            }

            return new HeizungsVorlaufFließweg(fließweg);
        }

        /// <summary>
        /// A collecting network (the return) is walked from the generator, against the flow, so the
        /// sections its navigator found flow from their end to their start.
        /// </summary>
        private HeizungsTeilstrecke[] SetzeFließrichtungDerSammelNetzwerke(HeizungsTeilstrecke[] teilstrecken)
        {
            // Collects the media that collecting-network navigators can visit. Navigators that are
            // not NetworkNavigator are skipped by OfType. For example, if such a navigator visits
            // heating-water return, every section with that medium is set to flow from end to
            // start.
            var sammelMedien = _navigationsParameter.SubNetzwerkNavigationsParameter
                .Select(p => p.NetworkNavigator).Where(n => n.IstSammelNetzwerkNavigator)
                .OfType<NetworkNavigator>().SelectMany(n => n.BesuchbareMedien).ToArray();
            foreach (var teilstrecke in teilstrecken.Where(ts => sammelMedien.Contains(ts.Medium)))
            {
                // Both the section and its design case get the reversed direction, so the two stay
                // the same.
                teilstrecke.AuslegungsFließrichtung = Fließrichtung.VonEndeNachStart;
                teilstrecke.AuslegungsFall.Fließrichtung = Fließrichtung.VonEndeNachStart;
            }

            // The same array is returned after being changed in place, so the call can be chained
            // after detection.
            return teilstrecken;
        }
    }

    /// <summary>
    /// Decides whether two sections may be chained, based on the heating T-pieces they share.
    /// </summary>
    internal class HeizungsTeilstreckenVerkettungsValidierer : ITeilstreckenVerkettungsValidierer
    {
        /// <summary>
        /// Returns true when the sections share no heating T-piece. Only the first shared T-piece
        /// is checked. The medium of the first section picks the test: for a supply medium, two
        /// multi-boiler supply inlet segments give false; for any other medium, two multi-boiler
        /// return outlet segments give false. Single throws unless each section has exactly one
        /// part whose main component is that T-piece.
        /// </summary>
        public bool IsValid(Teilstrecke teilstrecke1, Teilstrecke teilstrecke2)
        {
            var hTstück1 = teilstrecke1.Bauteile.OfType<HeizungsTstück>();
            var hTstück2 = teilstrecke2.Bauteile.OfType<HeizungsTstück>();

            var gemeinsamerTstücke = hTstück1.Intersect(hTstück2).ToArray();
            var gemeinsamerTstück = gemeinsamerTstücke.FirstOrDefault();

            if (gemeinsamerTstück == null)
            {
                return true;
            }

            var einbauteil1 = teilstrecke1.Einbauteile.Single(eb => eb.HauptBauteil == gemeinsamerTstück);
            var einbauteil2 = teilstrecke2.Einbauteile.Single(eb => eb.HauptBauteil == gemeinsamerTstück);

            if (teilstrecke1.Medium.IstVorlaufMedium())
            {
                if (einbauteil1.IstMehrkesselVorlaufEingangsTstückSegment() && einbauteil2.IstMehrkesselVorlaufEingangsTstückSegment())
                {
                    return false;
                }
            }
            else
            {
                if (einbauteil1.IstMehrkesselRücklaufAusgangsTstückSegment() && einbauteil2.IstMehrkesselRücklaufAusgangsTstückSegment())
                {
                    return false;
                }
            }

            return true;
        }
    }
}
