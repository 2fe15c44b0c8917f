/*
 * Builds the persistence mapping for heating components. The constructor first pairs each domain
 * Merkmale type with a versioned data block type, and a static helper class per component adds
 * that component's properties. It then adds the base class's pipe-section map, an enum-to-text
 * converter for AntriebsArt, and finally migrations that turn older data block types into newer
 * ones. Several helpers receive the shared Converters registry, and some domain types share one
 * block type or are mapped to two. All setup happens inside the constructor, so a new instance is
 * fully configured when it is created.
 */
using Talrovel.Core.Hydraulic.Fluid.Persistence;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.IronPersistence.Migration;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence
{
	/// <summary>
	/// The base constructor runs first, so every map, converter and migration registered here is
	/// added on top of the base mapper's own setup.
	/// </summary>
	public class HeizungBauteilMapper : FluidBauteilMapper
	{
		public HeizungBauteilMapper()
		{
			this.CreateHeizungBauteilMaps();
			// The generic base helper is given TeilstreckenMerkmale as the pipe-section domain
			// type.
			base.CreateTeilstreckenMap<TeilstreckenMerkmale>();

			// The two arrays are paired by position: Ohne is stored as "ohne", Antrieb230Volt as
			// "230V", Antrieb24Volt as "24V" and Antrieb24VoltMit10VoltSteuerung as "24V0-10V". A
			// new enum member needs an entry at the same index in both arrays.
			base.Converters.RegisterEnumConverter<AntriebsArt>(new[]
			                                                   {
				                                                   AntriebsArt.Ohne,
					                                                   AntriebsArt.Antrieb230Volt,
					                                                   AntriebsArt.Antrieb24Volt,
					                                                   AntriebsArt.Antrieb24VoltMit10VoltSteuerung
			                                                   },
			                                                   new[]
			                                                   {
				                                                   "ohne",
					                                                   "230V",
					                                                   "24V",
					                                                   "24V0-10V"
			                                                   });

			// Migrations are registered last, after every data block map above exists.
			this.CreateMigrations();
		}

		/// <summary>
		/// Each call creates a map from a domain type to one data block version and lets the helper
		/// add its properties. Helpers for blocks with converted values also take Converters. The
		/// pairings are not one-to-one: both ThermoStation variants share
		/// DataBlockThermoStationMerkmale_3_0, both apartment station variants share
		/// DataBlockWohnungsÜbergabeStationMerkmale_2_0, and the hot-water storage block with
		/// circulation is the target of two maps.
		/// </summary>
		private void CreateHeizungBauteilMaps()
		{
			HeizungsFüllArmaturHzMerkmaleMap.AddPropertyMappings(CreateMap<HeizungsFüllArmaturHzMerkmale, DataBlockEinzelVerbraucherMerkmale_3_0>());
			TrinkwasserErwärmerHeizungSpeicherTrinkwasserErwärmerMitZirkulationMerkmaleMap.AddPropertyMappings(CreateMap<TrinkwasserErwärmerHeizungMerkmale, DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0>(), Converters);

			ThermoStationHeizungMerkmaleMap.AddPropertyMappings(CreateMap<ThermoStationHeizungMerkmale, DataBlockThermoStationMerkmale_3_0>(), Converters);
			ThermoStationHeizungMitHeizungsAnbindungMerkmaleMap.AddPropertyMappings(CreateMap<ThermoStationHeizungMitHeizungsAnbindungMerkmale, DataBlockThermoStationMerkmale_3_0>(), Converters);

			ThermischerVerbraucherMitKvOderZetaWertMerkmaleMap.AddPropertyMappings(CreateMap<ThermischerVerbraucherMitKvOderZetaWertMerkmale, DataBlockWärmeVerbraucherMitKvOderZetaWertMerkmale_2_0>());

			HeizungsErsatzBauteilMerkmaleMap.AddPropertyMappings(CreateMap<HeizungsErsatzBauteilMerkmale, DataBlockHeizungsErsatzBauteilMerkmale_1_0>());
			FußbodenHeizungsMerkmaleMap.AddPropertyMappings(CreateMap<FußbodenHeizungsMerkmale, DataBlockFußbodenHeizungsMerkmale_3_0>());

			HeizKörperMerkmaleMap.AddPropertyMappings(CreateMap<HeizKörperMerkmale, DataBlockHeizKörperMerkmale_6_0>());
			HeizflächenMerkmaleMap.AddPropertyMappings(CreateMap<HeizflächenMerkmale, DataBlockHeizflächenMerkmale_2_0>());

			DreiWegeMischerMerkmaleMap.AddPropertyMappings(CreateMap<DreiWegeMischerMerkmale, DataBlockDreiWegeMischerMerkmale_2_0>());

			// The heating distributor helpers map the ThermischerVerteiler domain types, not types
			// named after the heating distributor.
			HeizungsVerteilerMerkmaleMap.AddPropertyMappings(CreateMap<ThermischerVerteilerMerkmale, DataBlockHeizungsVerteilerMerkmale_1_0>());
			HeizungsVerteilerEndBauteilMerkmaleMap.AddPropertyMappings(CreateMap<ThermischerVerteilerEndBauteilMerkmale, DataBlockHeizungsVerteilerEndBauteilMerkmale_2_0>());

			HydraulischeWeicheMerkmaleMap.AddPropertyMappings(CreateMap<HydraulischeWeicheMerkmale, DataBlockHydraulischeWeicheMerkmale_1_0>());
			PufferspeicherDurchflossenMerkmaleMap.AddPropertyMappings(CreateMap<PufferspeicherDurchflossenMerkmale, DataBlockPufferspeicherDurchflossenMerkmale_1_0>());

			ThermostatventilMerkmaleMap.AddPropertyMappings(CreateMap<ThermostatventilMerkmale, DataBlockThermostatventilMerkmale_1_0>());
			ThermostatventilMitVolumenstromReglerMerkmaleMap.AddPropertyMappings(CreateMap<ThermostatventilMitVolumenstromReglerMerkmale, DataBlockThermostatventilMitVolumenstromReglerMerkmale_1_0>());
			ThermischerErzeugerMerkmaleMap.AddPropertyMappings(CreateMap<ThermischerErzeugerMerkmale, DataBlockThermischerErzeugerMerkmale_2_0>());
			// ThermischerErzeugerMerkmale gets a second map here, to the hot-water storage block
			// also used for TrinkwasserErwärmerHeizungMerkmale. This is in addition to its map to
			// DataBlockThermischerErzeugerMerkmale_2_0 just above.
			ThermischerErzeugerMerkmaleDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmaleMap.AddPropertyMappings(CreateMap<ThermischerErzeugerMerkmale, DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_4_0>(), Converters);

			RücklaufverschraubungMerkmaleMap.AddPropertyMappings(CreateMap<RücklaufverschraubungMerkmale, DataBlockRücklaufverschraubungMerkmale_1_0>());

			HeizungsTerminierungsArmaturMerkmaleMap.AddPropertyMappings(CreateMap<HeizungsTerminierungsArmaturMerkmale, DataBlockStopfenMerkmale_1_0>());

			HeizungsSicherheitsVentilMerkmaleMap.AddPropertyMappings(CreateMap<HeizungsSicherheitsVentilMerkmale, DataBlockSicherheitsVentilMerkmale_1_0>(), Converters);

			WohnungsÜbergabeStationMap.AddPropertyMappings(CreateMap<WohnungsÜbergabeStationHeizungMerkmale, DataBlockWohnungsÜbergabeStationMerkmale_2_0>(), Converters);
			WohnungsÜbergabeStationMitHeizungsAnbindungMerkmaleMap.AddPropertyMappings(CreateMap<WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale, DataBlockWohnungsÜbergabeStationMerkmale_2_0>(), Converters);
			WärmeTauscherMerkmaleMap.AddPropertyMappings(CreateMap<WärmeTauscherMerkmale, DataBlockWärmeTauscherMerkmale_1_0>(), Converters);

			EinrohrVentilMerkmaleMap.AddPropertyMappings(CreateMap<EinrohrVentilMerkmale, DataBlockEinrohrVentilMerkmale_1_0>());
			EinrohrThermostatVentilMerkmaleMap.AddPropertyMappings(CreateMap<EinrohrThermostatVentilMerkmale, DataBlockEinrohrThermostatVentilMerkmale_1_0>());
			EinrohrVolumenstromReglerMerkmaleMap.AddPropertyMappings(CreateMap<EinrohrVolumenstromReglerMerkmale, DataBlockEinrohrVolumenstromReglerMerkmale>());
		}

		/// <summary>
		/// Each migration names an older source block and a target block. Where property rules are
		/// given, each one computes a target property from the source instance m.
		/// </summary>
		private void CreateMigrations()
		{
			// Turns an old thermal station block into the hot-water storage block. Fields that
			// have no counterpart in the old block are set to null, and the rest come from renamed
			// source properties. For the power, the (object) cast lets ?? pick TweLeistung when it
			// has a value and HeizungsLeistung otherwise: with TweLeistung null and
			// HeizungsLeistung 12, the result is 12.
			this.Migrations.RegisterMigration(new DataBlockMigration<DataBlockThermoStationMerkmale_2_1, DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0>()
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.FestgelegterEingangsZetaWert), m => null)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.FestgelegterAusgangsZetaWert), m => null)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.FestgelegtePwhTemperatur), m => m.PwhTemperatur)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.FestgelegteLeistung), m => (object)m.TweLeistung ?? m.HeizungsLeistung)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.FestgelegterDatanormLink), m => m.DatanormLink)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.FestgelegteProduktfolgeId), m => m.ProduktfolgeId)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.FestgelegteBauteilId), m => m.BauteilId)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.FestgelegteTemperaturSpreizung), m => m.Spreizung)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.SpeicherVolumen), m => null)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.RL_TEMP), m => m.HeizungsRücklaufTemperatur)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.VL_TEMP), m => m.VorlaufTemperatur)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.IsVorrangschaltung), m => m.IsVorrangschaltung)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.FestgelegterKvWert), m => null)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.FestgelegterZetaWert), m => null)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.FestgelegtesMaximumTemperaturregler), m => null)
				                                  .AddPropertyMigration(nameof(DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0.FestgelegteSicherheitsTemperaturBegrenzung), m => null));

			// These migrations carry no property rules, so the field mapping is left to
			// DataBlockMigration's default behaviour.
			this.Migrations.RegisterMigration(new DataBlockMigration<DataBlockWärmeErzeugerMerkmale_1_0, DataBlockThermischerErzeugerMerkmale_2_0>());
			// A plain component block is upgraded straight to the thermostat valve block.
			this.Migrations.RegisterMigration(new DataBlockMigration<DataBlockBauteilMerkmale_1_0, DataBlockThermostatventilMerkmale_1_0>());
			this.Migrations.RegisterMigration(new DataBlockMigration<DataBlockRegulierVentilMerkmale_2_0, DataBlockThermostatventilMitVolumenstromReglerMerkmale_1_0>());
			// Old hydraulic separator blocks migrate to the flow-through buffer storage block,
			// while DataBlockHydraulischeWeicheMerkmale_1_0 is also still mapped for
			// HydraulischeWeicheMerkmale above.
			this.Migrations.RegisterMigration(new DataBlockMigration<DataBlockHydraulischeWeicheMerkmale_1_0, DataBlockPufferspeicherDurchflossenMerkmale_1_0>());
		}
	}
}
