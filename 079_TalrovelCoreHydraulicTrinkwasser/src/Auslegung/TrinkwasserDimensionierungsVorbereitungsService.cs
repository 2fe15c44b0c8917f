/*
 * Prepares a drinking-water segment model for pipe sizing and returns the sizing result, or throws
 * once an error message has been recorded. The public entry point opens a logging block and hands
 * off to one long helper. The helper first clears old results and articles. It then builds flow
 * paths and pressure zones, sets up flushing units, and runs the sizing and validation rules in a
 * fixed order. Each rule works on the segments and flow paths that earlier steps have filled. All
 * rules share the injected message collection, and the abort check reads it to decide whether
 * preparation may continue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Tresore;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Druckminderer;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.Ringleitungen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.ThermoBoxen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Ergebnisse.Verteilung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.SpülAnlagen;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    /// <summary>
    /// Holds one injected rule or service per step and keeps no per-run state of its own, so all
    /// data for one run flows through the model, the options and the result object.
    /// </summary>
    internal class TrinkwasserDimensionierungsVorbereitungsService
        : IDimensionierungsVorbereitungsService<TrinkwasserOptionen>
    {
        /// <summary>
        /// Shared collection into which the rules write their messages;
        /// AbortIfErrorMessageHasBeenRecorded scans it for entries of Error level or higher.
        /// </summary>
        private readonly IMessageCollection _messageCollection;
        /// <summary>
        /// Factory for the flow-rate rule, stored instead of an instance and invoked through the
        /// property below.
        /// </summary>
        private readonly Func<IVolumenstromBerechnungsRegel>
            _volumenstromBerechnungsRegelFactory;
        /// <summary>
        /// Invokes the factory on every read, so the caller gets whatever instance the factory
        /// hands out at that moment; the helper reads it exactly once per run.
        /// </summary>
        private IVolumenstromBerechnungsRegel VolumenstromBerechnungsRegel => _volumenstromBerechnungsRegelFactory();
        private readonly WasserhärteErmittlungsRegel
            _wasserhärteErmittlungsRegel;
        private readonly ApparateDimensionierungsRegel
            _apparateDimensionierungsRegel;
        private readonly DruckmindererDimensionierungsRegel
            _druckmindererDimensionierungsRegel;
        private readonly SicherheitstrennstationAuslegungsRegel
            _sicherheitstrennstationAuslegungsRegel;

        private readonly SicherheitstrennstationKategorie5AuslegungsRegel
            _sicherheitstrennstationKategorie5AuslegungsRegel;

        private readonly IMindestVersorgungsdruckErmittlungsRegel
            _mindestVersorgungsdruckErmittlungsRegel;

        private readonly VerfügbareDruckDifferenzErmittlungsRegel
            _verfügbareDruckDifferenzErmittlungsRegel;
        private readonly IDruckstufenErmittlungsService
            _druckstufenErmittlungsService;
        private readonly IVerfügbarerDruckÜberprüfungsRegel
            _verfügbarerDruckÜberprüfungsRegel;
        private readonly NennweitenBerechnungsOptionenValidierungsRegel
            _nennweitenBerechnungsOptionenValidierungsRegel;
        private readonly SpülAnlagenErmittlungsRegel
            _spülAnlagenErmittlungsRegel;
        /// <summary>
        /// Used only to publish progress events for the stages of flow-path preparation.
        /// </summary>
        private readonly ProgressManager _progressManager;
        private readonly DefaultUmgebungsTemperaturErmittlungsRegel
            _defaultUmgebungsTemperaturErmittlungsRegel;
        private readonly FettAbscheiderTwAuslegungsService
            _fettAbscheiderTwAuslegungsService;
        private readonly RingleitungsAuslegbarkeitÜberprüfungsRegel
            _ringleitungsAuslegbarkeitÜberprüfungsRegel;
        private readonly RingleitungsSubNetzeAuslegungsRegel
            _ringleitungsSubNetzeAuslegungsRegel;

        private readonly TrinkwasserTeilstreckenEigenschaftenErmittlungsRegel
            _trinkwasserTeilstreckenEigenschaftenErmittlungsRegel;

        private readonly FließwegZerlegungsRegel
            _fließwegZerlegungsRegel;

        private readonly RingleitungsFließwegeUpdateService
            _ringleitungsFließwegeUpdateService;

        private readonly DruckstufeUndZirkulationValidierungsRegel
            _druckstufeUndZirkulationValidierungsRegel;

        private readonly ThermoBoxVorAuslegungsService
            _thermoBoxVorAuslegungsService;

        private readonly SpülAnlagenValidierungsRegel
            _spülAnlagenValidierungsRegel;

        private readonly WasserwechselVerbraucherErmittlungsService
            _wasserwechselVerbraucherErmittlungsService;

        private readonly WohnungsÜbergabeStationValidierungsRegel
            _wohnungsÜbergabeStationValidierungsRegel;
        private readonly MaximalZulässigeEnthärtungValidierungsRegel
            _maximalZulässigeEnthärtungValidierungsRegel;
        /// <summary>
        /// Runs on the safe-type components of the result before the first abort check, so its
        /// messages can stop the run.
        /// </summary>
        private readonly TresorAuslegung _tresorAuslegung;

        /// <summary>
        /// Only stores the dependencies; it performs no null checks, so a missing dependency
        /// surfaces later as a null reference at the step that uses it.
        /// </summary>
        public TrinkwasserDimensionierungsVorbereitungsService(
            IMessageCollection messageCollection,
            ProgressManager progressManager,
            DefaultUmgebungsTemperaturErmittlungsRegel defaultUmgebungsTemperaturErmittlungsRegel,
            FettAbscheiderTwAuslegungsService fettAbscheiderTwAuslegungsService,
            RingleitungsAuslegbarkeitÜberprüfungsRegel ringleitungsAuslegbarkeitÜberprüfungsRegel,
            RingleitungsSubNetzeAuslegungsRegel ringleitungsSubNetzeAuslegungsRegel,
            TrinkwasserTeilstreckenEigenschaftenErmittlungsRegel trinkwasserTeilstreckenEigenschaftenErmittlungsRegel,
            FließwegZerlegungsRegel fließwegZerlegungsRegel,
            RingleitungsFließwegeUpdateService ringleitungsFließwegeUpdateService,
            Func<IVolumenstromBerechnungsRegel> volumenstromBerechnungsRegelFactory,
            WasserhärteErmittlungsRegel wasserhärteErmittlungsRegel,
            ApparateDimensionierungsRegel apparateDimensionierungsRegel,
            DruckmindererDimensionierungsRegel druckmindererDimensionierungsRegel,
            SicherheitstrennstationAuslegungsRegel sicherheitstrennstationAuslegungsRegel,
            SicherheitstrennstationKategorie5AuslegungsRegel
                sicherheitstrennstationKategorie5AuslegungsRegel,
            IMindestVersorgungsdruckErmittlungsRegel
                mindestVersorgungsdruckErmittlungsRegel,
            VerfügbareDruckDifferenzErmittlungsRegel
                verfügbareDruckDifferenzErmittlungsRegel,
            IDruckstufenErmittlungsService druckstufenErmittlungsService,
            IVerfügbarerDruckÜberprüfungsRegel verfügbarerDruckÜberprüfungsRegel,
            NennweitenBerechnungsOptionenValidierungsRegel nennweitenBerechnungsOptionenValidierungsRegel,
            SpülAnlagenErmittlungsRegel spülAnlagenErmittlungsRegel,
            DruckstufeUndZirkulationValidierungsRegel druckstufeUndZirkulationValidierungsRegel,
            ThermoBoxVorAuslegungsService thermoBoxVorAuslegungsService,
            SpülAnlagenValidierungsRegel spülAnlagenValidierungsRegel,
            WasserwechselVerbraucherErmittlungsService wasserwechselVerbraucherErmittlungsService,
            WohnungsÜbergabeStationValidierungsRegel wohnungsÜbergabeStationValidierungsRegel,
            MaximalZulässigeEnthärtungValidierungsRegel maximalZulässigeEnthärtungValidierungsRegel,
            TresorAuslegung tresorAuslegung)
        {
            _messageCollection = messageCollection;
            _progressManager = progressManager;
            _defaultUmgebungsTemperaturErmittlungsRegel =
                defaultUmgebungsTemperaturErmittlungsRegel;

            _fettAbscheiderTwAuslegungsService =
                fettAbscheiderTwAuslegungsService;
            _ringleitungsAuslegbarkeitÜberprüfungsRegel =
                ringleitungsAuslegbarkeitÜberprüfungsRegel;
            _ringleitungsSubNetzeAuslegungsRegel =
                ringleitungsSubNetzeAuslegungsRegel;

            _trinkwasserTeilstreckenEigenschaftenErmittlungsRegel =
                trinkwasserTeilstreckenEigenschaftenErmittlungsRegel;

            _fließwegZerlegungsRegel =
                fließwegZerlegungsRegel;

            _ringleitungsFließwegeUpdateService =
                ringleitungsFließwegeUpdateService;
            _volumenstromBerechnungsRegelFactory =
                volumenstromBerechnungsRegelFactory;
            _wasserhärteErmittlungsRegel = wasserhärteErmittlungsRegel;
            _apparateDimensionierungsRegel = apparateDimensionierungsRegel;
            _druckmindererDimensionierungsRegel =
                druckmindererDimensionierungsRegel;
            _sicherheitstrennstationAuslegungsRegel =
                sicherheitstrennstationAuslegungsRegel;
            _sicherheitstrennstationKategorie5AuslegungsRegel =
                sicherheitstrennstationKategorie5AuslegungsRegel;
            _mindestVersorgungsdruckErmittlungsRegel =
                mindestVersorgungsdruckErmittlungsRegel;
            _verfügbareDruckDifferenzErmittlungsRegel =
                verfügbareDruckDifferenzErmittlungsRegel;
            _druckstufenErmittlungsService = druckstufenErmittlungsService;
            _verfügbarerDruckÜberprüfungsRegel =
                verfügbarerDruckÜberprüfungsRegel;
            _nennweitenBerechnungsOptionenValidierungsRegel =
                nennweitenBerechnungsOptionenValidierungsRegel;
            _spülAnlagenErmittlungsRegel = spülAnlagenErmittlungsRegel;
            _druckstufeUndZirkulationValidierungsRegel =
                druckstufeUndZirkulationValidierungsRegel;
            _thermoBoxVorAuslegungsService = thermoBoxVorAuslegungsService;
            _spülAnlagenValidierungsRegel = spülAnlagenValidierungsRegel;
            _wasserwechselVerbraucherErmittlungsService =
                wasserwechselVerbraucherErmittlungsService;
            _wohnungsÜbergabeStationValidierungsRegel =
                wohnungsÜbergabeStationValidierungsRegel;
            _maximalZulässigeEnthärtungValidierungsRegel =
                maximalZulässigeEnthärtungValidierungsRegel;
            _tresorAuslegung = tresorAuslegung;
        }


        /// <summary>
        /// Entry point: the cast throws InvalidCastException for any model that is not a
        /// TrinkwasserTeilstreckenModell, and the using block closes the logging block named after
        /// the runtime type even when a rule throws.
        /// </summary>
        public IAuslegungsErgebnis ErzeugeAuslegungsErgebnis(
            TeilstreckenModell modell, TrinkwasserOptionen options,
            RohrOptions rohrOptions)
        {
            var teilstreckenModell = (TrinkwasserTeilstreckenModell)modell;
            using (_messageCollection.CreateLoggingBlock(GetType().Name))
            {
                return ErzeugeAuslegungsErgebnisHelper(options,
                    teilstreckenModell, rohrOptions);
            }
        }

        private IAuslegungsErgebnis ErzeugeAuslegungsErgebnisHelper(
            TrinkwasserOptionen options,
            TrinkwasserTeilstreckenModell teilstreckenModell,
            RohrOptions rohrOptions)
        {
            // Determines ambient temperatures for all segments from the segment-type options
            // before anything is reset.
            _defaultUmgebungsTemperaturErmittlungsRegel
                .ErmittleUmgebungsTemperatur(
                    teilstreckenModell.AlleTeilstrecken,
                    options.TeilstreckenTypSpezifischeOptionen);
            // The usage-type factor is the simultaneity factor passed later to ring-line and
            // flow-rate calculation.
            var gleichzeitigkeit = options.VolumenstromBerechnungsOptionen
                .NutzungsArtenFaktor;

            // A factor below 100 percent only adds a message and does not stop the run; for
            // example 80 percent yields a message whose text contains "80" formatted in the
            // current culture.
            if (gleichzeitigkeit < Verhältnis.FromProzent(100))
            {
                var message = MessageFactory.CreateMessage(
                             new TalrovelException(DitaTextFactory
                                 .TrinkwasserFaktorGleichzeitigkeitKleiner100(
                                     gleichzeitigkeit.InProzent.ToString(
                                         System.Globalization.CultureInfo
                                             .CurrentCulture))));
                _messageCollection.Add(message);
            }


            ApparateDimensionierungsOptionen
                dimensionierungsOptionenTrinkWasserInstallationsArten =
                    options.ApparateDimensionierungsOptionen;

            // Materialized once so the reset works on a fixed array even if the model's
            // enumeration is lazy.
            var alleTeilstrecken =
                teilstreckenModell.AlleTeilstrecken.ToArray();

            // Clears flow rates, pipes, pre-dimensioning flags and non-fixed articles first, so no
            // step below can read results left over from an earlier run.
            ResetTeilstrecken(alleTeilstrecken);

            // Builds the flow paths: it sets temperatures and circulation, validates ring lines,
            // sizes ring sub-networks, and wraps each split flow path in its drinking-water type.
            var fließwegeDruckstufen = ErzeugeDruckstufenFließwege(options,
                teilstreckenModell, rohrOptions);

            // Pressure zones are formed from those flow paths together with the model's ring lines
            // and the pipe options, then materialized because the array is iterated several times
            // below and handed to the result.
            var druckstufen = _druckstufenErmittlungsService
                .ErmittleDruckstufen(fließwegeDruckstufen,
                    teilstreckenModell.Ringleitungen, rohrOptions)
                .ToArray();
            // Zone ids must be written onto the segments before flushing units are built from the
            // zones.
            SetzeTeilstreckenDruckstufen(druckstufen,
                teilstreckenModell.AlleTeilstrecken.Cast<TrinkwasserTeilstrecke
                >());


            // Each zone gets its flushing units, and then its flow-path list is rebuilt from them.
            foreach (var druckstufe in druckstufen)
            {
                // Flushing units are derived from the zone's current flow paths, with the
                // standard-flow-rate option deciding how they are set up; the result is
                // materialized so SelectMany below reads a stable array.
                druckstufe.SpülAnlagen =
                    _spülAnlagenErmittlungsRegel.ErzeugeSpülAnlagen(
                        druckstufe.Fließwege,
                        options.TrinkwasserDimensionierungsOptionen
                            .NormVolumenströmeVerwenden).ToArray();

                // Selects the zone's flow paths that are of type ISammelSpülFließweg.
                var druckstufenFließwegeOhneSpülFließwege = druckstufe
                    .Fließwege.
                    OfType<ISammelSpülFließweg>();

                // Collects every flush path of every flushing unit in this zone into one sequence.
                var spülFließwegeAusSpülAnlagen = druckstufe
                    .SpülAnlagen.
                    SelectMany(
                        sa =>
                            sa.SpülFließwege);

                // Both sequences are enumerated lazily inside ErsetzeFließwege, after the flushing
                // units have already been stored on the zone.
                druckstufe.ErsetzeFließwege(
                    druckstufenFließwegeOhneSpülFließwege,
                    spülFließwegeAusSpülAnlagen);
            }

            // Checks the flushing units of all zones together, once every zone has been rebuilt.
            _spülAnlagenValidierungsRegel.ÜberprüfeDruckstufen(druckstufen);

            // The result bundles the zones and all segments; the schematic-drawing flag is copied
            // from the model.
            var auslegungsErgebnis =
                new TrinkwasserAuslegungsErgebnis(druckstufen,
                                          teilstreckenModell.AlleTeilstrecken)
                {
                    IsNetworkSourceSchematicDrawing =
                        teilstreckenModell
                            .IsNetworkSourceSchematicDrawing
                };

            _tresorAuslegung.Execute(auslegungsErgebnis.Bauteile.OfType<Tresor>());
            
            // First hard stop: any error recorded up to here, by validation, flushing units or
            // safe sizing, throws before ring lines and flow rates are computed.
            AbortIfErrorMessageHasBeenRecorded();

            // Ring lines are sized and the zones' flow paths are updated before flow rates are
            // calculated, so the calculation below sees the updated paths.
            _ringleitungsFließwegeUpdateService
                .DimensioniereRingleitungenUndAktualisiereFließwege(
                    rohrOptions, druckstufen,
                    options.VolumenstromBerechnungsOptionen
                        .NutzungsArtenFaktor, options);

            // Grease separators are sized on all result segments before flow rates are computed.
            _fettAbscheiderTwAuslegungsService.LegeFettAbscheiderTwAus(auslegungsErgebnis.Teilstrecken);

            // Takes the segments of all draw-off flow paths in all zones; Distinct removes
            // segments shared by several paths, so each segment is computed once.
            var teilstrecken = auslegungsErgebnis.Druckstufen.
                SelectMany(ds => ds.Fließwege.OfType<IPwcPwhEntnahmeFließweg>()).
                SelectMany(fw => fw.Teilstrecken).Distinct().ToArray();

            // Computes flow rates for those segments from usage types, usage units, default usage
            // type and simultaneity factor. The hydrant counts for types S and F give the number
            // of largest consumers to consider.
            VolumenstromBerechnungsRegel
                .BerechneVolumenstrom(
                    teilstrecken,
                    options.Nutzungsarten
                        .Cast<INutzungsart>()
                        .ToArray(),
                    options.Nutzungseinheiten
                        .Cast<INutzungseinheit>()
                        .ToArray(),
                    options.VolumenstromBerechnungsOptionen
                        .DefaultNutzungsartId,
                    options.VolumenstromBerechnungsOptionen
                        .NutzungsArtenFaktor,
                    true,
                    options.TrinkwasserDimensionierungsOptionen
                        .NormVolumenströmeVerwenden,
                    options.HydrantenOptionen.TypS.AnzahlGrößteVerbraucher,
                    options.HydrantenOptionen.TypF.AnzahlGrößteVerbraucher);

            // Thermo boxes are determined from draw-off data, so this step must follow the
            // flow-rate calculation.
            _thermoBoxVorAuslegungsService.ErmittleThermoBoxenAnhandEntnahme(
                auslegungsErgebnis.Teilstrecken);

            // Checks the Kv values of the apartment transfer stations among the result components.
            _wohnungsÜbergabeStationValidierungsRegel.ValidiereKvWert(
                auslegungsErgebnis.Bauteile);
            
            // Water hardness is determined along the model's overall flow paths from the
            // minimum-pressure options; the softening check that follows uses the same hardness
            // option.
            _wasserhärteErmittlungsRegel.ErmittleWasserhärten(teilstreckenModell.GesamtFließwege,
                                                     options.MindestdruckOptionen
                                                            .Wasserhärte);
            
            _maximalZulässigeEnthärtungValidierungsRegel.Validate(teilstreckenModell.GesamtFließwege,
                                    options.MindestdruckOptionen.Wasserhärte);
            
            // Appliance sizing comes after flow rates and water hardness and uses the
            // installation-type options captured at the start.
            _apparateDimensionierungsRegel.DimensioniereApparate(
                auslegungsErgebnis.Teilstrecken,
                dimensionierungsOptionenTrinkWasserInstallationsArten);

            // Pressure reducers are sized on the result segments after the appliances.
            _druckmindererDimensionierungsRegel.DimensioniereDruckminderer(
                auslegungsErgebnis.Teilstrecken);

            //Sicherheitstrenner bzw. Rückflussverhinderer auslegen
            _sicherheitstrennstationAuslegungsRegel.Dimensioniere(
                auslegungsErgebnis.Fließwege.OfType<
                    IPwcPwhEntnahmeFließweg>());

            //Sicherheitstrennstation Kategorie 5 auslegen
            _sicherheitstrennstationKategorie5AuslegungsRegel.Calculate(
                auslegungsErgebnis.Fließwege.OfType<
                    IPwcPwhEntnahmeFließweg>(),
                options.TrinkwasserDimensionierungsOptionen);

            // Mindestdruck für Startbauteile auslegen
            var fließwegeNachAuslegung = auslegungsErgebnis.Fließwege.OfType<
                IPwcPwhEntnahmeFließweg>().ToArray();

            // Minimum supply pressure for the start components is computed over the draw-off flow
            // paths taken after all component sizing. The array is shared with the next step, so
            // both see the same set.
            _mindestVersorgungsdruckErmittlungsRegel
                .BerechneMindestVersorgungsdruckFürAlleStartbauteile(
                    fließwegeNachAuslegung,
                    options.MindestdruckOptionen,
                    options
                        .TrinkwasserDimensionierungsOptionen);

            //Verfügbare Rohrreibungsdruckdifferenzen berechnen
            _verfügbareDruckDifferenzErmittlungsRegel
                .BestimmeVerfügbareRohrreibungsDruckDifferenz(
                    fließwegeNachAuslegung);

            // Sorting happens after all sizing and before the pressure check and nominal-width
            // check, which therefore see the sorted order.
            auslegungsErgebnis.SortiereFließwegeUndTeilstrecken();

            //Überprüfung ob Mindestdruck oder Verfügbare Rohrdruckdifferenz unterschritten wurde
            _verfügbarerDruckÜberprüfungsRegel.PrüfeVerfügbarenDruck(
                auslegungsErgebnis);

            // Validates the nominal-width calculation options against the finished result; it is
            // the last step before the result is returned.
            _nennweitenBerechnungsOptionenValidierungsRegel.
                PrüfeNennweitenBerechnungsOptionen(options.
                                                      NennweitenBerechnungsOptionen,
                                                  auslegungsErgebnis);

            // Errors recorded after the first abort check do not throw here; they remain in the
            // message collection for the caller.
            return auslegungsErgebnis;
        }

        /// <summary>
        /// Writes each zone's number as text onto its segments, for example zone number 3 gives the
        /// id "3".
        /// </summary>
        private void SetzeTeilstreckenDruckstufen(
            IEnumerable<IDruckstufe> druckstufen,
            IEnumerable<TrinkwasserTeilstrecke> alleTeilstrecken)
        {
            // Clearing first leaves every segment outside all zones with a null id instead of an
            // id from an earlier run.
            foreach (var ts in alleTeilstrecken)
            {
                ts.DruckstufenId = null;
            }

            // A segment listed in more than one zone ends with the id of the last such zone in
            // enumeration order.
            foreach (var druckstufe in druckstufen)
            {
                var druckstufenId = druckstufe.Nummer.ToString();

                foreach (var ts in
                         druckstufe.Teilstrecken)
                {
                    ts.DruckstufenId = druckstufenId;
                }
            }
        }


        /// <summary>
        /// Internal, not private, so it can also be called from outside this class within the
        /// assembly. It drops all sizing output of the given segments so a new run starts from
        /// empty results.
        /// </summary>
        internal void ResetTeilstrecken(
            Teilstrecke[] teilstrecken)
        {
            foreach (var ts in teilstrecken)
            {
                // Removes the stored flow-rate details from the segment's sizing case.
                ts.AuslegungsFall.ClearErgebnis<ITeilstreckenVolumenstromDetails>();

                // The drinking-water data object is changed in place: its flow rate and its count
                // of dependent water-change consumers become null, and both are filled again later
                // in the run.
                var trinkwasserErgebnis =
                    ts.AuslegungsFall.GetTrinkwasserDaten();
                trinkwasserErgebnis.Volumenstrom = null;
                trinkwasserErgebnis.AnzahlAnhängigeWasserwechselVerbraucher =
                    null;

                // Pipe, liner pipe and the pre-dimensioned flag are reset, so the sizing rules
                // choose pipes again.
                ts.Rohr = null;
                ts.InlinerRohr = null;
                ts.IstVorDimensioniert = false;
            }

            // bereits fest vorgegebene Produkte nicht löschen
            foreach (var bauteil in teilstrecken.SelectMany(ts => ts.Bauteile).Distinct().OfType<IBauteilMitZuDimensionierendemProdukt>())
            {
                // Distinct above clears a component shared by several segments only once;
                // components with a fixed product keep their article.
                if (!(bauteil is IBauteilMitFixemProdukt))
                    bauteil.ClearArtikel();
            }
        }

        /// <summary>
        /// Prepares segment properties and ring lines, then returns the split overall flow paths,
        /// each wrapped by medium. The order matters, because temperatures and circulation
        /// properties are set before the validations and ring-line sizing that follow.
        /// </summary>
        private IEnumerable<TrinkwasserFließweg> ErzeugeDruckstufenFließwege(
            TrinkwasserOptionen trinkwasserOptions,
            TrinkwasserTeilstreckenModell teilstreckenModell,
            RohrOptions rohrOptions)
        {
            _progressManager.PublishProgress(new ProgressEvent(Resources
                .TrinkwasserDimensionierungsVorbereitungsService_Teilstreckeneigenschaften_bestimmen));

            // Validates segment types first, before any properties are derived from them.
            _trinkwasserTeilstreckenEigenschaftenErmittlungsRegel
                .ValidiereTeilstreckenTypen(
                    teilstreckenModell.AlleTeilstrecken);

            // Counts dependent water-change consumers along the overall flow paths; the reset has
            // just cleared these counts.
            _wasserwechselVerbraucherErmittlungsService.
                BestimmeAnzahlAnhängigeWasserwechselVerbraucher(
                    teilstreckenModell.GesamtFließwege);

            // One segment chain per overall flow path, built once and reused for both temperature
            // and circulation setup.
            var teilstreckenKetten = teilstreckenModell.GesamtFließwege
                .Select(fw => new TeilstreckenKette(fw.Teilstrecken))
                .ToArray();
            _trinkwasserTeilstreckenEigenschaftenErmittlungsRegel
                .SetzeTeilstreckenTemperaturen(teilstreckenKetten,
                    trinkwasserOptions.TrinkwasserDimensionierungsOptionen
                );

            // Setzen der Zirkulationselemente
            _trinkwasserTeilstreckenEigenschaftenErmittlungsRegel
                .SetzeZirkulationsEigenschaften(teilstreckenKetten,
                    teilstreckenModell.Ringleitungen);

            _progressManager.PublishProgress(new ProgressEvent(Resources
                .TrinkwasserDimensionierungsVorbereitungsService_Zirkulierende_Leitungen_auf_Druckregulierer_prüfen));

            // Checks pressure zones against circulation on the whole model after the circulation
            // properties have been set.
            _druckstufeUndZirkulationValidierungsRegel.Execute(teilstreckenModell);

            _progressManager.PublishProgress(new ProgressEvent(Resources
                .TrinkwasserDimensionierungsVorbereitungsService_Ringleitungen_validieren));
            _ringleitungsAuslegbarkeitÜberprüfungsRegel
                .ÜberprüfeRingleitungen(
                    teilstreckenModell.Ringleitungen);
            // Tries to add a success message under the key "BauteilIstFalschHerumEingebaut".
            _messageCollection.TryAddSuccessMessage(DitaTextFactory
                .BauteilIstFalschHerumEingebaut_Success(), "BauteilIstFalschHerumEingebaut");

            // Sizes the ring-line sub-networks with the same usage types, units, default id and
            // simultaneity factor used later for flow rates; the logging flag comes from the
            // dimensioning options.
            _ringleitungsSubNetzeAuslegungsRegel
                .DimensioniereRingleitungsSubNetze(rohrOptions,
                    teilstreckenModell.AlleTeilstrecken,
                    teilstreckenModell.Ringleitungen,
                    trinkwasserOptions.Nutzungsarten
                        .Cast<INutzungsart>()
                        .ToArray(),
                    trinkwasserOptions.Nutzungseinheiten
                        .Cast<INutzungseinheit>()
                        .ToArray(),
                    trinkwasserOptions.VolumenstromBerechnungsOptionen
                        .DefaultNutzungsartId,
                    trinkwasserOptions.VolumenstromBerechnungsOptionen
                        .NutzungsArtenFaktor,
                    trinkwasserOptions.TrinkwasserDimensionierungsOptionen
                        .DimensionierungLoggen,trinkwasserOptions);

            // Splits the model's overall flow paths; the split paths, not the overall ones, become
            // the basis of the pressure zones.
            var fließwege = _fließwegZerlegungsRegel.ZerlegeFließwege(
                teilstreckenModell.GesamtFließwege);

            var normVolumenströmeVerwenden =
                trinkwasserOptions.TrinkwasserDimensionierungsOptionen
                                  .NormVolumenströmeVerwenden;

            // Materialized so the caller receives a fixed array and each wrapper is created only
            // once.
            return fließwege.Select(fw => CreateTrinkwasserFließweg(fw, normVolumenströmeVerwenden)).ToArray();
        }

        /// <summary>
        /// Picks the flow-path type from the medium: both circulation media become return paths,
        /// flushing becomes a collective flush path, and every other medium becomes a draw-off path
        /// that carries the standard-flow-rate flag.
        /// </summary>
        protected TrinkwasserFließweg CreateTrinkwasserFließweg(Fließweg fließweg, bool normVolumenströmeVerwenden)
        {
            if (fließweg.Medium == Medium.PWH_C ||
                fließweg.Medium == Medium.KaltwasserZirkulation)
            {
                return new TrinkwasserZirkulationsRücklaufFließweg(
                    fließweg);
            }

            if (fließweg.Medium == Medium.Spüllauf)
            {
                return new SammelSpülFließweg(fließweg);
            }

            return new PwcPwhEntnahmeFließweg(fließweg, normVolumenströmeVerwenden);
        }
        
        /// <summary>
        /// Throws on the first message with level Error or higher, found in the collection's
        /// enumeration order. This includes messages recorded before this run started, if the
        /// collection was not emptied.
        /// </summary>
        protected void AbortIfErrorMessageHasBeenRecorded()
        {
            var error = _messageCollection.FirstOrDefault(m => m.Level >= MessageLevel.Error);

            if (error != null)
            {
                // Rebuilds a text from the message text, and from the message id when the message
                // is a Message; for any other implementation the id is null.
                var ditaText = Talrovel.Common.Exceptions.DitaText.Create_Deprecated(error.Text, (error as Message)?.MessageId);
                throw new FatalServiceException(ditaText);
            }
        }
    }
}
