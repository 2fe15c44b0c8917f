/*
 * Runs one dimensioning pass over a wastewater design result. It first builds two candidate-pipe
 * tables keyed by segment: one for collecting lines and one for ventilation. It then clears the
 * previous sizing values on every segment and hands the shared tables and options to a fixed chain
 * of rules: vacuum, pressure drainage, flow and pressure calculation, lifting stations, gravity
 * sizes, roof drains, ventilation, size-dependent components, adapters and insulation. The whole
 * chain runs inside one logging block, and the pass stops before changing anything if the current
 * service has already logged a fatal error.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Ergebnisse;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Rohrfolgen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RegenwasserBerechnung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RohrFilter.Druckentwässerung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.VakuumEntwässerung;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung
{
    // ReSharper disable once ArrangeTypeModifiers
    // ReSharper disable once ClassNeverInstantiated.Global
    class AbwasserDimensionierungsService : IDimensionierungsIterationsService<AbwasserOptionen>
    {
        /// <summary>
        /// All collaborators arrive once through the constructor and are read-only afterwards. The
        /// class keeps no other state, so each call works only on the result and options it is
        /// given.
        /// </summary>
        private readonly AbwasserHebeAnlagenProduktErmittlungsRegel _abwasserHebeAnlagenProduktErmittlungsRegel;
        private readonly AbwasserNennweitenAbhängigeBauteileAuslegungsRegel _abwasserNennweitenAbhängigeBauteileAuslegungsRegel;
        private readonly FreispiegelNennweitenBestimmungsRegel _freispiegelNennweitenBestimmungsRegel;
        private readonly IAbwasserVerfügbareTeilstreckenRohreErmittlungsRegel _abwasserVerfügbareTeilstreckenRohreErmittlungsRegel;
        private readonly GemeinsameNennweiteInFallleitungsFilterRegel _gemeinsameNennweiteInFallleitungsFilterRegel;
        private readonly IDämmungsBerechnungsService _dämmungsBerechnungsService;
        private readonly LüftungsKettenErmittlungsService _lüftungsKettenErmittlungsService;
        private readonly LüftungsNennweitenBestimmungsRegel _lüftungsNennweitenBestimmungsRegel;
        /// <summary>
        /// Used twice: to open the logging block around a pass and to look up the last fatal error
        /// of the current service before any work starts.
        /// </summary>
        private readonly IMessageCollection _messageCollection;
        private readonly VerzweigungsBauteilAnschlussSituationErmittlungsRegel _verzweigungsBauteilAnschlussSituationErmittlungsRegel;
        private readonly FreispiegelDachablaufProduktErmittlungsRegel _freispiegelDachablaufProduktErmittlungsRegel;
        private readonly DruckentwässerungsDimensionierungsRegel _druckentwässerungsDimensionierungsRegel;
        private readonly TeilstreckenAdapterErmittlungsRegel _teilstreckenAdapterErmittlungsRegel;
        private readonly IstVolumenstromBerechnungsRegel _istVolumenstromBerechnungsRegel;
        private readonly AnlaufVolumenstromBerechnungsRegel _anlaufVolumenstromBerechnungsRegel;
        private readonly InnenDruckBerechnungsRegel _innenDruckBerechnungsRegel;
        private readonly VakuumTeilstreckenNennweitenBestimmungsRegel _vakuumTeilstreckenNennweitenBestimmungsRegel;
        private readonly VakuumPumpenProduktErmittlungsRegel _vakuumPumpenProduktErmittlungsRegel;
        private readonly ISuperTubeRohrfolgenErkennung _superTubeRohrfolgenErkennung;

        /// <summary>
        /// Stores each injected rule and service unchanged, with no null checks, so a missing
        /// dependency only surfaces when the pass reaches the step that uses it.
        /// </summary>
        public AbwasserDimensionierungsService(
            IDämmungsBerechnungsService dämmungsBerechnungsService,
            IAbwasserVerfügbareTeilstreckenRohreErmittlungsRegel abwasserVerfügbareTeilstreckenRohreErmittlungsRegel,
            GemeinsameNennweiteInFallleitungsFilterRegel gemeinsameNennweiteInFallleitungsFilterRegel,
            FreispiegelNennweitenBestimmungsRegel freispiegelNennweitenBestimmungsRegel,
            LüftungsNennweitenBestimmungsRegel lüftungsNennweitenBestimmungsRegel,
            IMessageCollection messageCollection,
            AbwasserNennweitenAbhängigeBauteileAuslegungsRegel abwasserNennweitenAbhängigeBauteileAuslegungsRegel,
            VerzweigungsBauteilAnschlussSituationErmittlungsRegel verzweigungsBauteilAnschlussSituationErmittlungsRegel,
            LüftungsKettenErmittlungsService lüftungsKettenErmittlungsService,
            AbwasserHebeAnlagenProduktErmittlungsRegel abwasserHebeAnlagenProduktErmittlungsRegel,
            FreispiegelDachablaufProduktErmittlungsRegel freispiegelDachablaufProduktErmittlungsRegel,
            DruckentwässerungsDimensionierungsRegel druckentwässerungsDimensionierungsRegel,
            TeilstreckenAdapterErmittlungsRegel teilstreckenAdapterErmittlungsRegel,
            IstVolumenstromBerechnungsRegel istVolumenstromBerechnungsRegel,
            AnlaufVolumenstromBerechnungsRegel anlaufVolumenstromBerechnungsRegel,
            InnenDruckBerechnungsRegel innenDruckBerechnungsRegel,
            VakuumTeilstreckenNennweitenBestimmungsRegel vakuumTeilstreckenNennweitenBestimmungsRegel,
            VakuumPumpenProduktErmittlungsRegel vakuumPumpenProduktErmittlungsRegel,
            ISuperTubeRohrfolgenErkennung superTubeRohrfolgenErkennung
        )
        {
            _dämmungsBerechnungsService = dämmungsBerechnungsService;
            _freispiegelNennweitenBestimmungsRegel = freispiegelNennweitenBestimmungsRegel;
            _lüftungsNennweitenBestimmungsRegel = lüftungsNennweitenBestimmungsRegel;
            _abwasserVerfügbareTeilstreckenRohreErmittlungsRegel = abwasserVerfügbareTeilstreckenRohreErmittlungsRegel;
            _gemeinsameNennweiteInFallleitungsFilterRegel = gemeinsameNennweiteInFallleitungsFilterRegel;
            _messageCollection = messageCollection;
            _abwasserNennweitenAbhängigeBauteileAuslegungsRegel = abwasserNennweitenAbhängigeBauteileAuslegungsRegel;
            _verzweigungsBauteilAnschlussSituationErmittlungsRegel =
                verzweigungsBauteilAnschlussSituationErmittlungsRegel;
            _lüftungsKettenErmittlungsService = lüftungsKettenErmittlungsService;
            _abwasserHebeAnlagenProduktErmittlungsRegel = abwasserHebeAnlagenProduktErmittlungsRegel;
            _freispiegelDachablaufProduktErmittlungsRegel = freispiegelDachablaufProduktErmittlungsRegel;
            _druckentwässerungsDimensionierungsRegel = druckentwässerungsDimensionierungsRegel;
            _teilstreckenAdapterErmittlungsRegel = teilstreckenAdapterErmittlungsRegel;
            _istVolumenstromBerechnungsRegel = istVolumenstromBerechnungsRegel;
            _anlaufVolumenstromBerechnungsRegel = anlaufVolumenstromBerechnungsRegel;
            _innenDruckBerechnungsRegel = innenDruckBerechnungsRegel;
            _vakuumTeilstreckenNennweitenBestimmungsRegel = vakuumTeilstreckenNennweitenBestimmungsRegel;
            _vakuumPumpenProduktErmittlungsRegel = vakuumPumpenProduktErmittlungsRegel;
            _superTubeRohrfolgenErkennung = superTubeRohrfolgenErkennung;
        }

        /// <summary>
        /// Steps run in a fixed order because later rules read values written by earlier ones. For
        /// example, pumps are chosen after the vacuum sizes, pressure after the actual flow, and
        /// insulation last, once every pipe is set.
        /// </summary>
        public void BerechneAuslegung(IAuslegungsErgebnis auslegungsErgebnis,
            AbwasserOptionen berechnungsOptions,
            RohrOptions rohrOptions)
        {
            // The hard cast throws InvalidCastException if the caller passes a result that is not
            // the wastewater form, before any logging block is opened.
            var abwasserAuslegungsErgebnis = (IAbwasserAuslegungsErgebnis)auslegungsErgebnis;

            // The block is named after the runtime type and is disposed at the end of the using,
            // even when a rule throws midway.
            using (_messageCollection.CreateLoggingBlock(GetType().Name))
            {
                // This runs before any segment is touched, so a fatal error already recorded for
                // this service aborts with FatalServiceException and leaves the result unchanged.
                AbortIfServiceCreatedAnyFatalErrorMessage();
                // Connection situations at branch components are computed with BetriebsFall.None
                // before any candidate pipes are gathered.
                _verzweigungsBauteilAnschlussSituationErmittlungsRegel.ErmittleAnschlussSituationen(
                    abwasserAuslegungsErgebnis.Teilstrecken, BetriebsFall.None);
                // Maps each collecting-line segment to its candidate pipes; this one dictionary
                // instance is passed to the vacuum, pressure, lifting-station and gravity rules
                // below.
                var sammelLeitungsTeilstreckenRohrDictionary = BestimmeVerfügbareAbwasserRohre(abwasserAuslegungsErgebnis,
                    berechnungsOptions.DimensioningOptions, rohrOptions);
                // The return value is not used, so whatever this rule does to the candidates
                // reaches the later rules only through the same dictionary instance. Only flow
                // paths that are neither pressure drainage nor gravity-drainage medium are handed
                // in.
                _gemeinsameNennweiteInFallleitungsFilterRegel.ReduziereAufGemeinsameRohre(sammelLeitungsTeilstreckenRohrDictionary,
                    abwasserAuslegungsErgebnis.Fließwege.Where(fw => fw is not IDruckentwässerungsFließweg
                        && !fw.Medium.IstFreispiegelentwässerungsMedium()));
                // Built after the reduction above and kept as a separate dictionary, so the
                // ventilation candidates are not affected by it.
                var lüftungsTeilstreckenRohrDictionary = BestimmeVerfügbareLüftungsRohre(abwasserAuslegungsErgebnis,
                    berechnungsOptions.DimensioningOptions, rohrOptions);

                // Clears the results of any earlier call: every segment loses its pipe, and
                // non-air segments also lose their flow, fill-height and velocity values and their
                // Prandtl-Colebrook flag. The rules below start from this blank state.
                foreach (var ts in auslegungsErgebnis.Teilstrecken)
                {
                    ts.Rohr = null;
                    // Air segments only have their pipe cleared; their wastewater data is left as
                    // it was.
                    if (ts.Medium == Medium.Luft) continue;
                    var abwasserTeilstreckenDaten = ts.AuslegungsFall.GetAbwasserDaten();
                    abwasserTeilstreckenDaten.IstDimensioniertNachPrandtlColebrook = false;
                    abwasserTeilstreckenDaten.ZulässigerAbwasserabflussQmax = null;
                    abwasserTeilstreckenDaten.EffektiveFüllHöhe = null;
                    abwasserTeilstreckenDaten.EffektiveStrömungsGeschwindigkeit = null;
                }
                // Vacuum sizes are set first, and the pump selection on the next line runs over
                // the flow paths only after that.
                _vakuumTeilstreckenNennweitenBestimmungsRegel.ErmittleNennweiten(abwasserAuslegungsErgebnis, sammelLeitungsTeilstreckenRohrDictionary);
                _vakuumPumpenProduktErmittlungsRegel.DimensioniereVakuumPumpen(abwasserAuslegungsErgebnis.Fließwege, rohrOptions.RohrfolgeErmittler);

                // Pressure-drainage lines are sized from the same collecting-line candidates,
                // before any flow rates are calculated.
                _druckentwässerungsDimensionierungsRegel.DimensioniereDruckentwässerungsLeitungen(abwasserAuslegungsErgebnis.Abwassersysteme, sammelLeitungsTeilstreckenRohrDictionary, berechnungsOptions.DimensioningOptions, rohrOptions);

                // Cleared on every call, so when the simulation option is off no start-up flow
                // from an earlier pass is left for the steps below.
                _anlaufVolumenstromBerechnungsRegel.Clear(abwasserAuslegungsErgebnis.Abwassersysteme);
                if (berechnungsOptions.DimensioningOptions.AnlaufBedingungDurchSimulation)
                {
                    _anlaufVolumenstromBerechnungsRegel.Execute(abwasserAuslegungsErgebnis.Abwassersysteme);
                }
                // Actual flow rates are computed before internal pressure, which runs next over
                // the same systems.
                _istVolumenstromBerechnungsRegel.Execute(abwasserAuslegungsErgebnis.Abwassersysteme);
                _innenDruckBerechnungsRegel.Execute(abwasserAuslegungsErgebnis.Abwassersysteme);

                // Lifting stations are the only step that receives both candidate tables,
                // collecting and ventilation, together with the pipe-sequence resolver.
                _abwasserHebeAnlagenProduktErmittlungsRegel.DimensioniereAbwasserHebeAnlagen(
                    abwasserAuslegungsErgebnis.Fließwege,
                    sammelLeitungsTeilstreckenRohrDictionary,
                    lüftungsTeilstreckenRohrDictionary,
                    rohrOptions.RohrfolgeErmittler
                );
                // Gravity sizes come after the flow and pressure steps and use the pipe-series
                // detection injected into this class.
                _freispiegelNennweitenBestimmungsRegel.BestimmeFreispiegelNennweiten(
                    abwasserAuslegungsErgebnis,
                    sammelLeitungsTeilstreckenRohrDictionary,
                    berechnungsOptions.DimensioningOptions, rohrOptions,
                    _superTubeRohrfolgenErkennung);
                // Unlike most steps, this one walks AlleTeilstrecken rather than Teilstrecken.
                _freispiegelDachablaufProduktErmittlungsRegel.DimensioniereDachabläufe(
                    abwasserAuslegungsErgebnis.AlleTeilstrecken
                );
                // Ventilation flow paths are sized only from the separate ventilation table built
                // at the start.
                _lüftungsNennweitenBestimmungsRegel.DimensioniereLüftungsFließwege(abwasserAuslegungsErgebnis.Fließwege,
                    lüftungsTeilstreckenRohrDictionary);
                // ToArray evaluates the filter once, so the component rule gets a fixed list with
                // pressure-drainage flow paths excluded.
                var abwassersammelFließwege = abwasserAuslegungsErgebnis.Fließwege.Where(fw =>
                    fw is not IDruckentwässerungsFließweg).ToArray();
                _abwasserNennweitenAbhängigeBauteileAuslegungsRegel.DimensioniereBauteile(
                    abwassersammelFließwege,
                    rohrOptions);
                // Adapters are set after all sizes are known, because reducers depend on the pipes
                // now assigned.
                ErmittleTeilstreckenAdapter(abwasserAuslegungsErgebnis.Abwassersysteme, rohrOptions.RohrfolgeErmittler);

                // Insulation runs last over Teilstrecken, once every pipe in this pass has been
                // chosen.
                SetzeDämmung(abwasserAuslegungsErgebnis, berechnungsOptions.DimensioningOptions.TeilstreckenTypSpezifischeOptionen);
            }
        }

        /// <summary>
        /// For each system, splits the flow paths that carry a collecting medium into chains per
        /// lifting station, asks the availability rule for candidates per chain, and merges all
        /// systems into one dictionary. A segment returned twice, within or across systems, makes
        /// Dictionary.Add throw ArgumentException.
        /// </summary>
        private IDictionary<Teilstrecke, IRohr[]> BestimmeVerfügbareAbwasserRohre(IAbwasserAuslegungsErgebnis auslegungsErgebnis,
            AbwasserDimensioningOptions abwasserDimensioningOptions,
            RohrOptions rohrOptions)
        {
            var teilstreckenRohrDictionary = new Dictionary<Teilstrecke, IRohr[]>();
            foreach (var system in auslegungsErgebnis.Abwassersysteme)
            {
                var teilstreckenKetten = TeilstreckenKettenProHebeAnlageSplitter.ErzeugeAbwasserTeilstreckenKettenProHebeAnlage(
                    system.Fließwege.Where(m => m.Medium.IstAbwasserSammelMedium())).ToArray();
                foreach (var verfügbareRohre in _abwasserVerfügbareTeilstreckenRohreErmittlungsRegel.ErmittleVerfügbareRohre(
                             teilstreckenKetten,
                             abwasserDimensioningOptions,
                             rohrOptions,
                             null,
                             new AbwasserRohrFilterArgs(
                                 system.Fließwege,
                                 abwasserDimensioningOptions.AbwasserTeilstreckenOptionen,
                                 abwasserDimensioningOptions.AnlaufBedingungAlsRohrFilter,
                                 abwasserDimensioningOptions.AnlaufBedingungDurchSimulation,
                                 abwasserDimensioningOptions.RohrverjüngungInEinzelanschluss)))
                {
                    // Unlike the ventilation variant, duplicate keys are not skipped here.
                    teilstreckenRohrDictionary.Add(verfügbareRohre.Key, verfügbareRohre.Value);
                }
            }
            return teilstreckenRohrDictionary;
        }

        /// <summary>
        /// Works like the collecting-line variant, but the chains come from the ventilation chain
        /// service over flow paths whose medium is air. The filter arguments are built from the
        /// same wastewater options.
        /// </summary>
        private IDictionary<Teilstrecke, IRohr[]> BestimmeVerfügbareLüftungsRohre(IAbwasserAuslegungsErgebnis auslegungsErgebnis,
            AbwasserDimensioningOptions abwasserDimensioningOptions,
            RohrOptions rohrOptions)
        {
            var teilstreckenRohrDictionary = new Dictionary<Teilstrecke, IRohr[]>();
            foreach (var system in auslegungsErgebnis.Abwassersysteme)
            {
                var teilstreckenKetten = _lüftungsKettenErmittlungsService.ErmittleLüftungsKetten(
                    system.Fließwege.Where(m => m.Medium == Medium.Luft)).ToArray();
                foreach (var verfügbareRohre in _abwasserVerfügbareTeilstreckenRohreErmittlungsRegel.ErmittleVerfügbareRohre(
                             teilstreckenKetten,
                             abwasserDimensioningOptions,
                             rohrOptions,
                             null,
                             new AbwasserRohrFilterArgs(
                                 system.Fließwege,
                                 abwasserDimensioningOptions.AbwasserTeilstreckenOptionen,
                                 abwasserDimensioningOptions.AnlaufBedingungAlsRohrFilter,
                                 abwasserDimensioningOptions.AnlaufBedingungDurchSimulation,
                                 abwasserDimensioningOptions.RohrverjüngungInEinzelanschluss)))
                {
                    // If a segment shows up again, for example in a second system, the first
                    // candidate list is kept and later ones are dropped instead of throwing.
                    if(!teilstreckenRohrDictionary.ContainsKey(verfügbareRohre.Key)) teilstreckenRohrDictionary.Add(verfügbareRohre.Key, verfügbareRohre.Value);
                }
            }
            return teilstreckenRohrDictionary;
        }

        /// <summary>
        /// Only looks at the last fatal error of the current service. Its text is converted and
        /// carried in the exception, so the caller sees the original message.
        /// </summary>
        private void AbortIfServiceCreatedAnyFatalErrorMessage()
        {
            var lastFatalErrorMessage = _messageCollection.GetLastFatalErrorMessageOfCurrentService();
            if (lastFatalErrorMessage != null)
            {
                throw new FatalServiceException(lastFatalErrorMessage.ConvertToDitaText());
            }
        }

        /// <summary>
        /// Only pressure-drainage systems are checked. SingleOrDefault returns null when the shared
        /// end segment has no outgoing segment and throws InvalidOperationException when it has two
        /// or more. Reducers are therefore set only when exactly one segment leaves it: zero
        /// outgoing means the system is skipped, and one means reducers are set for that end
        /// segment alone.
        /// </summary>
        private void ErmittleTeilstreckenAdapter(IEnumerable<IAbwassersystem> abwassersysteme,
            IRohrfolgeErmittler rohrfolgeErmittler)
        {
            foreach (var system in abwassersysteme.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Druckentwässerung))
            {
                if (system.GemeinsameEndTeilstrecke.AuslegungsFall.AbgehendeTeilstrecken.SingleOrDefault() != null)
                {
                    _teilstreckenAdapterErmittlungsRegel.SetzeTeilstreckenReduzierStücke(rohrfolgeErmittler, new[] { system.GemeinsameEndTeilstrecke });
                }
            }
        }
        /// <summary>
        /// Passes the segment-type-specific options straight to the insulation service for the
        /// Teilstrecken list.
        /// </summary>
        private void SetzeDämmung(IAbwasserAuslegungsErgebnis abwasserAuslegungsErgebnis, TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
        {
            _dämmungsBerechnungsService.BerechneDämmung(abwasserAuslegungsErgebnis.Teilstrecken, teilstreckenTypSpezifischeOptionen);
        }
    }
}
