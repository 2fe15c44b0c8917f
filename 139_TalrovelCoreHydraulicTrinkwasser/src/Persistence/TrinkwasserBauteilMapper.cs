/*
 * Sets up, at construction, the persistence mapping between the drinking-water (Trinkwasser)
 * component feature types and their versioned DataBlock types, on top of the fluid mapper it
 * extends. The constructor runs four steps in a fixed order. It registers value converters for an
 * id type and six enums, then binds each Merkmale type to one DataBlock version through that
 * type's static map class. It then adds the Teilstrecken map and registers migrations that turn
 * two older DataBlock types into ones the maps read. Converters and Migrations are inherited
 * collections shared by all these steps. Several DataBlock types serve more than one Merkmale
 * type, and two Merkmale types are mapped to more than one DataBlock.
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid.Persistence;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Tresore;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Spülventil;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Strömungsteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.LWÜ;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Rohrtrenner;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;
using Talrovel.Core.IronPersistence.Mapper;
using Talrovel.Core.IronPersistence.Migration;
using Talrovel.Material.TechnicalData.Tresore;
using DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale = Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence
{
    /// <summary> 
    /// Enthält die Übersetzung der Quell-Daten-Entsprechung für eine bestimmte grosse Datenbankversion und den Daten der Software basierend auf den DataBlocks.
    /// </summary>
    public class TrinkwasserBauteilMapper : FluidBauteilMapper
    {
        #region Methods_Public

        /// <summary> 
        /// Konstruktor
        /// </summary>
        public TrinkwasserBauteilMapper()
        {
            // Runs first, so the Converters collection already holds the Trinkwasser converters
            // when later steps hand it to the map classes.
            CreateTrinkwasserTypeConverter();
            // The DataBlock versions named in this step are the same ones the migrations in the
            // last step convert to.
            CreateTrinkwasserBauteilMaps();
            // A generic helper from the base class, applied to the Teilstrecken feature type
            // rather than to a component type.
            CreateTeilstreckenMap<TeilstreckenMerkmale>();
            // Runs last. Each migration pairs an older DataBlock type with a type that one of the
            // maps above reads.
            CreateMigrations();
        }

        #endregion

        #region Methods_Private

        /// <summary>
        /// Each converter is a pair of lambdas: the first turns the in-memory value into its stored
        /// string, and the second rebuilds the value from that string.
        /// </summary>
        private void CreateTrinkwasserTypeConverter()
        {
            // The id is stored as its Value string and rebuilt by passing that string to the
            // AusstattungsMusterId constructor.
            Converters.RegisterTypeConverter(
                new ValueTypeConverter<AusstattungsMusterId, string>(v => v.Value, v => new AusstattungsMusterId(v)));

            // Enums are stored by member name: ToString writes the name, and this Enum.Parse
            // overload reads it back case-sensitively. A member named A is written as "A" and read
            // back as A. Renaming a member makes older stored names unreadable, because Enum.Parse
            // throws ArgumentException for an unknown name.
            Converters.RegisterTypeConverter(
                new ValueTypeConverter<DurchflussBerechnungsTyp, string>(
                    v => v.ToString(), 
                    v => (DurchflussBerechnungsTyp) Enum.Parse(typeof(DurchflussBerechnungsTyp), v)));

            // The same name-based round trip as above applies here. Enum.Parse also accepts a
            // numeric string, so a stored "7" yields the value 7 even if no member of the enum has
            // that value.
            Converters.RegisterTypeConverter(
                new ValueTypeConverter<StandardAnbindeArt, string>(
                    v => v.ToString(), 
                    v => (StandardAnbindeArt) Enum.Parse(typeof(StandardAnbindeArt), v)));

            Converters.RegisterTypeConverter(
                new ValueTypeConverter<VerbraucherVariante, string>(
                    v => v.ToString(), 
                    v => (VerbraucherVariante) Enum.Parse(typeof(VerbraucherVariante), v)));

            // A null stored string makes Enum.Parse throw ArgumentNullException, so a missing
            // value for any of these enums fails on read rather than falling back to a default.
            Converters.RegisterTypeConverter(
                new ValueTypeConverter<Installation, string>(
                    v => v.ToString(), 
                    v => (Installation)Enum.Parse(typeof(Installation), v)));

            Converters.RegisterTypeConverter(
                new ValueTypeConverter<Housing, string>(
                    v => v.ToString(),
                    v => (Housing)Enum.Parse(typeof(Housing), v)));

            Converters.RegisterTypeConverter(
                new ValueTypeConverter<Electrical, string>(
                    v => v.ToString(),
                    v => (Electrical)Enum.Parse(typeof(Electrical), v)));
        }
        
        /// <summary>
        /// Each line builds a map with CreateMap&lt;Merkmale, DataBlock&gt; and hands it to that
        /// component's static map class, which adds the property mappings. Only the calls that also
        /// pass Converters give the map class access to the converters registered above.
        /// </summary>
        private void CreateTrinkwasserBauteilMaps()
        {
            //--------------------- Einbauteile
            // start
            MessarmaturMerkmaleMap.AddPropertyMappings(CreateMap<MessarmaturMerkmale, DataBlockMessarmaturMerkmale_1_0>());
            // Spülventil and StartBauteil are both stored in 3_0 DataBlock versions and, unlike
            // the Verbraucher maps below, are built without the Converters argument.
            SpülventilMerkmaleMap.AddPropertyMappings(CreateMap<SpülventilMerkmale, DataBlockSpülventilMerkmale_3_0>());
            StartBauteilMerkmaleMap.AddPropertyMappings(CreateMap<StartBauteilMerkmale, DataBlockStartBauteilMerkmale_3_0>());

            // Verbraucher
            EinzelVerbraucherMerkmaleMap.AddPropertyMappings(CreateMap<EinzelVerbraucherMerkmale, DataBlockEinzelVerbraucherMerkmale_3_0>(), Converters);
            // Among the Einbauteile here, Anschlussteil is the one stored in a 4_0 DataBlock.
            AnschlussteilMerkmaleMap.AddPropertyMappings(CreateMap<AnschlussteilMerkmale, DataBlockAnschlussteilMerkmale_4_0>(), Converters);

            // --------------------- Reihenbauteile
            // Spülventile
            EntnahmeSpülventilMerkmaleMap.AddPropertyMappings(CreateMap<EntnahmeSpülventilMerkmale, DataBlockEntnahmeSpülventilMerkmale_3_0>(), Converters);

            // Druckregulierung
            DruckErhöhungsAnlageMerkmaleMap.AddPropertyMappings(CreateMap<DruckErhöhungsAnlageMerkmale, DataBlockDruckErhöhungsAnlageMerkmale_2_0>(), Converters);
            // DruckMindererMerkmale is mapped twice: here to the plain DataBlock, and on the next
            // line to the variant with Sw connection. One feature type therefore has two stored
            // forms, each handled by its own map class.
            DruckMindererMerkmaleMap.AddPropertyMappings(CreateMap<DruckMindererMerkmale, DataBlockDruckMindererMerkmale_1_0>(), Converters);
            DruckMindererMitSwAnschlussMerkmaleMap.AddPropertyMappings(CreateMap<DruckMindererMerkmale, DataBlockDruckMindererMitSwAnschlussMerkmale_1_0>(), Converters);

            // FK5Merkmale on the next line is stored in the Kategorie5 variant of the
            // Sicherheitstrennstation DataBlock, not in the plain one used here.
            SicherheitstrennstationMerkmaleMap.AddPropertyMappings(CreateMap<SicherheitstrennstationMerkmale, DataBlockSicherheitstrennstationMerkmale_1_0>(), Converters);
            FK5MerkmaleMap.AddPropertyMappings(CreateMap<FK5Merkmale, DataBlockSicherheitstrennstationKategorie5Merkmale_1_0>(), Converters);

            // löschwasserübergabestation
            LöschwasserübergabestationMerkmaleMap.AddPropertyMappings(
                CreateMap<LöschwasserübergabestationMerkmale, DataBlockLöschwasserübergabestationMerkmale_1_0>(), Converters);

            //---------------------------- Komplexe Bauteile
            MischVerbraucherMerkmaleMap.AddPropertyMappings(CreateMap<MischVerbraucherMerkmale, DataBlockMischVerbraucherMerkmale_5_0>(), Converters);
            // Strömungsteiler uses the overload without Converters, unlike MischVerbraucher just
            // above.
            StrömungsteilerMerkmaleMap.AddPropertyMappings(CreateMap<StrömungsteilerMerkmale, DataBlockStrömungsteilerMerkmale_1_0>());

            // spülventil
            EntnahmeSpülventilMitDoppelAnschlussMerkmaleMap.AddPropertyMappings(
                CreateMap<EntnahmeSpülventilMitDoppelAnschlussMerkmale, DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_3_0>(),
                Converters);
            // Inliner Bauteil
            InlinerBauteilMerkmaleMap.AddPropertyMappings(
                CreateMap<InlinerBauteilMerkmale, DataBlockInlinerBauteilMerkmale_1_0>());

            // pwh
            DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmaleMap.AddPropertyMappings(CreateMap<DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale, DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0>(), Converters);
            // The Kvs variant pairs with a DataBlock whose name lacks the Merkmale suffix. The
            // SchaltDruck map above names its feature type through the alias declared among the
            // usings.
            DurchlaufTrinkwasserErwärmerMitKvsWertMerkmaleMap.AddPropertyMappings(CreateMap<DurchlaufTrinkwasserErwärmerMitKvsWertMerkmale, DataBlockDurchlaufTrinkwasserErwärmerMitKvsWert_1_0>(), Converters);
            SpeicherTrinkwasserErwärmerMerkmaleMap.AddPropertyMappings(CreateMap<SpeicherTrinkwasserErwärmerMerkmale, DataBlockSpeicherTrinkwasserErwärmerMerkmale_1_0>());
            // The Zirkulation variant of the storage heater is stored in version 4_0, while the
            // plain one above uses 1_0.
            SpeicherTrinkwasserErwärmerMitZirkulationMerkmaleMap.AddPropertyMappings(CreateMap<SpeicherTrinkwasserErwärmerMitZirkulationMerkmale, DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0>());
            ThermoBoxMerkmaleMap.AddPropertyMappings(CreateMap<ThermoBoxMerkmale, DataBlockThermoBoxMerkmale_2_0>());

            // pwc
            KaltwasserKühlerMerkmaleMap.AddPropertyMappings(CreateMap<KaltwasserKühlerMerkmale, DataBlockKaltwassserKühlerMerkmale_2_0>());

            // hausanschluss
            HausanschlussGruppeMerkmaleMap.AddPropertyMappings(CreateMap<HausanschlussGruppeMerkmale, DataBlockHausanschlussGruppeMerkmale_1_0>());
            // Both the map and the Merkmale type are named with their full namespaces, so this
            // line binds to the types in Talrovel.Core.Hydraulic.Persistence.Maps and
            // Talrovel.Core.Hydraulic.Bauteile.Einbauteile.
            Talrovel.Core.Hydraulic.Persistence.Maps.MultiWinkelBauteilMerkmaleMap.AddPropertyMappings(CreateMap<Talrovel.Core.Hydraulic.Bauteile.Einbauteile.MultiWinkelBauteilMerkmale, DataBlockMultiWinkelBauteilMerkmale_1_0>());
            // ThermoStationMitZirkulationMerkmale and ThermoStationMerkmale share
            // DataBlockThermoStationMerkmale_3_0, so any change to that DataBlock affects both
            // maps.
            ThermoStationMitZirkulationMap.AddPropertyMappings(CreateMap<ThermoStationMitZirkulationMerkmale, DataBlockThermoStationMerkmale_3_0>(), Converters);
            ThermoStationMap.AddPropertyMappings(CreateMap<ThermoStationMerkmale, DataBlockThermoStationMerkmale_3_0>(), Converters);
            KaltwasserRegulierVentilMerkmaleMap.AddPropertyMappings(CreateMap<KaltwasserRegulierVentilMerkmale, DataBlockKaltwasserRegulierVentilMerkmale_2_0>());
            // TerminierungsBauteilMerkmale is stored under the Stopfen DataBlock type.
            TerminierungsBauteilMerkmaleMap.AddPropertyMappings(CreateMap<TerminierungsBauteilMerkmale, DataBlockStopfenMerkmale_1_0>());
            // The Trinkwasser safety valve is stored in the general SicherheitsVentil DataBlock.
            TrinkwasserSicherheitsVentilMerkmaleMap.AddPropertyMappings(CreateMap<TrinkwasserSicherheitsVentilMerkmale, DataBlockSicherheitsVentilMerkmale_1_0>());

            TrinkwasserVerteilerMerkmaleMap.AddPropertyMappings(
                CreateMap<TrinkwasserVerteilerMerkmale, DataBlockTrinkwasserVerteilerMerkmale_1_0>());

            // Both WohnungsÜbergabeStation maps, with and without Zirkulation, share one 2_0
            // DataBlock, as the two ThermoStation maps do.
            WohnungsÜbergabeStationMap.AddPropertyMappings(CreateMap<WohnungsÜbergabeStationMerkmale, DataBlockWohnungsÜbergabeStationMerkmale_2_0>(), Converters);
            WohnungsÜbergabeStationMitZirkulationMap.AddPropertyMappings(CreateMap<WohnungsÜbergabeStationMitZirkulationMerkmale, DataBlockWohnungsÜbergabeStationMerkmale_2_0>(), Converters);

            // FettAbscheiderTwMerkmaleMap is built from EinzelVerbraucherMerkmale rather than from
            // a type of its own, pairing the single-consumer features with the FettAbscheider
            // DataBlock.
            FettAbscheiderTwMerkmaleMap.AddPropertyMappings(CreateMap<EinzelVerbraucherMerkmale, DataBlockFettAbscheiderTwMerkmale_1_0>(), Converters);
            EnthärtungsanlageMerkmaleMap.AddPropertyMappings(CreateMap<EnthärtungsanlageMerkmale, DataBlockEnthärtungsanlageMerkmale_1_0>());
            // Built from ApparatMerkmale against the MitSwAnschluss DataBlock, which is also the
            // target of the Apparat migration in CreateMigrations.
            ApparatMitSwAnschlussMerkmaleMap.AddPropertyMappings(CreateMap<ApparatMerkmale, DataBlockApparatMitSwAnschlussMerkmale_1_0>());

            // RohrTrennerPwNpwMerkmale shares the same DataBlock type as the ApparatMitSwAnschluss
            // map above.
            RohrTrennerPwNpwMerkmaleMap.AddPropertyMappings(CreateMap<RohrTrennerPwNpwMerkmale, DataBlockApparatMitSwAnschlussMerkmale_1_0>());

            // tresor
            TresorMerkmaleMap.AddPropertyMappings(CreateMap<TresorMerkmale, DataBlockTresorMerkmale_1_0>(), Converters);
        }

        /// <summary>
        /// Each DataBlockMigration names its source DataBlock as the first type argument and its
        /// target as the second.
        /// </summary>
        private void CreateMigrations()
        {
            // KaltwasserRegulierVentil 1_0 blocks are lifted to 2_0, the version its map above
            // reads.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockKaltwasserRegulierVentilMerkmale_1_0, DataBlockKaltwasserRegulierVentilMerkmale_2_0>());
            // Apparat 1_0 blocks become ApparatMitSwAnschluss 1_0, the DataBlock shared by the
            // Apparat and RohrTrennerPwNpw maps. This migration changes the DataBlock type itself,
            // not just its version number.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockApparatMerkmale_1_0, DataBlockApparatMitSwAnschlussMerkmale_1_0>());
        }


        #endregion

    }
}
