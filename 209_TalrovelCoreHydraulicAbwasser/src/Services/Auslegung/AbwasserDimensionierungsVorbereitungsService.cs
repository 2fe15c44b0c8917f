/*
 * Prepares a wastewater section model for dimensioning and produces its result object through the
 * single public method ErzeugeAuslegungsErgebnis. That method first resets per-section state, then
 * runs a fixed chain of validation rules and flow calculations against the model and options. All
 * findings go into the shared _messageCollection, and several error checks read that collection
 * back. The method returns an empty AbwasserAuslegungsErgebnis as soon as a blocking condition is
 * met, or a populated result once the grease separator steps have run. The order of calls matters
 * because each calculation reads values that the earlier steps wrote onto the sections and flow
 * paths.
 */
using Talrovel.Common.DomainTypes;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.BauteilLibrary;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Abscheideranlagen;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Druckentwässerung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.RegenwasserBerechnung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.SchmutzwasserAbflussberechnung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung;
using Talrovel.Core.Hydraulic.Abwasser.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using IMessage = Talrovel.Messages.Contracts.IMessage;


namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung
{
    /// <summary>
    /// Holds no state of its own besides the injected collaborators, so every call to
    /// ErzeugeAuslegungsErgebnis works only on the model it is given and on the shared message
    /// collection.
    /// </summary>
    internal class AbwasserDimensionierungsVorbereitungsService : IDimensionierungsVorbereitungsService<AbwasserOptionen>
    {
        /// <summary>
        /// Shared sink for findings from this class and from the collaborators that receive it,
        /// such as the Entspannungspunkt and Sammelanschlussleitung checks and the
        /// Regenrückhalteraum service.
        /// </summary>
        private readonly IMessageCollection _messageCollection;
        private readonly ProgressManager _progressManager;
        private readonly DefaultUmgebungsTemperaturErmittlungsRegel _defaultUmgebungsTemperaturErmittlungsRegel;
        private readonly SchmutzwasserAbflussBerechnungsService _schmutzwasserAbflussBerechnungsService;
        private readonly RegenwasserAbflussBerechnungsService _regenwasserAbflussBerechnungsService;
        private readonly IReadOnlyEntwässserungsflächenCollection _entwässserungsflächenRepository;
        private readonly HebeAnlagenGleichzeitigkeitNachNormSettingService _hebeAnlagenGleichzeitigkeitNachNormSettingService;
        private readonly AbwasserTeilstreckenZeichungsGefälleValidierungsRegel _abwasserTeilstreckenZeichungsGefälleValidierungsRegel;
        private readonly FettAbscheiderAuslegungsService _fettAbscheiderAuslegungsService;
        private readonly FettAbflussBerechnungsService _fettAbflussBerechnungsService;
        private readonly FettAbscheiderNsBerechungsService _fettAbscheiderNsBerechungsService;
        private readonly SchmutzWasserSammelAnschlussLeitungsValidierung _schmutzWasserSammelAnschlussLeitungsValidierung;
        private readonly MaximaleEntwässerungsflächeValidierungsRegel _maximaleEntwässerungsflächeValidierungsRegel;
        private readonly EntspannungspunktValidierungsRegel _entspannungspunktValidierungsRegel;
        private readonly DruckentwässerungsDachablaufProduktErmittlungsRegel _druckentwässerungsDachablaufProduktErmittlungsRegel;
        private readonly VerfügbarerDruckErmittlungsRegel _verfügbarerDruckErmittlungsRegel;

        /// <summary>
        /// Only stores the sixteen dependencies; no argument is checked for null here, so a missing
        /// one fails later at its first use.
        /// </summary>
        public AbwasserDimensionierungsVorbereitungsService(
            IMessageCollection messageCollection,
            ProgressManager progressManager,
            DefaultUmgebungsTemperaturErmittlungsRegel defaultUmgebungsTemperaturErmittlungsRegel,
            SchmutzwasserAbflussBerechnungsService schmutzwasserAbflussBerechnungsService,
            SchmutzWasserSammelAnschlussLeitungsValidierung schmutzWasserSammelAnschlussLeitungsValidierung,
            MaximaleEntwässerungsflächeValidierungsRegel maximaleEntwässerungsflächeValidierungsRegel,
            EntspannungspunktValidierungsRegel entspannungspunktValidierungsRegel,
            RegenwasserAbflussBerechnungsService regenwasserAbflussBerechnungsService,
            DruckentwässerungsDachablaufProduktErmittlungsRegel druckentwässerungsDachablaufProduktErmittlungsRegel,
            VerfügbarerDruckErmittlungsRegel verfügbarerDruckErmittlungsRegel,
            IReadOnlyEntwässserungsflächenCollection entwässserungsflächenRepository,
            HebeAnlagenGleichzeitigkeitNachNormSettingService hebeAnlagenGleichzeitigkeitNachNormSettingService,
            AbwasserTeilstreckenZeichungsGefälleValidierungsRegel abwasserTeilstreckenZeichungsGefälleValidierungsRegel,
            FettAbscheiderAuslegungsService fettAbscheiderAuslegungsService,
            FettAbflussBerechnungsService fettAbflussBerechnungsService,
            FettAbscheiderNsBerechungsService fettAbscheiderNsBerechungsService)
        {
            _messageCollection = messageCollection;
            _progressManager = progressManager;
            _defaultUmgebungsTemperaturErmittlungsRegel = defaultUmgebungsTemperaturErmittlungsRegel;
            _schmutzwasserAbflussBerechnungsService = schmutzwasserAbflussBerechnungsService;
            _regenwasserAbflussBerechnungsService = regenwasserAbflussBerechnungsService;
            _druckentwässerungsDachablaufProduktErmittlungsRegel = druckentwässerungsDachablaufProduktErmittlungsRegel;
            _verfügbarerDruckErmittlungsRegel = verfügbarerDruckErmittlungsRegel;
            _entwässserungsflächenRepository = entwässserungsflächenRepository;
            _hebeAnlagenGleichzeitigkeitNachNormSettingService = hebeAnlagenGleichzeitigkeitNachNormSettingService;
            _abwasserTeilstreckenZeichungsGefälleValidierungsRegel = abwasserTeilstreckenZeichungsGefälleValidierungsRegel;
            _fettAbscheiderAuslegungsService = fettAbscheiderAuslegungsService;
            _fettAbflussBerechnungsService = fettAbflussBerechnungsService;
            _fettAbscheiderNsBerechungsService = fettAbscheiderNsBerechungsService;
            _schmutzWasserSammelAnschlussLeitungsValidierung = schmutzWasserSammelAnschlussLeitungsValidierung;
            _maximaleEntwässerungsflächeValidierungsRegel = maximaleEntwässerungsflächeValidierungsRegel;
            _entspannungspunktValidierungsRegel = entspannungspunktValidierungsRegel;
        }

        /// <summary>
        /// Steps run in this order: validation, temperature and simultaneity settings, dirty-water,
        /// grease and rainwater flows, pressure drainage, then grease separator sizing; each later
        /// step relies on results written by the earlier ones.
        /// </summary>
        public IAuslegungsErgebnis ErzeugeAuslegungsErgebnis(
           TeilstreckenModell teilstreckenModell,
           AbwasserOptionen options,
           RohrOptions rohrOptions)
        {
            // Everything logged during this call is grouped under the runtime class name, and the
            // block closes on every return path, including the early empty results.
            using (_messageCollection.CreateLoggingBlock(this.GetType().Name))
            {
                // A plain cast, so a model that is not an AbwasserTeilstreckenModell throws
                // InvalidCastException before any work is done.
                var abwasserTeilstreckenModell = (AbwasserTeilstreckenModell)teilstreckenModell;

                _progressManager.PublishProgress(new ProgressEvent(Resources.AbwasserDimensionierungsVorbereitungsService_AbwasserDimensionierungsVorbereitungsService_Auslegung_vorbereiten));

                // Runs before any validation so that reducers, article choices and the pressure
                // flag left over from an earlier dimensioning run cannot leak into this one.
                ResetTeilstrecken(teilstreckenModell.AlleTeilstrecken);



                // The drawing-slope check runs only when the slope is taken from the drawing; any
                // returned message, whatever its level, is copied into the collection and stops
                // the run with an empty result.
                if (options.DimensioningOptions.AbwasserTeilstreckenOptionen.GefälleAusZeichnung)
                {
                    var messages = _abwasserTeilstreckenZeichungsGefälleValidierungsRegel.Validate(teilstreckenModell.FließwegTeilstrecken).ToList();
                    if (messages.Any())
                    {
                        foreach (var message in messages)
                        {
                            _messageCollection.Add(message);
                        }

                        return new AbwasserAuslegungsErgebnis();
                    }
                }

                // Sets ambient temperatures on all sections from the section-type options before
                // the flow calculations that follow.
                _defaultUmgebungsTemperaturErmittlungsRegel.ErmittleUmgebungsTemperatur(teilstreckenModell.AlleTeilstrecken, options.DimensioningOptions.TeilstreckenTypSpezifischeOptionen);

                _hebeAnlagenGleichzeitigkeitNachNormSettingService.Exceute(((AbwasserTeilstreckenModell)teilstreckenModell).AlleTeilstrecken, options.DimensioningOptions.HebeAnlagenGleichzeitigkeitNachNorm);

                // The usage factor only produces a message here; it is used again later as an
                // input to BerechneSchmutzwasserAbfluss.
                var faktorGleichzeitigkeit = options.DimensioningOptions.NutzungsArtenFaktor;

                // A factor below 100 percent adds a message but does not stop the run; for
                // example, 87.6 percent is formatted with "F0" as "88" in the message text.
                if (faktorGleichzeitigkeit < Verhältnis.FromProzent(100))
                {
                    var message = MessageFactory.CreateMessage(
                        new TalrovelException(DitaTextFactory.AbwasserFaktorGleichzeitigkeitKleiner100(faktorGleichzeitigkeit.InProzent.ToString("F0"))));
                    _messageCollection.Add(message);
                }

                // The check covers the total of all drainage areas in the repository; a null
                // return means there is nothing to report.
                var validateWichungenVonBerechnetenErgebnissenMitVorgaben = _maximaleEntwässerungsflächeValidierungsRegel
                        .PrüfeGesamtEntwässerungsfläche(_entwässserungsflächenRepository.Entwässerungsflächen);
                if (validateWichungenVonBerechnetenErgebnissenMitVorgaben != null)
                {
                    _messageCollection.Add(validateWichungenVonBerechnetenErgebnissenMitVorgaben);
                }

                _entspannungspunktValidierungsRegel.Execute(abwasserTeilstreckenModell, _messageCollection);

                // Continuous flow and largest consumer are computed per flow path first, because
                // the dirty-water flow over all sections is calculated right after with the
                // configured simultaneity settings and the usage factor.
                _schmutzwasserAbflussBerechnungsService.BerechneDauerAbflussUndGrößterVerbraucher(abwasserTeilstreckenModell.Fließwege);
                _schmutzwasserAbflussBerechnungsService.BerechneSchmutzwasserAbfluss(abwasserTeilstreckenModell.AlleTeilstrecken,
                    options.DimensioningOptions.DefaultGleichzeitigkeitsId,
                    options.DimensioningOptions.Gleichzeitigkeiten,
                    options.DimensioningOptions.NutzungsArtenFaktor,
                    true);
                // Grease flow is computed on the same flow paths after the dirty-water flows.
                _fettAbflussBerechnungsService.BerechneFettAbfluss(abwasserTeilstreckenModell.Fließwege);

                var regenwasserOptionen = options.DimensioningOptions.RegenwasserOptionen;
                // Both helpers are created fresh on every call, so they always see the drainage
                // areas the repository holds at this moment.
                var teilstreckenEntwässerungsflächenService = new TeilstreckenEntwässerungsflächenService(_entwässserungsflächenRepository.Entwässerungsflächen);
                var regenrückhalteraumBerechnungsService =
                    new RegenrückhalteraumBerechnungsService(
                        regenwasserOptionen,
                        teilstreckenEntwässerungsflächenService,
                        _messageCollection);

                // Retention space results are computed over the cross-media flow paths, and any
                // findings go into the shared collection.
                regenrückhalteraumBerechnungsService.UpdateRegenrückhalteraumErgebnisse(abwasserTeilstreckenModell.MedienÜbergreifendeFließwege);

                // This checks the whole collection, so an error added by any earlier step, or one
                // already in the collection, stops the run before the rainwater flow is
                // calculated.
                if (_messageCollection.Any(m => m.Level == MessageLevel.Error))
                {
                    return new AbwasserAuslegungsErgebnis();
                }

                // A false return ends the run with an empty result; no message is added at this
                // point.
                if (!_regenwasserAbflussBerechnungsService.BerechneRegenwasserAbfluss(
                    abwasserTeilstreckenModell.Fließwege,
                    options.DimensioningOptions.RegenwasserOptionen,
                    teilstreckenModell.AlleTeilstrecken.ToArray(),
                    _entwässserungsflächenRepository.Entwässerungsflächen))
                {
                    return new AbwasserAuslegungsErgebnis();
                }

                // This check needs the dirty-water and rainwater flows from the steps above, and
                // its errors are caught by the check that follows.
                _schmutzWasserSammelAnschlussLeitungsValidierung.Execute(abwasserTeilstreckenModell, _messageCollection);
               
                if (_messageCollection.Any(m => m.Level == MessageLevel.Error))
                {
                    return new AbwasserAuslegungsErgebnis();
                }

                // Roof drain products are chosen before the pressure drainage flow paths are
                // sorted.
                _druckentwässerungsDachablaufProduktErmittlungsRegel.DimensioniereDachabläufe(abwasserTeilstreckenModell.AlleTeilstrecken);
                SortiereDruckentwässerungsFließwegeNachVerfügbaremDruck(abwasserTeilstreckenModell);

                // Every open area starts with an empty FreiflächenErgebnis keyed by its
                // EindeutigeBezeichnung; two areas with the same key make ToDictionary throw
                // ArgumentException.
                var freiflächenErgebnisse = _entwässserungsflächenRepository.Freiflächen.ToDictionary(f => f.EindeutigeBezeichnung, f => new FreiflächenErgebnis());
                // The result takes the model's flow paths after the sort above, so the pressure
                // drainage order is already applied.
                IAbwasserAuslegungsErgebnis auslegungsErgebnis = new AbwasserAuslegungsErgebnis(abwasserTeilstreckenModell.Fließwege,
                                                    abwasserTeilstreckenModell.AlleTeilstrecken,
                                                    abwasserTeilstreckenModell.Abwassersysteme)
                {
                    IsNetworkSourceSchematicDrawing = teilstreckenModell.IsNetworkSourceSchematicDrawing,
                    FreiflächenErgebnisse = freiflächenErgebnisse,
                    MedienÜbergreifendeFließwege = abwasserTeilstreckenModell.MedienÜbergreifendeFließwege
                };

                // Nominal sizes are calculated before separators are selected, because
                // ErmittleFettAbscheider runs on the same sections of the result.
                _fettAbscheiderNsBerechungsService.BerechneNominalSizeNs(auslegungsErgebnis.Teilstrecken, auslegungsErgebnis.Fließwege);
                _fettAbscheiderAuslegungsService.ErmittleFettAbscheider(auslegungsErgebnis.Teilstrecken);

                return auslegungsErgebnis;
            }
        }

        /// <summary>
        /// Clears everything that a previous dimensioning run set on the sections: reducers,
        /// dimensioned articles and the pressure flag.
        /// </summary>
        private void ResetTeilstrecken(IEnumerable<Teilstrecke> teilstrecken)
        {
            // An array is reused as it is; any other sequence is materialised once, so the steps
            // below do not enumerate the source again.
            var teilstreckenArray = teilstrecken as Teilstrecke[] ?? teilstrecken.ToArray();

            TeilstreckenAdapterErmittlungsRegel.ClearTeilstreckenReduzierStücke(teilstreckenArray);

            // Distinct ensures that a component listed on several sections is handled only once.
            var produktentscheidungsBauteile = teilstreckenArray
                .SelectMany(ts => ts.Bauteile)
                .Distinct()
                .OfType<IBauteilMitZuDimensionierendemProdukt>();

            foreach (var pb in produktentscheidungsBauteile)
            {
                // Components that also implement IBauteilMitFixemProdukt keep their article, so
                // only products that are open to dimensioning are cleared.
                if (pb is not IBauteilMitFixemProdukt)
                {
                    pb.ClearArtikel();
                }
            }
            ResetIstDruckbehaftet(teilstreckenArray);
        }

        /// <summary>
        /// For each pressure drainage system, the available pressures are calculated first because
        /// the sort by pressure gradient depends on them.
        /// </summary>
        private void SortiereDruckentwässerungsFließwegeNachVerfügbaremDruck(AbwasserTeilstreckenModell teilstreckenModell)
        {
            var druckentwässerungsSysteme = teilstreckenModell.Abwassersysteme
                .Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Druckentwässerung);
            foreach (var druckentwässerungssystem in druckentwässerungsSysteme)
            {
                var druckentwässerungsFließwege = druckentwässerungssystem.Fließwege.OfType<DruckentwässerungsFließweg>().ToArray();
                _verfügbarerDruckErmittlungsRegel.ErmittleVerfügbareDrücke(druckentwässerungsFließwege);
                druckentwässerungssystem.SortiereFließwegeNachDruckGefälle();
            }

            // Flow paths of all systems are collected in system order and written back to the
            // model, so the model takes on the new order of the pressure drainage paths.
            var fließwege = teilstreckenModell.Abwassersysteme.SelectMany(s => s.Fließwege).ToArray();
            teilstreckenModell.UpdateFließwegeUndTeilstrecken(fließwege, teilstreckenModell.AlleTeilstrecken);
        }

        /// <summary>
        /// Called last in ResetTeilstrecken, after reducers and articles have been cleared.
        /// </summary>
        private void ResetIstDruckbehaftet(Teilstrecke[] teilstreckenArray)
        {
            // Auf false, damit bei der zweiten Auslegung (maximale Abgangsmenge) die Istdruckbehaftung immer korrekt 
            // neu berechnet wird, ggf auch von false auf true springt für TS die vorher noch nicht druckbehaftet waren
            foreach (var teilstrecke in teilstreckenArray)
            {
                teilstrecke.IstDruckbehaftet = false;
            }
        }
    }
}
