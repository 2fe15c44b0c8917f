/*
 * Supplies the default settings for wastewater hydraulics and assembles them into one immutable
 * AbwasserOptionen instance, exposed as Defaults. Constants for rain events, backflow heights,
 * pressure limits, fill ratio and frost depth feed the section options built per medium. These
 * then feed AbwasserDimensioningOptions, which CreateDefaultOptionen wraps together with component
 * and material options. Static initializers run in textual order, so every field read by a later
 * initializer must stay declared above it. DefaultRegenereignisse is built once and cached, while
 * DefaultAbflussbeiwerte returns a fresh array on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser.Contracts;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.RohrFolgen;
using Talrovel.Core.Hydraulic.Services.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;

namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    /// <summary>
    /// Static-only holder, so all of its state is fixed during type initialization except the
    /// lazily filled rain-event cache and the reassignable DefaultGleichzeitigkeiten field.
    /// </summary>
    public static class AbwasserOptionenDefaults
    {
        public const int RegenrückhalteraumJährlichkeit = 2;
        
        /// <summary>
        /// Durations read by the DefaultRegenereignisse getter, each paired there with a return
        /// period of 2 (10 excepted); the list must stay in ascending order only for readability,
        /// since the getter sorts its result anyway.
        /// </summary>
        private static readonly int[] AvailableRegenDauern = {5, 10, 15, 20, 30, 45, 60, 90, 120, 180, 240,360
            , 540, 720, 1080, 1440, 2880, 4320};

        /// <summary>
        /// These three events are passed to RegenwasserOptionen inside AbwasserDimensioningOptions
        /// and also seed DefaultRegenereignisse, so changing one alters both places.
        /// </summary>
        private static readonly Regenereignis DefaultRegenereignisDach = new Regenereignis(5, 5);
        private static readonly Regenereignis DefaultRegenereignisNotEntwässerung = new Regenereignis(5, 100);
        private static readonly Regenereignis DefaultRegenereignisFreifläche = new Regenereignis(10, 2);
        private static readonly Länge DefaultMaxZulässigeStauHöhe = Länge.FromMilliMeter(100);
        private static readonly Länge DefaultMaxZulässigeStauHöheAufFreiflächen = Länge.FromMilliMeter(100);
        public static readonly string GleichzeitigkeitsId = "Unregelmäßige Benutzung";
        
        public static readonly Verhältnis DefaultNutzungsArtenFaktor = Verhältnis.FromProzent(100);

        public static readonly bool HebeAnlagenGleichzeitigkeitNachNorm = true;
        /// <summary>
        /// Read twice during initialization, by CreateAbwasserTeilstreckenOptionen and by the
        /// AbwasserDimensioningOptions constructor, so both receive the same 30 % value.
        /// </summary>
        public static readonly Verhältnis MinimalerFüllungsgrad = Verhältnis.FromProzent(30);

        /// <summary>
        /// Both limits are 100 hPa and are passed positionally as under- then overshoot; giving
        /// them different values makes that argument order matter.
        /// </summary>
        public static readonly DruckVerlust MaxDruckUnterschreitung = DruckVerlust.FromHPa(100);
        public static readonly DruckVerlust MaxDruckÜberschreitung = DruckVerlust.FromHPa(100);

        public static readonly bool PositiverRestdruckUngünstigstenFließweg = true;
        public static readonly bool AnlaufBedingungAlsRohrFilter = false;
        public static readonly bool AnlaufBedingungDurchSimulation = true;
        public static readonly bool RohrverjüngungInEinzelanschluss = false;
        public static readonly bool GefälleAusZeichnung = false;

        /// <summary>
        /// Passed as the last argument of AbwasserTeilstreckenOptionen; it must be declared above
        /// AbwasserDimensioningOptions, because that initializer calls
        /// CreateAbwasserTeilstreckenOptionen during type initialization.
        /// </summary>
        public static readonly Länge FrostfreieTiefe = Länge.FromMeter(0.8);

        /// <summary>
        /// Collects section options for every free-surface and pressure-drainage medium, one block
        /// per medium from CreateDefaultAbwasserTeilstreckeOptionen, and pairs them with a
        /// per-medium flag list.
        /// </summary>
        public static AbwasserTeilstreckenOptionen CreateAbwasserTeilstreckenOptionen()
        {
            var abwasserTeilstreckenOptions = new List<AbwasserTeilstreckeOptionen>();

            // Materialized once so the loop and the Select below enumerate the same media; a
            // medium present in both source arrays would appear twice.
            var medien = DefaultAbwasserTeilstreckenOptions.FreispiegelMedien.Concat(
                DefaultAbwasserTeilstreckenOptions.DruckentwässerungsMedien).ToArray();
            foreach (var medium in medien)
            {
                abwasserTeilstreckenOptions.AddRange(CreateDefaultAbwasserTeilstreckeOptionen(medium));
            }

            // Every medium gets a MediumNachDinOption with the flag false, in the same order as
            // the media array.
            var mediumNachl = medien.Select(m => new MediumNachDinOption(m, false)).ToArray();

            // Runs while AbwasserDimensioningOptions is being initialized, so
            // MinimalerFüllungsgrad, GefälleAusZeichnung and FrostfreieTiefe must already be set,
            // which their earlier declaration guarantees.
            return new AbwasserTeilstreckenOptionen(abwasserTeilstreckenOptions.ToArray(),mediumNachl, MinimalerFüllungsgrad, GefälleAusZeichnung ,FrostfreieTiefe);
        }

        /// <summary>
        /// Produces one option per ventilation type returned for the medium; the list is filled
        /// eagerly, so callers get a complete collection rather than a deferred sequence.
        /// </summary>
        public static IEnumerable<AbwasserTeilstreckeOptionen> CreateDefaultAbwasserTeilstreckeOptionen(Medium medium)
        {
            var abwasserTeilstreckenOptions = new List<AbwasserTeilstreckeOptionen>();

            // A single dictionary instance mapping the medium to false is handed to every
            // CreateSchmutzwasserTeilstreckenTyp call in the loop.
            var mediumNachl = new Dictionary<Medium, bool>
            {
                {medium, false}
            };

            var typen = DefaultAbwasserTeilstreckenOptions.CreateBelüftungsTypen(medium);    
            
            foreach (var typ in typen)
            {
                var schmutzwasserTeilstreckenTyp = DefaultAbwasserTeilstreckenOptions
                    .CreateSchmutzwasserTeilstreckenTyp(typ, mediumNachl);

                abwasserTeilstreckenOptions.Add(schmutzwasserTeilstreckenTyp);
            }

            return abwasserTeilstreckenOptions;
        }

        public static readonly AbwasserBauteilEigenschaftenOptionen AbwasserBauteilEigenschaftenOptionen =
            new AbwasserBauteilEigenschaftenOptionen("Neutral", "Neutral", false);

        public static readonly AbwasserMaterialOptionen AbwasserMaterialOptionen = new AbwasserMaterialOptionen(true);

        /// <summary>
        /// Factors 0.5, 0.7 and 1.0 for the irregular, regular and frequent cases. Must be declared
        /// above AbwasserDimensioningOptions, or that initializer would receive null. Reassigning
        /// this field later does not change the array already passed there.
        /// </summary>
        public static GleichzeitigkeitOptionen[] DefaultGleichzeitigkeiten =
        {
            new GleichzeitigkeitOptionen(StandardGleichzeitigkeit.Unregelmäßig.GetDescription(), true, 0.5,
                Resources.StandardGleichzeitigkeit_Beschreibung_Unregelmäßig),

            new GleichzeitigkeitOptionen(StandardGleichzeitigkeit.Regelmäßig.GetDescription(), true, 0.7,
                Resources.StandardGleichzeitigkeit_Beschreibung_Regelmäßig),

            new GleichzeitigkeitOptionen(StandardGleichzeitigkeit.Häufig.GetDescription(), true, 1d,
                Resources.StandardGleichzeitigkeit_Beschreibung_Häufig)
        };

        public static readonly IRohrfolgeErmittler RohrfolgeErmittler = ConstRohrfolgeErmittler.Dummy;

        /// <summary>
        /// Built once during type initialization from all wastewater media of AbwasserGewerk. Most
        /// arguments are positional, including literal booleans, doubles and empty strings, so
        /// their order must match the constructors exactly. The roof label and "Verkehrsfl.:
        /// Betonflächen" match names in DefaultAbflussbeiwerte, so renaming an entry there requires
        /// the same change here. The rain options start with an empty RegenspendenInfo array rather
        /// than GetDefaultRegenspendenInfos.
        /// </summary>
        public static readonly AbwasserDimensioningOptions AbwasserDimensioningOptions =
            new AbwasserDimensioningOptions(TeilstreckenOptionenFactory.CreateOptions(
                    AbwasserGewerk.Gewerk.Medien.ToArray(), typeof(TeilstreckenTyp.Abwasser)), DefaultGleichzeitigkeiten,
                GleichzeitigkeitsId, HebeAnlagenGleichzeitigkeitNachNorm,
                "Schrägdach: Metall, Glas, Schiefer, Faserzement",
                new RegenwasserOptionen("Schrägdach: Metall, Glas, Schiefer, Faserzement", false,
                    DefaultRegenereignisDach, DefaultRegenereignisNotEntwässerung, DefaultRegenereignisFreifläche,
                    Array.Empty<RegenspendenInfo>(), false, true, true, string.Empty, string.Empty, string.Empty,
                    DefaultMaxZulässigeStauHöhe,
                    DefaultMaxZulässigeStauHöheAufFreiflächen, "Verkehrsfl.: Betonflächen",
                    Array.Empty<CustomAbflussbeiwert>(), null, 0d, 0d, 0d,
                    Contracts.Regenhäufigkeit.Regenhäufigkeit5Jahre, Contracts.Regenhäufigkeit.Regenhäufigkeit5Jahre, Contracts.Regenhäufigkeit.Regenhäufigkeit5Jahre),
                CreateAbwasserTeilstreckenOptionen(), DefaultNutzungsArtenFaktor, MinimalerFüllungsgrad,
            MaxDruckUnterschreitung, MaxDruckÜberschreitung, PositiverRestdruckUngünstigstenFließweg, false,
            AnlaufBedingungAlsRohrFilter, AnlaufBedingungDurchSimulation, RohrverjüngungInEinzelanschluss);

        /// <summary>
        /// Initialized after every static field above it, because auto-property initializers join
        /// the textual order; moving it above AbwasserDimensioningOptions would pass null into the
        /// options.
        /// </summary>
        public static AbwasserOptionen Defaults { get; } = CreateDefaultOptionen();
        
        /// <summary>
        /// Wraps the shared dimensioning, component and material options. Detection starts with a
        /// zero length and no symbol mappings, and every mapping, hidden-pipe and laying-type list
        /// is empty.
        /// </summary>
        private static AbwasserOptionen CreateDefaultOptionen()
        {
            var defaultOptionen = new AbwasserOptionen(new AbwasserErfassungsOptionen(Länge.Zero,new SymbolToPrefixMappingOptionen[] {}),
                AbwasserDimensioningOptions,
                AbwasserBauteilEigenschaftenOptionen,
                AbwasserMaterialOptionen, string.Empty, false, false,
                Array.Empty<SymbolToProduktfolgeMappingOptionen>(),
                Array.Empty<AusgeblendetesRohrOptionen>(),
                Array.Empty<VerlegeArtOptionen>());
            return defaultOptionen;
        }

        /// <summary>
        /// Expression-bodied, so each read allocates new objects and callers may alter the result
        /// without affecting others. In every entry the first ratio is at least the second. The
        /// boolean is false for the roof entries and true for the rest. The trailing number runs 1,
        /// 2, 3 down the list.
        /// </summary>
        public static StandardAbflussbeiwert[] DefaultAbflussbeiwerte => new[]
        {
            new StandardAbflussbeiwert("Schrägdach: Metall, Glas, Schiefer, Faserzement",
                Resources.StandardAbflussbeiwert_Schrägdach_Metall_Glas, new Verhältnis(1),
                new Verhältnis(0.9), false, 1),
            new StandardAbflussbeiwert("Schrägdach: Ziegel, Abdichtungsbahnen",
                Resources.StandardAbflussbeiwert_Schrägdach_Ziegel_Abdichtungsbahnen, new Verhältnis(1),
                new Verhältnis(0.8), false, 1),
            new StandardAbflussbeiwert("Flachdach: Metall, Glas, Faserzement",
                Resources.StandardAbflussbeiwert_Flachdach_Metall_Glas, new Verhältnis(1),
                new Verhältnis(0.9), false, 1),
            new StandardAbflussbeiwert("Flachdach: Abdichtungsbahnen",
                Resources.StandardAbflussbeiwert_Flachdach_Abdichtungsbahnen, new Verhältnis(1),
                new Verhältnis(0.9), false, 1),
            new StandardAbflussbeiwert("Flachdach: Kiesschüttung",
                Resources.StandardAbflussbeiwert_Flachdach_Kiesschüttung, new Verhältnis(0.8),
                new Verhältnis(0.8), false, 1),
            new StandardAbflussbeiwert("Dachflächen: Extensivbegr. (>5°)",
                Resources.StandardAbflussbeiwert_Extensivbegrünung_ab_5_Grad, new Verhältnis(0.7),
                new Verhältnis(0.4), false, 1),
            new StandardAbflussbeiwert("Dachflächen: Intensivbegr., ab 30 cm Aufbau",
                Resources.StandardAbflussbeiwert_Intensivbegrünung_ab_30, new Verhältnis(0.2),
                new Verhältnis(0.1), false, 1),
            new StandardAbflussbeiwert("Dachflächen: Extensivbegr., ab 10 cm Aufbau",
                Resources.StandardAbflussbeiwert_Extensivbegrünung_ab_10, new Verhältnis(0.4),
                new Verhältnis(0.2), false, 1),
            new StandardAbflussbeiwert("Dachflächen: Extensivbegr., unter 10 cm Aufbau",
                Resources.StandardAbflussbeiwert_Extensivbegrünung_unter_10, new Verhältnis(0.5),
                new Verhältnis(0.3), false, 1),
            new StandardAbflussbeiwert("Verkehrsfl.: Betonflächen",
                Resources.StandardAbflussbeiwert_Verkehrsflächen_Betonflächen, new Verhältnis(1),
                new Verhältnis(0.9), true, 1),
            new StandardAbflussbeiwert("Verkehrsfl.n: Schwarzdecken (Asphalt)",
                Resources.StandardAbflussbeiwert_Verkehrsflächen_Schwarzdecken_Asphalt, new Verhältnis(1),
                new Verhältnis(0.9), true, 1),
            new StandardAbflussbeiwert("Verkehrsfl.: befestigte Flächen mit Fugendichtung",
                Resources.StandardAbflussbeiwert_Verkehrsflächen_befestigt_mit_Fugendichtung,
                new Verhältnis(1),
                new Verhältnis(0.8), true, 1),
            new StandardAbflussbeiwert("Rampen: Neigung zum Gebäude",
                Resources.StandardAbflussbeiwert_Rampen_Neigung_zum_Gebäude, new Verhältnis(1),
                new Verhältnis(1), true, 1),
            new StandardAbflussbeiwert("Betonsteinpflaster, Flächen mit Platten",
                Resources.StandardAbflussbeiwert_Betonsteinpflaster_in_Sand_oder_Schlacke,
                new Verhältnis(0.9),
                new Verhältnis(0.7), true, 2),
            new StandardAbflussbeiwert("Pflasterflächen, mit Fugenanteil > 15 %",
                Resources.StandardAbflussbeiwert_Pflasterflächen_mit_Fugenanteil_ab_15, new Verhältnis(0.7),
                new Verhältnis(0.6), true, 2),
            new StandardAbflussbeiwert("wassergebundene Flächen",
                Resources.StandardAbflussbeiwert_Wassergebundene_Flächen, new Verhältnis(0.9),
                new Verhältnis(0.7), true, 2),
            new StandardAbflussbeiwert("lockerer Kiesbelag, Schotterrasen",
                Resources.StandardAbflussbeiwert_Lockerer_Kiesbelag_Schotterrasen, new Verhältnis(0.3),
                new Verhältnis(0.2), true, 2),
            new StandardAbflussbeiwert("Verbundsteine mit Sickerfugen",
                Resources.StandardAbflussbeiwert_Verbundsteine_mit_Sickerfugen, new Verhältnis(0.4),
                new Verhältnis(0.25), true, 2),
            new StandardAbflussbeiwert("Rasengittersteine (mit häufigen Verkehrsbel.)",
                Resources.StandardAbflussbeiwert_Rasengittersteine_mit_häufiger_Verkehrsbelastung,
                new Verhältnis(0.4),
                new Verhältnis(0.2), true, 2),
            new StandardAbflussbeiwert("Rasengittersteine (ohne häufige Verkehrsbel.)",
                Resources.StandardAbflussbeiwert_Rasengittersteine_ohne_häufige_Verkehrsbelastung,
                new Verhältnis(0.2),
                new Verhältnis(0.1), true, 2),
            new StandardAbflussbeiwert("Kunststoff-Flächen, Kunststoffrasen",
                Resources.StandardAbflussbeiwert_Sportflächen_mit_Dränung_Kunststoff, new Verhältnis(0.6),
                new Verhältnis(0.5), true, 2),
            new StandardAbflussbeiwert("Tennenflächen",
                Resources.StandardAbflussbeiwert_Sportflächen_mit_Dränung_Tennenflächen, new Verhältnis(0.3),
                new Verhältnis(0.2), true, 2),
            new StandardAbflussbeiwert("Rasenflächen",
                Resources.StandardAbflussbeiwert_Sportflächen_mit_Dränung_Rasenflächen, new Verhältnis(0.2),
                new Verhältnis(0.1), true, 2),
            new StandardAbflussbeiwert("Parkanlagen, Rasenfl., Gärten: flaches Gelände",
                Resources.StandardAbflussbeiwert_Parkanlagen_flaches_Gelände, new Verhältnis(0.2), new Verhältnis(0.1),
                true, 3),
            new StandardAbflussbeiwert("Parkanlagen, Rasenfl., Gärten: steiles Gelände",
                Resources.StandardAbflussbeiwert_Parkanlagen_steiles_Gelände,
                new Verhältnis(0.3),
                new Verhältnis(0.2),
                true, 3)
        };

        /// <summary>
        /// Backing cache for DefaultRegenereignisse; null until the first read.
        /// </summary>
        private static Regenereignis[] _defaultRegenereignisse;

        public static Regenereignis[] DefaultRegenereignisse
        {
            get
            {
                // Filled on first read only; afterwards the same array instance is returned, so
                // element changes made by one caller are seen by all later callers.
                if (_defaultRegenereignisse == null)
                {
                    var regenereignisse = new List<Regenereignis>
                    {
                        DefaultRegenereignisDach,
                        DefaultRegenereignisNotEntwässerung,
                        DefaultRegenereignisFreifläche,
                        new Regenereignis(5, 30),
                        new Regenereignis(10, 30),
                        new Regenereignis(15, 30)
                    };
                    // Adds a 2-year event for each listed duration. For example, 5 becomes (5, 2)
                    // and 4320 becomes (4320, 2).
                    foreach (var regenDauer in AvailableRegenDauern)
                    {
                        // Duration 10 is skipped because DefaultRegenereignisFreifläche already is
                        // (10, 2); without this check that event would appear twice.
                        if (regenDauer != 10)
                        {
                            regenereignisse.Add(new Regenereignis(regenDauer, 2));
                        }
                    }

                    // Sorted by return period, then by duration. The 2-year events come first (5,
                    // 10, 15 … 4320 minutes), then the 5-year roof event, then the three 30-year
                    // events, and the 100-year emergency event comes last.
                    _defaultRegenereignisse = regenereignisse.OrderBy(e => e.WiederkehrZeitInJahren)
                        .ThenBy(e => e.RegendauerInMinuten).ToArray();
                }

                return _defaultRegenereignisse;
            }
        }

        /// <summary>
        /// Maps each cached event, in the same sorted order, to a RegenspendenInfo with a zero rain
        /// intensity; a new array is built on every call, but the events come from the shared
        /// cache.
        /// </summary>
        public static RegenspendenInfo[] GetDefaultRegenspendenInfos()
        {
            return DefaultRegenereignisse.Select(re =>
                new RegenspendenInfo(re.RegendauerInMinuten, re.WiederkehrZeitInJahren,
                    Regenspende.Zero)).ToArray();
        }
    }
}
