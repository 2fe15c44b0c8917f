/*
 * Builds the mapping and migration setup that converts hydraulic component attribute objects into
 * versioned persisted data blocks and back. The constructor calls CreateTypeConverter, then
 * CreateBauteilMaps, then CreateMigrations. CreateMigrations registers upgrade steps from older
 * block versions to newer or different block types, and some steps fill target fields from source
 * fields or from constants. CreateTeilstreckenMap is a protected generic helper that subclasses
 * call to map any pipe section attribute type onto the 6_0 pipe section block. Two static methods
 * write an array of ZubehörLink to one delimited string and parse such a string back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Persistence.Maps;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.IronPersistence.Mapper;
using Talrovel.Core.IronPersistence.Migration;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Persistence
{
    public abstract partial class BauteilMapper : IronMapper
    {
        /// <summary>
        /// Ends each ZubehörLink entry, including the last one, so a written string always ends
        /// with this character unless it is null.
        /// </summary>
        private const char ZeilenSeparator = '\n';
        /// <summary>
        /// Separates HerstellerId, ArtikelId and Menge within one entry; because reading splits on
        /// both characters, an id containing either of them yields a field count other than three
        /// and the whole entry is skipped on read.
        /// </summary>
        private const char SpaltenSeparator = '\r';

        protected BauteilMapper()
        {
            CreateTypeConverter();
            CreateBauteilMaps();
            CreateMigrations();
        }

        #region Migrations
        /// <summary>
        /// Each registration names a source block type and a target type, and registration order
        /// does not follow version order: the ThermoStation 2_1 to 3_0 step is registered before
        /// the 2_0 to 2_1 step.
        /// </summary>
        private void CreateMigrations()
        {
            // Each AddPropertyMigration fills the target property named by nameof from a lambda
            // over the source block, so renaming a target property breaks compilation rather than
            // silently losing the value; here the old Leistung and RücklaufTemperatur become
            // TweLeistung and TweRücklaufTemperatur.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockThermoStationMerkmale_1_0, DataBlockThermoStationMerkmale_2_0>()
                                    .AddPropertyMigration(nameof(DataBlockThermoStationMerkmale_2_0.TweLeistung), m => m.Leistung)
                                    .AddPropertyMigration(nameof(DataBlockThermoStationMerkmale_2_0.TweRücklaufTemperatur), m => m.RücklaufTemperatur));
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockThermoStationMerkmale_2_1, DataBlockThermoStationMerkmale_3_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockThermoStationMerkmale_2_0, DataBlockThermoStationMerkmale_2_1>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockEinzelVerbraucherMerkmale_1_0, DataBlockEinzelVerbraucherMerkmale_2_0>());
            // DataBlockBauteilMerkmale_1_0 is the source of several steps in this method, with
            // EinzelVerbraucher 2_0, Schacht, Stopfen and AnbindungsKanal blocks as targets.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockBauteilMerkmale_1_0, DataBlockEinzelVerbraucherMerkmale_2_0>());
            // The single FestgelegterDatanormLink and FestgelegteProduktfolgeId of the 2_0 block
            // are each copied into both the TW_ and the AW_ property, so right after migration
            // both sets hold the same values.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockEinzelVerbraucherMerkmale_2_0, DataBlockEinzelVerbraucherMerkmale_3_0>()
                                    .AddPropertyMigration(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.TW_FestgelegterDatanormLink), merkmale20 => merkmale20.FestgelegterDatanormLink)
                                    .AddPropertyMigration(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.TW_FestgelegteProduktfolgeId), merkmale20 => merkmale20.FestgelegteProduktfolgeId)
                                    .AddPropertyMigration(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.AW_FestgelegterDatanormLink), merkmale20 => merkmale20.FestgelegterDatanormLink)
                                    .AddPropertyMigration(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.AW_FestgelegteProduktfolgeId), merkmale20 => merkmale20.FestgelegteProduktfolgeId));
            // The MischVerbraucher steps from 1_0 to 4_0 name no properties; only the 4_0 to 5_0
            // step below does, splitting the single link and product sequence id into TW_ and AW_
            // copies exactly as the EinzelVerbraucher step does.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockMischVerbraucherMerkmale_1_0, DataBlockMischVerbraucherMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockMischVerbraucherMerkmale_2_0, DataBlockMischVerbraucherMerkmale_3_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockMischVerbraucherMerkmale_3_0, DataBlockMischVerbraucherMerkmale_4_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockMischVerbraucherMerkmale_4_0, DataBlockMischVerbraucherMerkmale_5_0>()
                                    .AddPropertyMigration(nameof(DataBlockMischVerbraucherMerkmale_5_0.TW_FestgelegterDatanormLink), merkmale40 => merkmale40.FestgelegterDatanormLink)
                                    .AddPropertyMigration(nameof(DataBlockMischVerbraucherMerkmale_5_0.TW_FestgelegteProduktfolgeId), merkmale40 => merkmale40.FestgelegteProduktfolgeId)
                                    .AddPropertyMigration(nameof(DataBlockMischVerbraucherMerkmale_5_0.AW_FestgelegterDatanormLink), merkmale40 => merkmale40.FestgelegterDatanormLink)
                                    .AddPropertyMigration(nameof(DataBlockMischVerbraucherMerkmale_5_0.AW_FestgelegteProduktfolgeId), merkmale40 => merkmale40.FestgelegteProduktfolgeId));
            // The 1_0 fields W45_FEST, W90_FEST, MUFF_FEST and TYP_FEST move to the 2_0 fields
            // without the suffix, and NR is copied by name; further steps take the block on to
            // 6_0, the version CreateTeilstreckenMap works with.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockTeilstreckenMerkmale_1_0, DataBlockTeilstreckenMerkmale_2_0>()
                                    .AddPropertyMigration(nameof(DataBlockTeilstreckenMerkmale_2_0.W45), block => block.W45_FEST)
                                    .AddPropertyMigration(nameof(DataBlockTeilstreckenMerkmale_2_0.W90), block => block.W90_FEST)
                                    .AddPropertyMigration(nameof(DataBlockTeilstreckenMerkmale_2_0.MUFF), block => block.MUFF_FEST)
                                    .AddPropertyMigration(nameof(DataBlockTeilstreckenMerkmale_2_0.TYP), block => block.TYP_FEST)
                                    .AddPropertyMigration(nameof(DataBlockTeilstreckenMerkmale_2_0.NR), block => block.NR));
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockEntnahmeSpülventilMerkmale_1_0, DataBlockEntnahmeSpülventilMerkmale_2_0>());
            // Blocks upgraded from 2_0 always get IsTemperaturGeführt set to the constant false;
            // the same rule is applied to the double-connection variant and to
            // DataBlockSpülventilMerkmale below.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockEntnahmeSpülventilMerkmale_2_0, DataBlockEntnahmeSpülventilMerkmale_3_0>()
                                    .AddPropertyMigration(nameof(DataBlockEntnahmeSpülventilMerkmale_3_0.IsTemperaturGeführt), block => false));
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_1_0, DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_2_0, DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_3_0>()
                                    .AddPropertyMigration(nameof(DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_3_0.IsTemperaturGeführt), block => false));
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockAnschlussteilMerkmale_1_0, DataBlockAnschlussteilMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockAnschlussteilMerkmale_2_0, DataBlockAnschlussteilMerkmale_3_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockAnschlussteilMerkmale_3_0, DataBlockAnschlussteilMerkmale_4_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockTeilstreckenMerkmale_2_0, DataBlockTeilstreckenMerkmale_3_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockTeilstreckenMerkmale_3_0, DataBlockTeilstreckenMerkmale_4_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockTeilstreckenMerkmale_4_0, DataBlockTeilstreckenMerkmale_5_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockTeilstreckenMerkmale_5_0, DataBlockTeilstreckenMerkmale_6_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_1_0, DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_1_0, DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0, DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_3_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_3_0, DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0>());
            // This step changes the block type, not only its version: a KälteMaschine 1_0 block
            // becomes a KaltwassserKühler 1_0 block, which the next step then upgrades to 2_0.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockKälteMaschineMerkmale_1_0, DataBlockKaltwassserKühlerMerkmale_1_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockKaltwassserKühlerMerkmale_1_0, DataBlockKaltwassserKühlerMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockRegulierVentilMerkmale_1_0, DataBlockKaltwasserRegulierVentilMerkmale_1_0>());
            // Tstück blocks from 1_0 carry no branch angle, so every migrated one gets
            // AbzweigWinkel of 90 degrees; 2_0 is also the block type that the TstückMerkmale map
            // in CreateBauteilMaps uses.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockTstückMerkmale_1_0, DataBlockTstückMerkmale_2_0>()
                                    .AddPropertyMigration(nameof(DataBlockTstückMerkmale_2_0.AbzweigWinkel), block => Winkel.FromGrad(90)));
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockBauteilMerkmale_1_0, DataBlockSchachtMerkmale_1_0>());
            // EntwässerungsObjekt blocks go straight from 1_0 to 3_0 in one step; no 2_0 step for
            // this block appears here.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockEntwässerungsObjektMerkmale_1_0, DataBlockEntwässerungsObjektMerkmale_3_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockSpülventilMerkmale_1_0, DataBlockSpülventilMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockSpülventilMerkmale_2_0, DataBlockSpülventilMerkmale_3_0>()
                                    .AddPropertyMigration(nameof(DataBlockSpülventilMerkmale_3_0.IsTemperaturGeführt), block => false));
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockBauteilMerkmale_1_0, DataBlockStopfenMerkmale_1_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockEinzelVerbraucherMerkmale_2_0, DataBlockStopfenMerkmale_1_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockDreiWegeMischerMerkmale_1_0, DataBlockDreiWegeMischerMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockStartBauteilMerkmale_1_0, DataBlockStartBauteilMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockStartBauteilMerkmale_2_0, DataBlockStartBauteilMerkmale_3_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockBauteilMerkmale_1_0, DataBlockAnbindungsKanalMerkmale_1_0>());
            // A Stopfen 1_0 block, itself a target of the BauteilMerkmale and EinzelVerbraucher
            // steps, is in turn the source of the SicherheitsVentil step.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockStopfenMerkmale_1_0, DataBlockSicherheitsVentilMerkmale_1_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockDruckErhöhungsAnlageMerkmale_1_0, DataBlockDruckErhöhungsAnlageMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockFußbodenHeizungsMerkmale_1_0, DataBlockFußbodenHeizungsMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockFußbodenHeizungsMerkmale_2_0, DataBlockFußbodenHeizungsMerkmale_3_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockHeizKörperMerkmale_1_0, DataBlockHeizKörperMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockHeizKörperMerkmale_2_0, DataBlockHeizKörperMerkmale_3_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockHeizKörperMerkmale_3_0, DataBlockHeizKörperMerkmale_4_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockHeizKörperMerkmale_4_0, DataBlockHeizKörperMerkmale_5_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockHeizKörperMerkmale_5_0, DataBlockHeizKörperMerkmale_6_0>());
            // Together with the BauteilMerkmale_1_0 to EinzelVerbraucher 2_0 step above, this
            // registers steps in both directions between these two block types.
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockEinzelVerbraucherMerkmale_2_0, DataBlockBauteilMerkmale_1_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockThermoBoxMerkmale_1_0, DataBlockThermoBoxMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockApparatMerkmale_1_0, DataBlockEnthärtungsanlageMerkmale_1_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockApparatMerkmale_1_0, DataBlockApparatMitSwAnschlussMerkmale_1_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockDruckMindererMerkmale_1_0, DataBlockDruckMindererMitSwAnschlussMerkmale_1_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockThermischerErzeugerMerkmale_1_0, DataBlockThermischerErzeugerMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockHeizungsVerteilerEndBauteilMerkmale_1_0, DataBlockHeizungsVerteilerEndBauteilMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockWohnungsÜbergabeStationMerkmale_1_0, DataBlockWohnungsÜbergabeStationMerkmale_2_0>());
            Migrations.RegisterMigration(new DataBlockMigration<DataBlockWärmeVerbraucherMitKvOderZetaWertMerkmale_1_0, DataBlockWärmeVerbraucherMitKvOderZetaWertMerkmale_2_0>());
        }
        #endregion


        #region BauteilMerkmale

        /// <summary>
        /// Each line creates a map from a domain attribute type to one specific block version and
        /// passes it to AddPropertyMappings of the matching map class, which adds the field
        /// mappings to it.
        /// </summary>
        private void CreateBauteilMaps()
        {
            BauteilMerkmaleMap.AddPropertyMappings(CreateMap<BauteilMerkmale, DataBlockBauteilMerkmale_1_0>());

            TstückMerkmaleMap.AddPropertyMappings(CreateMap<TstückMerkmale, DataBlockTstückMerkmale_2_0>());

            PumpenMerkmaleMap.AddPropertyMappings(CreateMap<PumpenMerkmale, DataBlockPumpenMerkmale_1_0>());

            MultiWinkelBauteilMerkmaleMap.AddPropertyMappings(CreateMap<MultiWinkelBauteilMerkmale, DataBlockMultiWinkelBauteilMerkmale_1_0>());
        }
        #endregion



        /// <summary>
        /// The new() constraint lets the map work with any TeilstreckenMerkmale subtype that has a
        /// parameterless constructor. The map is returned still open, so callers can chain further
        /// mappings for the fields of their subtype.
        /// </summary>
        protected DataBlockMap<TTeilstreckenMerkmale, DataBlockTeilstreckenMerkmale_6_0> CreateTeilstreckenMap<TTeilstreckenMerkmale>()
            where TTeilstreckenMerkmale : TeilstreckenMerkmale, new()
        {
            // Each CreatePropertyMapping pairs a block field name with a getter that reads the
            // domain object and a setter that writes it back. Quantity types such as Länge,
            // Temperatur and Verhältnis go through Converters.Convert to double? and back,
            // TeilstreckenTyp and DämmstoffBerechnungsArt through string, and int? and string
            // values are cast directly. The INS_ getters read FestgelegteDämmung with the
            // null-conditional operator, so an object without it writes null to every INS_ field,
            // while the INS_ setters call GetDämmung on each call; only the INS_METHODE and
            // INS_LAMBDA setters skip null, as they convert to the non-nullable types.
            return CreateMap<TTeilstreckenMerkmale, DataBlockTeilstreckenMerkmale_6_0>()
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.MUFF), t => t.FestgelegteAnzahlMuffen,
                                    (t, v) => t.FestgelegteAnzahlMuffen = (int?)v)
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.TYP), t => Converters.Convert<string>(t.FestgelegterTeilstreckenTyp),
                                    (t, v) => t.FestgelegterTeilstreckenTyp = Converters.Convert<TeilstreckenTyp?>(v))
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.MATERIAL), t => t.FestgelegteRohrFolgeId,
                                    (t, v) => t.FestgelegteRohrFolgeId = (string)v)
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.DN), t => t.FestgelegteNennweite,
                                    (t, v) => t.FestgelegteNennweite = (int?)v)
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.L), t => Converters.Convert<double?>(t.FestgelegteLänge),
                                    (t, v) => t.FestgelegteLänge = Converters.Convert<Länge?>(v))
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.W90), t => t.FestgelegteAnzahlWinkel90Grad,
                                    (t, v) => t.FestgelegteAnzahlWinkel90Grad = (int?)v)
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.W45), t => t.FestgelegteAnzahlWinkel45Grad,
                                    (t, v) => t.FestgelegteAnzahlWinkel45Grad = (int?)v)
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.TEMP_UMGEBUNG), t => Converters.Convert<double?>(t.FestgelegteUmgebungsTemperatur),
                                    (t, v) => t.FestgelegteUmgebungsTemperatur = Converters.Convert<Temperatur?>(v))
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.BA), t => t.BauabschnittId,
                                    (t, v) => t.BauabschnittId = (string)v)
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.NR), t => t.IstFestgelegteTeilstreckenNummer ? (int?)t.TeilstreckenNummer : null,
                                    (t, v) =>
                                    {
                                        // NR holds a number only when it is marked as fixed: with
                                        // IstFestgelegteTeilstreckenNummer true and
                                        // TeilstreckenNummer 7 the block stores 7 and reading
                                        // restores both; with the flag false the block stores null
                                        // whatever the number is.
                                        int? nummer = (int?)v;
                                        if (nummer.HasValue)
                                        {
                                            t.IstFestgelegteTeilstreckenNummer = true;
                                            t.TeilstreckenNummer = nummer.Value;
                                        }
                                        else
                                        {
                                            // A null NR only clears the flag and leaves
                                            // TeilstreckenNummer at whatever value the object
                                            // already has.
                                            t.IstFestgelegteTeilstreckenNummer = false;
                                        }
                                    })
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.INS_SD), t => Converters.Convert<double?>(t.FestgelegteDämmung?.DämmschichtDicke),
                                    (t, v) => t.GetDämmung().DämmschichtDicke = Converters.Convert<Länge?>(v))
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.INS_PROZENT), t => t.FestgelegteDämmung?.DämmschichtDickeInProzent,
                                    (t, v) => t.GetDämmung().DämmschichtDickeInProzent = (double?)v)
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.INS_ENEV), t => Converters.Convert<double?>(t.FestgelegteDämmung?.DämmungsGradNachNorm),
                                    (t, v) => t.GetDämmung().DämmungsGradNachNorm = Converters.Convert<Verhältnis?>(v))
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.INS_METHODE), t => Converters.Convert<string>(t.FestgelegteDämmung?.DämmstoffBerechnungsArt),
                                    (t, v) => { if (v != null) t.GetDämmung().DämmstoffBerechnungsArt = Converters.Convert<DämmstoffBerechnungsArt>(v); })
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.INS_MATERIAL), t => t.FestgelegteDämmung?.FestgelegteProduktfolgeId,
                                    (t, v) => t.GetDämmung().FestgelegteProduktfolgeId = (string)v)
             .CreatePropertyMapping(nameof(DataBlockTeilstreckenMerkmale_6_0.INS_LAMBDA), t => Converters.Convert<double?>(t.FestgelegteDämmung?.Wärmeleitfähigkeit),
                                    (t, v) => { if (v != null) t.GetDämmung().Wärmeleitfähigkeit = Converters.Convert<Wärmeleitfähigkeit>(v); });
        }


        /// <summary>
        /// Returns null, not an empty string, both for a null array and for an empty one, since
        /// links?.Any() is null or false in those cases.
        /// </summary>
        public static string ZubehörLinksToString(ZubehörLink[] links)
        {
            if (links?.Any() != true)
            {
                return null;
            }

            StringBuilder result = new StringBuilder();
            foreach (ZubehörLink link in links)
            {
                // The quantity is written with the invariant number format, as is the first parse
                // in ZubehörLinksFromString.
                string linkString = $"{link.DatanormLink.HerstellerId}{SpaltenSeparator}{link.DatanormLink.ArtikelId}" +
                                    $"{SpaltenSeparator}{link.Menge.ToString(CultureInfo.InvariantCulture)}{ZeilenSeparator}";
                result.Append(linkString);
            }

            return result.ToString();
        }

        public static ZubehörLink[] ZubehörLinksFromString(string links)
        {
            // A null or empty string gives null rather than an empty array, matching what
            // ZubehörLinksToString writes for no links.
            if (string.IsNullOrEmpty(links))
            {
                return null;
            }

            List<ZubehörLink> result = new List<ZubehörLink>();
            // The line separator after the last entry leaves a final empty piece after the split;
            // it has one field and is skipped by the count check below, so H1, A2, 1.5 plus the
            // separator yields exactly one link.
            string[] linkStrings = links.Split(ZeilenSeparator);
            foreach (string linkString in linkStrings)
            {
                string[] values = linkString.Split(SpaltenSeparator);
                // Lines with a field count other than three, or with a quantity that does not
                // parse, are dropped silently instead of failing the whole string. Quantities
                // written before in the current culture's format are still read.
                if (values.Length !=3 || (!double.TryParse(values[2], NumberStyles.Float, CultureInfo.InvariantCulture, out double amount) && !double.TryParse(values[2], out amount)))
                {
                    continue;
                }

                // The first two fields are passed to DatanormLink as they are, with no trimming
                // and no check for empty values.
                ZubehörLink link = new ZubehörLink(new DatanormLink(values[0], values[1]), amount);
                result.Add(link);
            }
            // A non-empty string in which every entry is skipped yields an empty array, not null.
            return result.ToArray();
        }
    }
}
