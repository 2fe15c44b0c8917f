/*
 * Sets up how waste-water component data is saved and loaded. It registers converters that turn
 * enum values into stored text. It links each in-memory property class to a versioned data block
 * type, and registers steps that lift older data block versions to newer ones. The constructor
 * runs in this order: converters, then the component maps (many of which are handed the same
 * `Converters` collection), then the pipe-section map, then the migrations. Each map targets the
 * newest block version that the migration chains reach. For example, roof drain blocks go 2.0 to
 * 3.0 to 4.0 to 5.0, and the map uses 5.0.
 */
using System;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Migration;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence
{
    /// <summary>
    /// `Converters`, `Migrations`, `CreateMap` and `CreateTeilstreckenMap` are members of
    /// `BauteilMapper`, so everything registered here goes into the base mapper's collections.
    /// </summary>
    public class AbwasserBauteilMapper : BauteilMapper
    {
        public AbwasserBauteilMapper()
        {
            #region Konverter hinzufügen

            // The values and their stored names are listed in matching order, so
            // `FlanschDichtung.Nbr` sits next to "Nbr". A new seal type needs an entry in both
            // arrays at the same position.
            Converters.RegisterEnumConverter<FlanschDichtung>(
                new[] { FlanschDichtung.Epdm, FlanschDichtung.Nbr, FlanschDichtung.Pvc },
                new[] { "Epdm", "Nbr", "Pvc" });

            #endregion

            // An `AbflussBerechnungsTyp` is not stored under its own name. It is first turned into
            // a `DurchflussBerechnungsTyp` and stored as that enum's name. On reading,
            // `Enum.Parse` turns the text back into a `DurchflussBerechnungsTyp`, which is then
            // converted back. A stored text that is not a name or number of
            // `DurchflussBerechnungsTyp` makes `Enum.Parse` throw an `ArgumentException`.
            Converters.RegisterTypeConverter(
                new ValueTypeConverter<AbflussBerechnungsTyp, string>(
                    v => BerechnungsTypExtensions.ConvertToDurchflussBerechnungsTyp(v).ToString(),
                    v => BerechnungsTypExtensions.ConvertToAbflussBerechnungsTyp((DurchflussBerechnungsTyp) Enum.Parse(typeof(DurchflussBerechnungsTyp), v))));

            CreateAbwasserBauteilMaps();

            #region Teilstrecken

            // Pipe-section properties are stored under short keys. The three angle counts are
            // nullable, and the read side unboxes the stored object with `(int?)`, so it must be a
            // boxed int or null. For "ERD", only true is written; false is stored as null. Reading
            // null yields false, so a false value and an absent key load the same way.
            CreateTeilstreckenMap<AbwasserTeilstreckenMerkmale>()
                .CreatePropertyMapping("W15", t => t.FestgelegteAnzahlWinkel15Grad, (t, v) => t.FestgelegteAnzahlWinkel15Grad = (int?) v)
                .CreatePropertyMapping("W30", t => t.FestgelegteAnzahlWinkel30Grad, (t, v) => t.FestgelegteAnzahlWinkel30Grad = (int?) v)
                .CreatePropertyMapping("W70", t => t.FestgelegteAnzahlWinkel70Grad, (t, v) => t.FestgelegteAnzahlWinkel70Grad = (int?) v)
                .CreatePropertyMapping("ERD", t => t.IstErdverlegt ? (bool?) true : null, (t, v) => t.IstErdverlegt = (bool?) v ?? false)
                .CreatePropertyMapping("STAU", "IstStauraumLeitung")
                .CreatePropertyMapping("SFG", "SollFüllungsGrad")
                .CreatePropertyMapping("GEF", "Gefälle");

            #endregion

            #region Migrations

            // Migrations are registered last, after all converters and maps are in place.
            CreateMigrations();

            #endregion
        }

        /// <summary>
        /// Each registration describes one version step from a source block type to a target block
        /// type. The steps chain: roof drain goes 2.0 to 3.0 to 4.0 to 5.0, and emergency drain
        /// goes 1.0 to 2.0 to 3.0 to 4.0. Steps without `AddPropertyMigration` calls add no
        /// property rules of their own.
        /// </summary>
        private void CreateMigrations()
        {
            #region Abwasser Migrations

            // Version 5.0 has four seal fields where 4.0 had one. Each of `FlanschDichtung1` to
            // `FlanschDichtung4` is filled with the single old value, so a 4.0 block with Nbr
            // becomes four Nbr seals.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockDachablaufMerkmale_4_0, DataBlockDachablaufMerkmale_5_0>()
                .AddPropertyMigration("FlanschDichtung1", merkmale40 => merkmale40.FlanschDichtung)
                .AddPropertyMigration("FlanschDichtung2", merkmale40 => merkmale40.FlanschDichtung)
                .AddPropertyMigration("FlanschDichtung3", merkmale40 => merkmale40.FlanschDichtung)
                .AddPropertyMigration("FlanschDichtung4", merkmale40 => merkmale40.FlanschDichtung));

            // Abwasser Regspender Bauteile
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockDachablaufMerkmale_3_0, DataBlockDachablaufMerkmale_4_0>());
            // No property rules are added here. This step therefore relies only on what
            // `DataBlockMigration` does for the type pair by itself.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockNotablaufMerkmale_2_0, DataBlockNotablaufMerkmale_3_0>());
            // As for the roof drain 4.0 to 5.0, each of the four seals starts with the single old value.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockNotablaufMerkmale_3_0, DataBlockNotablaufMerkmale_4_0>()
                .AddPropertyMigration("FlanschDichtung1", merkmale30 => merkmale30.FlanschDichtung)
                .AddPropertyMigration("FlanschDichtung2", merkmale30 => merkmale30.FlanschDichtung)
                .AddPropertyMigration("FlanschDichtung3", merkmale30 => merkmale30.FlanschDichtung)
                .AddPropertyMigration("FlanschDichtung4", merkmale30 => merkmale30.FlanschDichtung));
            // The old `ZuEntwässerndeFlächeSoll` becomes `FestgelegteZuEntwässerndeFläche`. Fields
            // new in 3.0 get fixed starting values: an empty surface name, no set discharge, not
            // heated, not insulated, no trapezoidal sheet connection, and a Pvc seal. The
            // `(double?)null` cast gives the lambda a type, because a bare null has none.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockDachablaufMerkmale_2_0, DataBlockDachablaufMerkmale_3_0>()
                .AddPropertyMigration("FestgelegteZuEntwässerndeFläche", merkmale20 => merkmale20.ZuEntwässerndeFlächeSoll)
                .AddPropertyMigration("Dachflächenbezeichnung", merkmale20 => "")
                .AddPropertyMigration("FestgelegterSollAbfluss", merkmale20 => (double?)null)
                .AddPropertyMigration("IstBeheizt", merkmale20 => false)
                .AddPropertyMigration("IstGedämmt", merkmale20 => false)
                .AddPropertyMigration("HatTrapezblechAnschluss", merkmale20 => false)
                .AddPropertyMigration("FlanschDichtung", merkmale20 => FlanschDichtung.Pvc));
            // The emergency drain 1.0 to 2.0 step uses the same field moves and the same defaults
            // as the roof drain 2.0 to 3.0 step.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockNotablaufMerkmale_1_0, DataBlockNotablaufMerkmale_2_0>()
                .AddPropertyMigration("FestgelegteZuEntwässerndeFläche", merkmale10 => merkmale10.ZuEntwässerndeFlächeSoll)
                .AddPropertyMigration("Dachflächenbezeichnung", merkmale10 => "")
                .AddPropertyMigration("FestgelegterSollAbfluss", merkmale10 => (double?)null)
                .AddPropertyMigration("IstBeheizt", merkmale10 => false)
                .AddPropertyMigration("IstGedämmt", merkmale10 => false)
                .AddPropertyMigration("HatTrapezblechAnschluss", merkmale10 => false)
                .AddPropertyMigration("FlanschDichtung", merkmale10 => FlanschDichtung.Pvc));

            // Portiert von Kundeneinbauteile
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockAnbindungsKanalMerkmale_1_0, DataBlockAnbindungsKanalMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockHofablaufMerkmale_1_0, DataBlockHofablaufMerkmale_2_0>());
            // `DataBlockSchachtMerkmale_1_0` is registered as a source twice: here to the
            // mixed-water shaft block, and on the next line to shaft 2.0.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockSchachtMerkmale_1_0, DataBlockMischwasserSchachtMerkmale_1_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockSchachtMerkmale_1_0, DataBlockSchachtMerkmale_2_0>());
            // The open-shaft 1.0 block also migrates into shaft 2.0, so two old block types end in
            // one type. Shaft 2.0 then continues to 3.0, which is the version mapped below.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockOffenerSchachtMerkmale_1_0, DataBlockSchachtMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockEntspannungspunktMerkmale_1_0, DataBlockEntspannungspunktMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockRegenrückhalteraumMerkmale_1_0, DataBlockRegenrückhalteraumMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockSchachtMerkmale_2_0, DataBlockSchachtMerkmale_3_0>());
            // Apparatus 1.0 blocks become `DataBlockApparatMitSwAnschlussMerkmale_1_0`, the block
            // type mapped to `ApparatMitSwAnschlussMerkmaleMap`.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockApparatMerkmale_1_0, DataBlockApparatMitSwAnschlussMerkmale_1_0>());
            #endregion
        }
        /// <summary>
        /// Each line pairs a model type with a data block type through `CreateMap`. A static
        /// `AddPropertyMappings` call then fills in that map's properties; some calls also pass
        /// `Converters`. One model type can back several block types: `EntwässerungsObjektMerkmale`
        /// is used for connection parts, tapping and flush valves, consumers and customer fittings.
        /// </summary>
        private void CreateAbwasserBauteilMaps()
        {
            EntwässerungsObjektMerkmaleMap.AddPropertyMappings(CreateMap<EntwässerungsObjektMerkmale, DataBlockEntwässerungsObjektMerkmale_3_0>(), Converters);
            AbwasserStopfenMerkmaleMap.AddPropertyMappings(CreateMap<AbwasserStopfenMerkmale, DataBlockStopfenMerkmale_1_0>());

            // This line and the next map two different model types to the same
            // `DataBlockAnschlussteilMerkmale_4_0`.
            EntwässerungsObjektAnschlussteilMap.AddPropertyMappings(CreateMap<EntwässerungsObjektMerkmale, DataBlockAnschlussteilMerkmale_4_0>(), Converters);
            AbwasserAnschlussteilMap.AddPropertyMappings(CreateMap<AbwasserAnschlussteilMerkmale, DataBlockAnschlussteilMerkmale_4_0>(), Converters);

            EntwässerungsObjektEntnahmeSpülventilMap.AddPropertyMappings(CreateMap<EntwässerungsObjektMerkmale, DataBlockEntnahmeSpülventilMerkmale_3_0>(), Converters);
            EntwässerungsObjektEntnahmeSpülventilMitDoppelAnschlussMap.AddPropertyMappings(CreateMap<EntwässerungsObjektMerkmale, DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_3_0>(), Converters);
            EntwässerungsObjektMischverbraucherMap.AddPropertyMappings(CreateMap<EntwässerungsObjektMerkmale, DataBlockMischVerbraucherMerkmale_5_0>(), Converters);
            EntwässerungsObjektEinzelverbraucherMap.AddPropertyMappings(CreateMap<EntwässerungsObjektMerkmale, DataBlockEinzelVerbraucherMerkmale_3_0>(), Converters);
            EntwässerungsObjektSpülventilMap.AddPropertyMappings(CreateMap<EntwässerungsObjektMerkmale, DataBlockSpülventilMerkmale_3_0>(), Converters);
            // `AbwasserSicherheitstrennstationMerkmale` is mapped twice, to the station block here
            // and to the category 5 block on the next line.
            EntwässerungsObjektSicherheitstrennstationMap.AddPropertyMappings(CreateMap<AbwasserSicherheitstrennstationMerkmale, DataBlockSicherheitstrennstationMerkmale_1_0>(), Converters);
            FK5MerkmaleMap.AddPropertyMappings(CreateMap<AbwasserSicherheitstrennstationMerkmale, DataBlockSicherheitstrennstationKategorie5Merkmale_1_0>(), Converters);

            KreuzStückMerkmaleMap.AddPropertyMappings(CreateMap<KreuzStückMerkmale, DataBlockKreuzStückMerkmale_1_0>());
            // Roof drains map to 5.0, the last step of their migration chain, so older roof drain
            // blocks are brought up to 5.0 before this map applies.
            DachablaufMerkmaleMap.AddPropertyMappings(CreateMap<DachablaufMerkmale, DataBlockDachablaufMerkmale_5_0>(), Converters);
            HofablaufMerkmaleMap.AddPropertyMappings(CreateMap<HofablaufMerkmale, DataBlockHofablaufMerkmale_2_0>(), Converters);
            NotablaufMerkmaleMap.AddPropertyMappings(CreateMap<NotablaufMerkmale, DataBlockNotablaufMerkmale_4_0>(), Converters);

            // Shaft blocks map to 3.0, where both shaft 1.0 and open-shaft 1.0 data end through
            // the migrations.
            SchachtMerkmaleMap.AddPropertyMappings(CreateMap<SchachtMerkmale, DataBlockSchachtMerkmale_3_0>());
            MischwasserSchachtMerkmaleMap.AddPropertyMappings(CreateMap<MischSchachtMerkmale, DataBlockMischwasserSchachtMerkmale_1_0>());
            SchachtMit2EingängenMerkmaleMap.AddPropertyMappings(CreateMap<SchachtMit2EingängenMerkmale, DataBlockSchachtMit2EingängenMerkmale_1_0>());

            SchachtMit3EingängenMerkmaleMap.AddPropertyMappings(CreateMap<SchachtMit3EingängenMerkmale, DataBlockSchachtMit3EingängenMerkmale_1_0>());

            EntspannungspunktMerkmaleMap.AddPropertyMappings(CreateMap<EntspannungspunktMerkmale, DataBlockEntspannungspunktMerkmale_2_0>(), Converters);
            RegenspendenwechselMerkmaleMap.AddPropertyMappings(CreateMap<RegenspendenwechselMerkmale, DataBlockRegenspendenwechselMerkmale_1_0>(), Converters);
            RegenrückhalteraumMerkmaleMap.AddPropertyMappings(CreateMap<RegenrückhalteraumMerkmale, DataBlockRegenrückhalteraumMerkmale_2_0>(), Converters);

            AnfangsÜbergabePunktMap.AddPropertyMappings(CreateMap<AnfangsÜbergabePunktMerkmale, DataBlockStartBauteilMerkmale_3_0>());
            AbwasserDruckentwässerungAnfangsÜbergabePunktMap.AddPropertyMappings
                (CreateMap<AbwasserDruckentwässerungAnfangsÜbergabePunktMerkmale, DataBlockDruckentwässerungAnfangsÜbergabePunktMerkmale_1_0>());

            PumpStationMerkmaleMap.AddPropertyMappings(CreateMap<PumpStationMerkmale, DataBlockPumpStationMerkmale_1_0>());

            AnbindungsKanalMerkmaleMap.AddPropertyMappings(CreateMap<AnbindungsKanalMerkmale, DataBlockAnbindungsKanalMerkmale_2_0>());
            // `FettAbscheiderMerkmale` is mapped to two block types, the plain one here and the Tw
            // variant on the next line.
            FettAbscheiderMerkmaleMap.AddPropertyMappings(CreateMap<FettAbscheiderMerkmale, DataBlockFettAbscheiderMerkmale_1_0>());
            FettAbscheiderTwMerkmaleMap.AddPropertyMappings(CreateMap<FettAbscheiderMerkmale, DataBlockFettAbscheiderTwMerkmale_1_0>());

            // Kundeneinbauteile
            EnthärtungsanlageMerkmaleMap.AddPropertyMappings(CreateMap<EntwässerungsObjektMerkmale, DataBlockEnthärtungsanlageMerkmale_1_0>(), Converters);
            ApparatMitSwAnschlussMerkmaleMap.AddPropertyMappings(CreateMap<EntwässerungsObjektMerkmale, DataBlockApparatMitSwAnschlussMerkmale_1_0>(), Converters);

            DruckMindererMitSwAnschlussMerkmaleMap.AddPropertyMappings(CreateMap<EntwässerungsObjektMerkmale, DataBlockDruckMindererMitSwAnschlussMerkmale_1_0>(), Converters);
        }
    }
}
