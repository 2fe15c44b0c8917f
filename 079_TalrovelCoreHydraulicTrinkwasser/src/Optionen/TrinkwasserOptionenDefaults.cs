/*
 * Builds one shared set of default options for drinking-water pipe network design and exposes each
 * part as a read-only static property. The static constructor creates the parts in dependency
 * order and then composes them into `Defaults` through `CreateDefaultOptionen`. Callers can also
 * call `CreateDefaultOptionen` with their own parts; any part they leave null falls back to the
 * matching static default. Per-medium section-type speed limits come from
 * `InitTeilstreckenTypOptionenVonMedium`, which keeps only the section types valid for a medium
 * and gives each one a maximum speed.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model.Extensions;
using Talrovel.Core.Hydraulic.Services.Optionen;
using Talrovel.Core.Hydraulic.Services.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Nutzungsarten;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen
{
    /// <summary>
    ///     Stellt die <see cref="TrinkwasserOptionen"/>-Standardeinstellungen bereit.
    /// </summary>
    public static class TrinkwasserOptionenDefaults
    {
        /// <summary>
        /// Id of the first simulation strategy in `SimulationOptions`. Code that matches strategies
        /// by id must use exactly this text.
        /// </summary>
        private const string SpültechnikStrategyId = "SpültechnikStrategy";
        /// <summary>
        /// Id of the second simulation strategy. The spaces are part of the id, so the text must
        /// match exactly.
        /// </summary>
        private const string InbetriebnahmeEn8064StrategyId = "Inbetriebnahme EN806 4";
        
        /// <summary>
        /// Complete default option set, assigned last in the static constructor. Every caller
        /// shares this one instance.
        /// </summary>
        public static TrinkwasserOptionen Defaults { get; }

        /// <summary>
        ///     Gibt die <see cref="ApparateDimensionierungsOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static ApparateDimensionierungsOptionen
            ApparateDimensionierungsOptionen { get; }

        /// <summary>
        ///     Gibt die <see cref="BauteilEigenschaftenOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static BauteilEigenschaftenOptionen
            BauteilEigenschaftenOptionen { get; }

        /// <summary>
        ///     Gibt die <see cref="FließwegLängeMitRWertOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static FließwegLängeMitRWertOptionen[]
            ImFließwegLängenMitRWert { get; }

        /// <summary>
        ///     Gibt die <see cref="TrinkwasserMaterialOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static TrinkwasserMaterialOptionen
            TrinkwasserMaterialOptionen {
            get;
        }

        /// <summary>
        ///     Gibt die <see cref="MediumOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static MediumOptionen[] MediumOptionen { get; }

        /// <summary>
        ///     Gibt die <see cref="MindestdruckOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static MindestdruckOptionen
            MindestdruckOptionen { get; }

        /// <summary>
        ///     Gibt die <see cref="NennweitenBerechnungsOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static NennweitenBerechnungsOptionen
            NennweitenBerechnungsOptionen { get; }

        /// <summary>
        ///     Gibt die <see cref="StagnationBeiTerminierungsbauteilenValidierungsOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static StagnationBeiTerminierungsbauteilenValidierungsOptionen
            StagnationBeiTerminierungsbauteilenValidierungsOptionen { get; }

        /// <summary>
        ///     Gibt die <see cref="TeilstreckenTypSpezifischeOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static TeilstreckenTypSpezifischeOptionen
            TeilstreckenTypSpezifischeOptionen { get; }

        /// <summary>
        ///     Gibt die <see cref="TrinkwasserDimensionierungsOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static TrinkwasserDimensionierungsOptionen
            TrinkwasserDimensionierungsOptionen { get; }

        /// <summary>
        ///     Gibt die <see cref="TrinkwasserValidierungsOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static TrinkwasserValidierungsOptionen
            TrinkwasserValidierungsOptionen { get; }

        /// <summary>
        ///     Gibt die <see cref="VolumenstromBerechnungsOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static VolumenstromBerechnungsOptionen
            VolumenstromBerechnungsOptionen { get; }

        /// <summary>
        ///     Gibt die <see cref="ZirkulationsDimensionierungsOptionen"/>-Standardeinstellungen für
        ///     Kaltwasser zurück.
        /// </summary>
        public static ZirkulationsDimensionierungsOptionen PwcImZirkulationsDimensionierungsOptionen { get; }
        
        /// <summary>
        ///     Gibt die <see cref="ZirkulationsDimensionierungsOptionen"/>-Standardeinstellungen für
        ///     Warmwasser zurück.
        /// </summary>
        public static ZirkulationsDimensionierungsOptionen PwhImZirkulationsDimensionierungsOptionen { get; }
        
        /// <summary>
        ///     Gibt die <see cref="SimulationOptions"/>-Standardeinstellungen zurück.
        /// </summary>
        public static SimulationOptions SimulationOptions { get; }

        /// <summary>
        ///     Gibt die <see cref="ProbenahmeValidierungsOptionen"/>-Standardeinstellungen zurück.
        /// </summary>
        public static ProbenahmeValidierungsOptionen ProbenahmeValidierungsOptionen { get; }

        /// <summary>
        /// Order matters here: `TrinkwasserDimensionierungsOptionen` reads the circulation,
        /// nominal-width, flow-path and medium defaults, and `CreateDefaultOptionen` reads almost
        /// every property. If a property were assigned after its reader, a null would be passed on
        /// silently.
        /// </summary>
        static TrinkwasserOptionenDefaults()
        {
            // The hot-water and cold-water circulation defaults differ in only two values: 60 °C
            // with 0.3 m/s here, and 15 °C with 0.7 m/s below. All other arguments are identical.
            PwhImZirkulationsDimensionierungsOptionen = new ZirkulationsDimensionierungsOptionen(
                Temperatur.FromGradC(60),
                Verhältnis.Eins,
                false,
                true,
                TemperaturDifferenz.FromKelvin(5),
                StrömungsGeschwindigkeit.FromMeterProSec(0.3),
                RWert.FromHPaProM(2),
                DruckVerlust.FromHPa(100));

            PwcImZirkulationsDimensionierungsOptionen = new ZirkulationsDimensionierungsOptionen(
                Temperatur.FromGradC(15),
                Verhältnis.Eins,
                false,
                true,
                TemperaturDifferenz.FromKelvin(5),
                StrömungsGeschwindigkeit.FromMeterProSec(0.7),
                RWert.FromHPaProM(2),
                DruckVerlust.FromHPa(100));

            NennweitenBerechnungsOptionen = new NennweitenBerechnungsOptionen(
                false,
                false);

            // Material defaults: a true flag and a length of 20 cm.
            TrinkwasserMaterialOptionen = new TrinkwasserMaterialOptionen(
                true,
                Länge.FromCm(20));

            // Three entries, each with an R value and two lengths. The lengths chain from entry to
            // entry: 80 m is the first length of entry one and the second length of entry two, and
            // 30 m links entries two and three. Together they run from 0 m upward, and only entry
            // one has null as its last length. The R value rises from 10 to 20 hPa/m as the
            // lengths fall.
            ImFließwegLängenMitRWert = new[]
            {
                new FließwegLängeMitRWertOptionen(
                    RWert.FromHPaProM(10),
                    Länge.FromMeter(80),
                    null),
                new FließwegLängeMitRWertOptionen(
                    RWert.FromHPaProM(15),
                    Länge.FromMeter(30),
                    Länge.FromMeter(80)),
                new FließwegLängeMitRWertOptionen(
                    RWert.FromHPaProM(20),
                    Länge.FromMeter(0),
                    Länge.FromMeter(30))
            };

            MediumOptionen = CreateMediumOptionen();

            // Positional arguments, so their meaning follows the constructor's parameter order.
            // `ImFließwegLängenMitRWert` is passed as the same array instance the property
            // exposes. `MediumOptionen.ToArray()` passes a new array instead, though the elements
            // inside it are the same objects.
            TrinkwasserDimensionierungsOptionen = new TrinkwasserDimensionierungsOptionen(
                false,
                false,
                Verhältnis.FromProzent(150),
                true,
                true,
                true,
                false,
                ImFließwegLängenMitRWert,
                false,
                true,
                true,
                MediumOptionen.ToArray(),
                true,
                5,
                1,
                NennweitenBerechnungsOptionen,
                PwhImZirkulationsDimensionierungsOptionen,
                PwcImZirkulationsDimensionierungsOptionen,
                true);

            // Minimum pressure defaults: 5000 hPa, a false flag, 0 hPa, 500 hPa and a null final
            // argument.
            MindestdruckOptionen = new MindestdruckOptionen(
                Druck.FromHPa(5000),
                false,
                Druck.FromHPa(0),
                Druck.FromHPa(500),
                null);

            // Stagnation check defaults: the count 10, a 5 h span, a 30 s span, 25 °C and the `VolumenstromBeiFließdruck`
            // calculation type.
            StagnationBeiTerminierungsbauteilenValidierungsOptionen =
                new StagnationBeiTerminierungsbauteilenValidierungsOptionen(
                    10,
                    TimeSpan.FromHours(5),
                    TimeSpan.FromSeconds(30),
                    Temperatur.FromGradC(25),
                    AusstoßzeitBerechnungsArt.VolumenstromBeiFließdruck);

            // Validation defaults: two flags, both true.
            TrinkwasserValidierungsOptionen = new TrinkwasserValidierungsOptionen(
                true,
                true);

            // Built from the type's static `DefaultProbenahmeValidierung`. `CreateDefaultOptionen`
            // does not reuse this property: it falls back to `CreateDefault()`, which makes a new
            // object on every call.
            ProbenahmeValidierungsOptionen = new ProbenahmeValidierungsOptionen(
                ProbenahmeValidierungsOptionen.DefaultProbenahmeValidierung);

            // Takes the per-apparatus-type pressure-loss and speed limits from the static defaults
            // on their own options types.
            ApparateDimensionierungsOptionen = new ApparateDimensionierungsOptionen(
                ApparateDruckverlustOptionen.DefaultApparateTypMaxDruckVerluste,
                ApparateGeschwindigkeitOptionen.DefaultApparateTypMaxGeschwindigkeiten);

            // Component property defaults: two "Neutral" strings and a true flag.
            BauteilEigenschaftenOptionen = new BauteilEigenschaftenOptionen(
                "Neutral",
                "Neutral",
                true);

            // This literal must equal `StandardNutzungsart.Wohngebäude.ToString()`, the name given
            // to that entry in `CreateDefaultNutzungsarten`. Renaming the enum member would make
            // the two names differ.
            VolumenstromBerechnungsOptionen = new VolumenstromBerechnungsOptionen(
                "Wohngebäude", //um baulastfall entwurfsverfahren in eine der beiden Kategorien zu zwingen
                Verhältnis.Eins);

            // Three flags, then two strategies whose two boolean flags are mirror images:
            // false/true for the first and true/false for the second.
            SimulationOptions = new SimulationOptions(
                true,
                false,
                true,
                new[]
                {
                    new SimulationStrategy(
                        SpültechnikStrategyId,
                        false,
                        true),
                    new SimulationStrategy(
                        InbetriebnahmeEn8064StrategyId,
                        true,
                        false),
                });

            // Built from the same media list and the same `TeilstreckenTyp.Trinkwasser` enum type
            // as `MediumOptionen`, so both cover the same media.
            TeilstreckenTypSpezifischeOptionen =
                TeilstreckenOptionenFactory.CreateOptions(
                    TrinkwasserGewerk.Gewerk.Medien.ToArray(),
                    typeof(TeilstreckenTyp.Trinkwasser));

            // Every argument is null here, so each part falls back to the static properties
            // assigned above.
            Defaults = CreateDefaultOptionen();
        }

        /// <summary>
        /// Every parameter is optional, and null means "use the default". The parameter order does
        /// not match the order in which the values are passed to the `TrinkwasserOptionen`
        /// constructor (for example, `symbolToPrefixMappings` comes late here but earlier in the
        /// call). Any edit must match values by name, not by position.
        /// </summary>
        public static TrinkwasserOptionen CreateDefaultOptionen(
            IEnumerable<NutzungsartOptionen> nutzungsarten = null,
            IEnumerable<NutzungseinheitOptionen> nutzungseinheiten = null,
            ApparateDimensionierungsOptionen apparateDimensionierungsOptionen = null,
            BauteilEigenschaftenOptionen bauteilEigenschaftenOptionen = null,
            TrinkwasserDimensionierungsOptionen imTrinkwasserDimensionierungsOptionen = null,
            TrinkwasserValidierungsOptionen trinkwasserValidierungsOptionen = null,
            VolumenstromBerechnungsOptionen volumenstromBerechnungsOptionen = null,
            IEnumerable<SymbolToProduktfolgeMappingOptionen> symbolToProduktfolgeMappings = null,
            IEnumerable<AusgeblendetesRohrOptionen> ausgeblendeteRohre = null,
            IEnumerable<VerlegeArtOptionen> verlegeArten = null,
            StagnationBeiTerminierungsbauteilenValidierungsOptionen stagnationBeiTerminierungsbauteilenValidierungsOptionen = null,
            TeilstreckenTypSpezifischeOptionen teilstreckenTypSpezifischeOptionen = null,
            MindestdruckOptionen mindestdruckOptionen = null,
            NennweitenBerechnungsOptionen nennweitenBerechnungsOptionen = null,
            TrinkwasserMaterialOptionen materialOptionen = null,
            IEnumerable<SymbolToPrefixMappingOptionen> symbolToPrefixMappings = null,
            string herstellerId = null,
            bool? optionenSindKonfiguriert = null,
            bool? expertenOptionenAktiv = null,
            HydrantenOptionen hydrantenOptionen = null,
            SimulationOptions simulationOptions = null,
            bool? isSectionSplitSupported = null,
            ProbenahmeValidierungsOptionen probenahmeValidierungsOptionen = null)
        {
            // Each supplied collection is copied with `ToArray`, so a lazy sequence is evaluated
            // exactly once and later changes to the caller's collection do not reach the result.
            // Missing collections become empty arrays, except usage types, which get a fresh
            // standard list. Missing flags default to false, except `isSectionSplitSupported`,
            // which defaults to true. Hydrant and sampling defaults are newly created on every
            // call.
            return new TrinkwasserOptionen(
                nutzungsarten?.ToArray() ?? CreateDefaultNutzungsarten(),
                nutzungseinheiten?.ToArray() ?? Array.Empty<NutzungseinheitOptionen>(),
                apparateDimensionierungsOptionen ?? ApparateDimensionierungsOptionen,
                bauteilEigenschaftenOptionen ?? BauteilEigenschaftenOptionen,
                imTrinkwasserDimensionierungsOptionen
                ?? TrinkwasserDimensionierungsOptionen,
                trinkwasserValidierungsOptionen ?? TrinkwasserValidierungsOptionen,
                volumenstromBerechnungsOptionen ?? VolumenstromBerechnungsOptionen,
                stagnationBeiTerminierungsbauteilenValidierungsOptionen
                ?? StagnationBeiTerminierungsbauteilenValidierungsOptionen,
                teilstreckenTypSpezifischeOptionen ?? TeilstreckenTypSpezifischeOptionen,
                mindestdruckOptionen ?? MindestdruckOptionen,
                nennweitenBerechnungsOptionen ?? NennweitenBerechnungsOptionen,
                materialOptionen ?? TrinkwasserMaterialOptionen,
                symbolToPrefixMappings?.ToArray() ?? Array.Empty<SymbolToPrefixMappingOptionen>(),
                herstellerId ?? "",
                optionenSindKonfiguriert ?? false,
                expertenOptionenAktiv ?? false,
                symbolToProduktfolgeMappings?.ToArray() ?? Array.Empty<SymbolToProduktfolgeMappingOptionen>(),
                ausgeblendeteRohre?.ToArray() ?? Array.Empty<AusgeblendetesRohrOptionen>(),
                verlegeArten?.ToArray() ?? Array.Empty<VerlegeArtOptionen>(),
                hydrantenOptionen ?? HydrantenOptionenExtensions.CreateDefaultHydrantenOptionen(),
                simulationOptions ?? SimulationOptions,
                isSectionSplitSupported ?? true,
                probenahmeValidierungsOptionen ?? ProbenahmeValidierungsOptionen.CreateDefault());
        }

        /// <summary>
        /// Returns a new array on each call, so a caller can change it without affecting other
        /// callers.
        /// </summary>
        public static NutzungsartOptionen[] CreateDefaultNutzungsarten()
        {
            // Each DIN entry takes its name from an enum member's `ToString()`, so names such as
            // `Gewerbliche_Betriebe` keep the underscore. Each entry has three positional numeric
            // factors. Schule and Hotel share 0.91/0.31/0.38, and Gaststätten,
            // Gewerbliche_Betriebe and Kaserne share 1.48/0.19/0.94. The last entry is the linear
            // usage type, with a ratio of one and a zero flow.
            return new NutzungsartOptionen[]
            {
                new NutzungsartNachDinOptionen(
                    StandardNutzungsart.Wohngebäude.ToString(),
                    true,
                    "",
                    "",
                    0.7,
                    0.48,
                    0.13),
                new NutzungsartNachDinOptionen(
                    StandardNutzungsart.Verwaltungsgebäude.ToString(),
                    true,
                    "",
                    "",
                    0.75,
                    0.44,
                    0.18),
                new NutzungsartNachDinOptionen(
                    StandardNutzungsart.Krankenhaus.ToString(),
                    true,
                    "",
                    "",
                    1.4,
                    0.14,
                    0.92),
                new NutzungsartNachDinOptionen(
                    StandardNutzungsart.Schule.ToString(),
                    true,
                    "",
                    "",
                    0.91,
                    0.31,
                    0.38),
                new NutzungsartNachDinOptionen(
                    StandardNutzungsart.Hotel.ToString(),
                    true,
                    "",
                    "",
                    0.91,
                    0.31,
                    0.38),

                new NutzungsartNachDinOptionen(
                    StandardNutzungsart.Gaststätten.ToString(),
                    true,
                    "",
                    "",
                    1.48,
                    0.19,
                    0.94),
                new NutzungsartNachDinOptionen(
                    StandardNutzungsart.Gewerbliche_Betriebe.ToString(),
                    true,
                    "",
                    "",
                    1.48,
                    0.19,
                    0.94),
                new NutzungsartNachDinOptionen(
                    StandardNutzungsart.Kaserne.ToString(),
                    true,
                    "",
                    "",
                    1.48,
                    0.19,
                    0.94),

                new LineareNutzungsartOptionen(
                    StandardNutzungsart.Linear100Prozent.ToString(),
                    true,
                    "",
                    "",
                    Verhältnis.Eins,
                    Volumenstrom.Zero),
            };
        }

        /// <summary>
        /// One `MediumOptionen` per medium of the drinking-water trade, in the order the trade
        /// lists its media.
        /// </summary>
        private static MediumOptionen[] CreateMediumOptionen()
        {
            // `Enum.GetValues` returns a new array for each medium, and each array lists the enum
            // values in ascending order of their underlying values.
            return TrinkwasserGewerk.Gewerk.Medien.Select(m => InitTeilstreckenTypOptionenVonMedium(m, Enum.GetValues(typeof(TeilstreckenTyp.Trinkwasser)))).ToArray();
        }

        /// <summary>
        /// Picks a maximum flow speed by medium and then by section type. For example,
        /// `Trinkwasser_warm` with `TripelstationsVerteiler` gives 1.5 m/s, and the same medium
        /// with any other type gives 1 m/s.
        /// </summary>
        private static TeilstreckenTypDimensionierungOptionen ErzeugeDefaultTeilstreckenTypOptionen(TeilstreckenTyp teilstreckenTyp, Medium medium)
        {
            // Rules: cold or warm drinking water gives 1 m/s, or 1.5 m/s for
            // `TripelstationsVerteiler`. `Löschwasser` gives 5 m/s. Any other medium gives 2 m/s
            // for `VorzonensVerteilungen` and `Anschlussleitungen`, and 2.5 m/s for every other
            // type.
            var maxGeschwindigkeit = medium switch
            {
                Medium.Trinkwasser_kalt or Medium.Trinkwasser_warm => teilstreckenTyp == TeilstreckenTyp.Trinkwasser.TripelstationsVerteiler
                    ? StrömungsGeschwindigkeit.FromMeterProSec(1.5)
                    : StrömungsGeschwindigkeit.FromMeterProSec(1),
                Medium.Löschwasser => StrömungsGeschwindigkeit.FromMeterProSec(5),
                _ => teilstreckenTyp == TeilstreckenTyp.Trinkwasser.VorzonensVerteilungen ||
                     teilstreckenTyp == TeilstreckenTyp.Trinkwasser.Anschlussleitungen
                    ? StrömungsGeschwindigkeit.FromMeterProSec(2)
                    : StrömungsGeschwindigkeit.FromMeterProSec(2.5)
            };

            // The section type is stored by its `ToFullString()` text rather than as the type
            // object.
            return new TeilstreckenTypDimensionierungOptionen(
                teilstreckenTyp.ToFullString(),
                maxGeschwindigkeit);
        }

        /// <summary>
        /// `teilstreckenTypen` must contain boxed enum values, because each element is cast to
        /// `Enum` and any other element makes the cast throw. An empty array gives a
        /// `MediumOptionen` with no section-type entries.
        /// </summary>
        public static MediumOptionen InitTeilstreckenTypOptionenVonMedium(Medium medium, Array teilstreckenTypen)
        {
            var teilstreckenTypDimensionierung = new List<TeilstreckenTypDimensionierungOptionen>();

            foreach (var t in teilstreckenTypen)
            {
                // Turns the raw enum value into a `TeilstreckenTyp` so it can be checked and
                // turned into a string.
                var teilstreckenTyp = TeilstreckenTyp.FromEnumValue((Enum)t);

                // Section types not valid for this medium are skipped, so each medium lists only
                // its own types, in the order of the input array.
                if (TeilstreckenTypMediumValidator.IsValidTeilstreckenTyp(teilstreckenTyp, medium))
                {
                    teilstreckenTypDimensionierung.Add(ErzeugeDefaultTeilstreckenTypOptionen(teilstreckenTyp, medium));
                }
            }

            return new MediumOptionen(medium, teilstreckenTypDimensionierung.ToArray());
        }
    }
}
