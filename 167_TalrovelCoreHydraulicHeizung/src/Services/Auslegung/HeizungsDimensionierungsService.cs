/*
 * Main dimensioning pass for a heating network: BerechneAuslegung casts the result to
 * IHeizungsAuslegungsErgebnis and, inside one logging block, runs Dimensioniere, throws if a fatal
 * message was recorded, then computes the hydraulic balancing and the insulation and finally sorts
 * the result. Dimensioniere is a fixed pipeline of input checks that may end it early, fluid
 * assignment per circulation plant, powers and mass flows, temperature checks, product choice,
 * available pressures, pipe dimensioning, mixers and injection valves, and system volume. Later
 * steps read values that earlier steps wrote onto the shared sections and components, so the order
 * of calls matters.
 */
using System.Linq;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Gleichzeitigkeiten;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Services.Validation.ZirkulationsAnlagenValidierung;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Properties;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    public class HeizungsDimensionierungsService : IDimensionierungsIterationsService<HeizungsBerechnungsOptionen>
    {
        private readonly IDämmungsBerechnungsService _dämmungsBerechnungsService;
        private readonly HeizungsHydraulischerAbgleichService _heizungsHydraulischerAbgleichService;
        private readonly HeizungsLeistungsUndMassenstromBerechnungsRegel _heizungsLeistungsUndMassenstromBerechnungsRegel;
        private readonly HeizungsApparateAuslegungsRegel _heizungsApparateAuslegungsRegel;
        private readonly BauteilMitVerteilerProduktAuslegungsRegel _bauteilMitVerteilerProduktAuslegungsRegel;
        private readonly HeizungsTerminierungsBauteileAuslegungsRegel _heizungsTerminierungsBauteileAuslegungsRegel;
        private readonly HeizungsTeilstreckenKettenDimensionierungsRegel _heizungsTeilstreckenKettenDimensionierungsRegel;
        /// <summary>
        /// Receives the messages of the rules and is read back after dimensioning to decide whether
        /// to abort.
        /// </summary>
        private readonly IMessageCollection _messageCollection;
        private readonly MischerAuslegungsRegel _mischerAuslegungsRegel;
        private readonly EinspritzventilAuslegungsRegel _einspritzventilAuslegungsRegel;
        private readonly VerfügbarerTeilstreckenDruckErmittlungsRegel _verfügbarerTeilstreckenDruckErmittlungsRegel;
        private readonly VerzweigungsBauteilAnschlussSituationErmittlungsRegel _verzweigungsBauteilAnschlussSituationErmittlungsRegel;
        private readonly VorlaufTemperaturenÜberprüfungsRegel _vorlaufTemperaturenÜberprüfungsRegel;
        private readonly TemperaturEingabenÜberprüfungsRegel _temperaturEingabenÜberprüfungsRegel;
        private readonly WärmeVerbraucherLeistungsÜberprüfungsRegel _wärmeVerbraucherLeistungsÜberprüfungsRegel;
        private readonly EinrohrVentilBypassWertÜberprüfungsRegel _einrohrVentilBypassWertÜberprüfungsRegel;
        private readonly FußbodenheizungsValidierungsRegel _fußbodenheizungsValidierungsRegel;
        private readonly TrinkwasserErwärmerVorbereitungsRegel _trinkwasserErwärmerVorbereitungsRegel;
        private readonly WohnungsÜbergabeStationValidierungsRegel _wohnungsÜbergabeStationValidierungsRegel;
        private readonly PufferspeicherDurchflossenVorbereitungsRegel _pufferspeicherDurchflossenVorbereitungsRegel;
        private readonly PufferspeicherDurchflossenBerechnungsService _pufferspeicherDurchflossenBerechnungsService;

        public HeizungsDimensionierungsService(
            VerfügbarerTeilstreckenDruckErmittlungsRegel verfügbarerTeilstreckenDruckErmittlungsRegel,
            VerzweigungsBauteilAnschlussSituationErmittlungsRegel verzweigungsBauteilAnschlussSituationErmittlungsRegel,
            HeizungsTeilstreckenKettenDimensionierungsRegel heizungsTeilstreckenKettenDimensionierungsRegel,
            HeizungsLeistungsUndMassenstromBerechnungsRegel heizungsLeistungsUndMassenstromBerechnungsRegel,
            BauteilMitVerteilerProduktAuslegungsRegel bauteilMitVerteilerProduktAuslegungsRegel,
            HeizungsTerminierungsBauteileAuslegungsRegel heizungsTerminierungsBauteileAuslegungsRegel,
            HeizungsApparateAuslegungsRegel heizungsApparateAuslegungsRegel,
            MischerAuslegungsRegel mischerAuslegungsRegel,
            EinspritzventilAuslegungsRegel einspritzventilAuslegungsRegel,
            HeizungsHydraulischerAbgleichService heizungsHydraulischerAbgleichService,
            VorlaufTemperaturenÜberprüfungsRegel vorlaufTemperaturenÜberprüfungsRegel,
            TemperaturEingabenÜberprüfungsRegel temperaturEingabenÜberprüfungsRegel,
            WärmeVerbraucherLeistungsÜberprüfungsRegel wärmeVerbraucherLeistungsÜberprüfungsRegel,
            EinrohrVentilBypassWertÜberprüfungsRegel einrohrVentilBypassWertÜberprüfungsRegel,
            FußbodenheizungsValidierungsRegel fußbodenheizungsValidierungsRegel,
            IDämmungsBerechnungsService dämmungsBerechnungsService,
            IMessageCollection messageCollection,
            TrinkwasserErwärmerVorbereitungsRegel trinkwasserErwärmerVorbereitungsRegel,
            WohnungsÜbergabeStationValidierungsRegel wohnungsÜbergabeStationValidierungsRegel,
            PufferspeicherDurchflossenVorbereitungsRegel pufferspeicherDurchflossenVorbereitungsRegel,
            PufferspeicherDurchflossenBerechnungsService pufferspeicherDurchflossenBerechnungsService)
        {
            _verfügbarerTeilstreckenDruckErmittlungsRegel = verfügbarerTeilstreckenDruckErmittlungsRegel;
            _verzweigungsBauteilAnschlussSituationErmittlungsRegel = verzweigungsBauteilAnschlussSituationErmittlungsRegel;
            _heizungsTeilstreckenKettenDimensionierungsRegel = heizungsTeilstreckenKettenDimensionierungsRegel;
            _heizungsLeistungsUndMassenstromBerechnungsRegel = heizungsLeistungsUndMassenstromBerechnungsRegel;
            _heizungsApparateAuslegungsRegel = heizungsApparateAuslegungsRegel;
            _bauteilMitVerteilerProduktAuslegungsRegel = bauteilMitVerteilerProduktAuslegungsRegel;
            _heizungsTerminierungsBauteileAuslegungsRegel = heizungsTerminierungsBauteileAuslegungsRegel;
            _mischerAuslegungsRegel = mischerAuslegungsRegel;
            _einspritzventilAuslegungsRegel = einspritzventilAuslegungsRegel;
            _heizungsHydraulischerAbgleichService = heizungsHydraulischerAbgleichService;
            _vorlaufTemperaturenÜberprüfungsRegel = vorlaufTemperaturenÜberprüfungsRegel;
            _temperaturEingabenÜberprüfungsRegel = temperaturEingabenÜberprüfungsRegel;
            _wärmeVerbraucherLeistungsÜberprüfungsRegel = wärmeVerbraucherLeistungsÜberprüfungsRegel;
            _einrohrVentilBypassWertÜberprüfungsRegel = einrohrVentilBypassWertÜberprüfungsRegel;
            _fußbodenheizungsValidierungsRegel = fußbodenheizungsValidierungsRegel;
            _dämmungsBerechnungsService = dämmungsBerechnungsService;
            _messageCollection = messageCollection;
            _trinkwasserErwärmerVorbereitungsRegel = trinkwasserErwärmerVorbereitungsRegel;
            _wohnungsÜbergabeStationValidierungsRegel = wohnungsÜbergabeStationValidierungsRegel;
            _pufferspeicherDurchflossenVorbereitungsRegel = pufferspeicherDurchflossenVorbereitungsRegel;
            _pufferspeicherDurchflossenBerechnungsService = pufferspeicherDurchflossenBerechnungsService;
        }

        /// <summary>
        /// Entry point of the iteration service; the heating result and the option groups are
        /// unpacked once and passed on to the steps.
        /// </summary>
        public void BerechneAuslegung(IAuslegungsErgebnis auslegungsErgebnis, HeizungsBerechnungsOptionen berechnungsOptions,
            RohrOptions rohrOptions)
        {
            // Direct cast: a result that is not a heating result throws InvalidCastException here,
            // before any rule runs.
            var heizungsErgebnis = (IHeizungsAuslegungsErgebnis)auslegungsErgebnis;
            var dimensioningOptions = berechnungsOptions.DimensioningOptions;
            var systemTemperaturOptions = berechnungsOptions.SystemTemperaturOptions;
            var trinkwasserErwärmungsOptions = berechnungsOptions.TrinkwasserErwärmungsOptionen;
            var abgleichOptions = berechnungsOptions.AbgleichOptions;
            // All steps run inside one logging block named after this class, and the fatal-message
            // check below looks at the messages of the current service.
            using (_messageCollection.CreateLoggingBlock(GetType().Name, false))
            {
                Dimensioniere(heizungsErgebnis, dimensioningOptions, systemTemperaturOptions,
                    trinkwasserErwärmungsOptions, abgleichOptions, rohrOptions);
                // The early returns inside Dimensioniere do not throw on their own; only a fatal
                // message recorded by this point stops the run with a FatalServiceException, which
                // skips balancing and insulation. Without such a message both still run even if
                // Dimensioniere returned early.
                AbortIfServiceCreatedAnyFatalErrorMessage();
                // muss nach Dimensionierung gemacht werden, um die Leistung der Heizflächen zu bekommen
                
                ErmittleHydraulischesAbgleichErgebnis(heizungsErgebnis, berechnungsOptions.AbgleichOptions,
                    rohrOptions.RohrfolgeErmittler);
                // Insulation and sorting come after balancing and work on the sections as they
                // stand at that point.
                SetzeDämmung(heizungsErgebnis, dimensioningOptions.TeilstreckenTypSpezifischeOptionen);
                heizungsErgebnis.SortiereErgebnis();
            }
        }

        private void AbortIfServiceCreatedAnyFatalErrorMessage()
        {
            // The last fatal message, converted to text, becomes the exception message; default
            // means none was recorded.
            var fatalMessage = _messageCollection.GetLastFatalErrorMessageOfCurrentService();
            if (fatalMessage != default)
            {
                throw new FatalServiceException(fatalMessage.ConvertToDitaText());
            }
        }

        /// <summary>
        /// Mutates the sections, components and mixing systems of heizungsErgebnis in place; a
        /// failed input check returns before any fluid, flow or product is set.
        /// </summary>
        private void Dimensioniere(IHeizungsAuslegungsErgebnis heizungsErgebnis,
            HeizungsDimensionierungsOptionen dimensioningOptions,
            HeizungsSystemTemperaturOptionen systemTemperaturOptions,
            TrinkwasserErwärmungsOptionen trinkwasserErwärmungsOptions,
            HeizungHydraulischerAbgleichOptionen abgleichOptions,
            RohrOptions rohrOptions)
        {
            // The two preparation rules run before any check, so the checks see prepared drinking
            // water heaters and regulating valves.
            _trinkwasserErwärmerVorbereitungsRegel.Execute(heizungsErgebnis, trinkwasserErwärmungsOptions);
            // Static rule, called on the class itself, unlike the injected rules.
            RegulierVentilVorbereitungsRegel.Execute(heizungsErgebnis, abgleichOptions);
            // The non-short-circuiting & evaluates both checks even when the first fails; with &&
            // the floor heating check would be skipped after a failed power check. A false result
            // from either ends dimensioning.
            if (!(_wärmeVerbraucherLeistungsÜberprüfungsRegel.PrüfeWärmeVerbraucherLeistungen(heizungsErgebnis) &
                _fußbodenheizungsValidierungsRegel.PrüfeFußbodenheizungen(heizungsErgebnis)))
                return;
            // The remaining checks use separate ifs, so the first failing one ends dimensioning
            // and the later checks do not run.
            if (!_wohnungsÜbergabeStationValidierungsRegel.PrüfeKvWertAllerWohnungsÜbergabeStationen(heizungsErgebnis))
                return;
            if (!_pufferspeicherDurchflossenVorbereitungsRegel.PrüfeEingaben(heizungsErgebnis))
                return;
            if (!_einrohrVentilBypassWertÜberprüfungsRegel.PrüfeBypassWerte(heizungsErgebnis))
                return;
            dimensioningOptions.GetFluide(out var vorlaufFluid, out var rücklaufFluid);
            foreach (var thermischeZirkulationsAnlagen in heizungsErgebnis.ThermischeZirkulationsAnlagen)
            {

                // A fluid fixed on the generator wins; otherwise a cooling generator
                // (IKälteErzeuger) gets the return fluid from the options and any other generator
                // the supply fluid. Example: a heat generator without fixed fluid writes
                // vorlaufFluid into the heating data of the design case of every section in its
                // plant.
                var fluid = thermischeZirkulationsAnlagen.ThermischerErzeuger.TryGetFestgelegtesFluid()
                    ?? (thermischeZirkulationsAnlagen.ThermischerErzeuger is IKälteErzeuger ? rücklaufFluid : vorlaufFluid);
                foreach (var fluidTeilstrecke in thermischeZirkulationsAnlagen.AlleTeilstrecken)
                {
                    fluidTeilstrecke.AuslegungsFall.GetHeizungsDaten().Fluid = fluid;
                }
            }

            // Distinct collapses a mixing system listed under several distribution systems into a
            // single entry, so it is passed to the flow calculation only once.
            var mischSysteme = heizungsErgebnis.ThermischeVerteilsysteme.SelectMany(h => h.MischSysteme).Distinct().ToArray();

            // The simultaneity rule is picked by the id from the drinking water heating options
            // and wrapped in a delegate that maps a set of powers to a factor.
            var gleichzeitigkeitsBerechnungsRegel = GleichzeitigkeitsBerechnungsRegelnRepository
                .GetGleichzeitigkeitsBerechnungsRegel(trinkwasserErwärmungsOptions.GleichzeitigkeitId);

            var gleichzeitigkeitOptionen = new GleichzeitigkeitOptionen(leistungen =>
                gleichzeitigkeitsBerechnungsRegel.BerechneGleichzeitigkeitsFaktor(leistungen));

            // Powers and mass flows are computed over all flow paths at once; the checks and
            // product choices below run only after this.
            _heizungsLeistungsUndMassenstromBerechnungsRegel.BerechneLeistungenUndMassenströme(
                heizungsErgebnis.Fließwege.ToArray(), mischSysteme,
                gleichzeitigkeitOptionen, systemTemperaturOptions, trinkwasserErwärmungsOptions, rohrOptions);
            // Only mixing systems of type HydraulischeWeicheMischSystem get internal mass flows,
            // computed after the flow calculation above.
            _heizungsLeistungsUndMassenstromBerechnungsRegel.BerechneInterneMassenströmeDerHydraulischeWeichen(mischSysteme.OfType<HydraulischeWeicheMischSystem>());

            // Neither of these checks is used to end dimensioning early, unlike the checks at the
            // start.
            _temperaturEingabenÜberprüfungsRegel.PrüfeTemperaturEingaben(heizungsErgebnis);
            _vorlaufTemperaturenÜberprüfungsRegel.PrüfeVorlaufTemperaturen(heizungsErgebnis, systemTemperaturOptions);

            // immer am Anfang vom verbaute Produkte ermitteln
            _heizungsTerminierungsBauteileAuslegungsRegel.ErmittleProdukte(heizungsErgebnis);

            // Sections are copied into an array once, so every rule below works on the same set;
            // connection situations are determined once per distinct design operating case among
            // these sections.
            var teilstrecken = heizungsErgebnis.Teilstrecken.ToArray();
            // Connection situations are set for the design case of supply and return sections before
            // any products are chosen, since product choice reads them.
            foreach (var betriebsFall in teilstrecken.Select(ts => ts.AuslegungsBetriebsFall).Distinct())
                _verzweigungsBauteilAnschlussSituationErmittlungsRegel.ErmittleAnschlussSituationen(teilstrecken, betriebsFall);

            // Apparatus products are chosen before products of components with distributors, and
            // both before the buffer storage calculation, which receives the sections and all
            // components.
            _heizungsApparateAuslegungsRegel.ErmittleProdukte(teilstrecken, dimensioningOptions);
            _bauteilMitVerteilerProduktAuslegungsRegel.ErmittleProdukte(teilstrecken, dimensioningOptions);
            _pufferspeicherDurchflossenBerechnungsService.Execute(teilstrecken, heizungsErgebnis.Bauteile);

            // abhängig von verbaute Produkte (insbes. kvs-Werte der Armaturen)
            var verfügbareTeilstreckenDrücke =
                _verfügbarerTeilstreckenDruckErmittlungsRegel.ErmittleVerfügbarenDruck(teilstrecken, dimensioningOptions);

            // Pipe chains are dimensioned against the available pressures just determined, so a
            // different product choice above changes the pressures the pipes are sized for.
            _heizungsTeilstreckenKettenDimensionierungsRegel.DimensioniereHeizungsTeilstrecken(heizungsErgebnis,
                verfügbareTeilstreckenDrücke, dimensioningOptions, rohrOptions);

            // Mixers and injection valves are laid out after the pipes, using the pipe sequence
            // resolver from the pipe options.
            _mischerAuslegungsRegel.LegeMischerAus(heizungsErgebnis, rohrOptions.RohrfolgeErmittler);
            _einspritzventilAuslegungsRegel.LegeEinspritzventileAus(heizungsErgebnis, rohrOptions.RohrfolgeErmittler);

            // Plant volume for every distribution system is the last step, after all pipes and
            // products are set.
            AnlagenVolumenBerechnungsRegel.BerechneAnlagenVolumenstromFürAlleThermischenVerteilsysteme(heizungsErgebnis
            .ThermischeVerteilsysteme);
        }

        private void ErmittleHydraulischesAbgleichErgebnis(IHeizungsAuslegungsErgebnis heizungsErgebnis,
            HeizungHydraulischerAbgleichOptionen abgleichOptions, IRohrfolgeErmittler rohrfolgeErmittler)
        {
            // Passes target, minimum and maximum valve authority for thermostat valves and for
            // branch valves, plus the two flags, unchanged from the options to the balancing
            // service.
            _heizungsHydraulischerAbgleichService.BerechneHydraulischesAbgleichErgebnis(heizungsErgebnis,
                abgleichOptions.ThermostatVentilautorität, abgleichOptions.ThermostatVentilautoritätMin, abgleichOptions.ThermostatVentilautoritätMax, 
                abgleichOptions.StrangarmarturenVentilautorität, abgleichOptions.StrangarmarturenVentilautoritätMin, abgleichOptions.StrangarmarturenVentilautoritätMax, abgleichOptions.SindRücklaufverschraubungenVoreinstellbar, abgleichOptions.SindUngünstigsteThVentile50HPa, rohrfolgeErmittler);
        }

        private void SetzeDämmung(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis,
            TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen)
        {
            // Insulation is computed for Teilstrecken with the section type specific options; it
            // runs after dimensioning and balancing.
            _dämmungsBerechnungsService.BerechneDämmung(heizungsAuslegungsErgebnis.Teilstrecken, teilstreckenTypSpezifischeOptionen);
        }
    }
}
