/*
 * Registers how a heat exchanger's characteristics map to and from the version 1.0 persistence
 * data block. Each mapping names a data-block column, a getter that turns the domain value into a
 * plain double? or string, and a setter that converts the stored object back into the domain type.
 * Consumer values are read from and written to m.Verbraucher. Producer values and both
 * temperature-control limits use m.Erzeuger. Three columns are registered with no getter or
 * setter. The map must receive these registrations before it is used for reading or writing.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;
using System;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    /// <summary>
    /// Holds no state; all mapping work happens in AddPropertyMappings against the map passed in.
    /// </summary>
    public static class WärmeTauscherMerkmaleMap
	{
		/// <summary>
		/// Uses the supplied converters in both directions, so each stored value round-trips
		/// through double? (or string) and the matching nullable domain type.
		/// </summary>
		public static void AddPropertyMappings(DataBlockMap<WärmeTauscherMerkmale, DataBlockWärmeTauscherMerkmale_1_0> map, ITypeConverters converters)
		{
			// Verbraucher
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.VerbraucherZetaWert),
				m => converters.Convert<double?>(m.Verbraucher.ZetaWert),
				(m, o) =>
				{ m.Verbraucher.ZetaWert = converters.Convert<Talrovel.Common.Domaintypes.Hydraulik.ZetaWert?>(o); });
			// Kv and zeta are stored as bare numbers; the setter rebuilds the nullable KvWert from
			// the stored object.
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.VerbraucherKvWert),
				m => converters.Convert<double?>(m.Verbraucher.KvWert),
				(m, o) =>
				{ m.Verbraucher.KvWert = converters.Convert<Talrovel.Common.Domaintypes.Hydraulik.KvWert?>(o); });
			// The fixed supply and return temperatures of the consumer side are kept as two
			// independent nullable columns.
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.VerbraucherFestgelegteVorlaufTemperatur),
				m => converters.Convert<double?>(m.Verbraucher.FestgelegteVorlaufTemperatur),
				(m, o) =>
				{ m.Verbraucher.FestgelegteVorlaufTemperatur = converters.Convert<Talrovel.Common.Domaintypes.Thermodynamik.Temperatur?>(o); });
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.VerbraucherFestgelegteRücklaufTemperatur),
				m => converters.Convert<double?>(m.Verbraucher.FestgelegteRücklaufTemperatur),
				(m, o) =>
				{ m.Verbraucher.FestgelegteRücklaufTemperatur = converters.Convert<Talrovel.Common.Domaintypes.Thermodynamik.Temperatur?>(o); });
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.VerbraucherLeistung),
				m => converters.Convert<double?>(m.Verbraucher.Leistung),
				(m, o) =>
				{ m.Verbraucher.Leistung = converters.Convert<Talrovel.Common.Domaintypes.Leistung?>(o); });
			// The consumer's volume is persisted only when it has been fixed; the converter yields
			// a nullable Volumen on load.
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.VerbraucherFestgelegterInhalt),
				m => converters.Convert<double?>(m.Verbraucher.FestgelegterInhalt),
				(m, o) =>
				{ m.Verbraucher.FestgelegterInhalt = converters.Convert<Talrovel.Common.Domaintypes.Geometrie.Volumen?>(o); });

			// Erzeuger
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.ErzeugerZetaWert),
				m => converters.Convert<double?>(m.Erzeuger.ZetaWert),
				(m, o) =>
				{ m.Erzeuger.ZetaWert = converters.Convert<Talrovel.Common.Domaintypes.Hydraulik.ZetaWert?>(o); });
			// Producer columns mirror the consumer ones but write to m.Erzeuger, so a swapped side
			// would load values into the wrong half.
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.ErzeugerKvWert),
				m => converters.Convert<double?>(m.Erzeuger.KvWert),
				(m, o) =>
				{ m.Erzeuger.KvWert = converters.Convert<Talrovel.Common.Domaintypes.Hydraulik.KvWert?>(o); });
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.ErzeugerAbgabeLeistung),
				m => converters.Convert<double?>(m.Erzeuger.AbgabeLeistung),
				(m, o) =>
				{ m.Erzeuger.AbgabeLeistung = converters.Convert<Talrovel.Common.Domaintypes.Leistung?>(o); });
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.ErzeugerFestgelegteVorlaufTemperatur),
				m => converters.Convert<double?>(m.Erzeuger.FestgelegteVorlaufTemperatur),
				(m, o) =>
				{ m.Erzeuger.FestgelegteVorlaufTemperatur = converters.Convert<Talrovel.Common.Domaintypes.Thermodynamik.Temperatur?>(o); });
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.ErzeugerFestgelegteRücklaufTemperatur),
				m => converters.Convert<double?>(m.Erzeuger.FestgelegteRücklaufTemperatur),
				(m, o) =>
				{ m.Erzeuger.FestgelegteRücklaufTemperatur = converters.Convert<Talrovel.Common.Domaintypes.Thermodynamik.Temperatur?>(o); });
			// The fluid id is stored as text, passing through the converter as a string in both
			// directions.
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.ErzeugerFestgelegteFluidId),
				m => converters.Convert<string>(m.Erzeuger.FestgelegteFluidId),
				(m, o) =>
				{ m.Erzeuger.FestgelegteFluidId = converters.Convert<string>(o); });
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.ErzeugerFestgelegterInhalt),
				m => converters.Convert<double?>(m.Erzeuger.FestgelegterInhalt),
				(m, o) =>
				{ m.Erzeuger.FestgelegterInhalt = converters.Convert<Talrovel.Common.Domaintypes.Geometrie.Volumen?>(o); });

			// Temperaturregler
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.FestgelegtesMaximumTemperaturregler),
				m => converters.Convert<double?>(m.Erzeuger.FestgelegtesMaximumTemperaturregler),
				(m, o) =>
				{ m.Erzeuger.FestgelegtesMaximumTemperaturregler = converters.Convert<Talrovel.Common.Domaintypes.Thermodynamik.Temperatur?>(o); });
			// Although grouped as controller values, both limits live on the producer object.
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.FestgelegteSicherheitsTemperaturBegrenzung),
				m => converters.Convert<double?>(m.Erzeuger.FestgelegteSicherheitsTemperaturBegrenzung),
				(m, o) =>
				{ m.Erzeuger.FestgelegteSicherheitsTemperaturBegrenzung = converters.Convert<Talrovel.Common.Domaintypes.Thermodynamik.Temperatur?>(o); });

			// Sonstiges
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.FestgelegterDatanormLink), null, null);
			// Null getter and setter mean this mapping reads nothing from the domain object and
			// writes nothing back to it.
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.FestgelegteProduktfolgeId), null, null);
			// Like the two mappings above it, this registers the column with no getter or setter,
			// so no domain value is read or written.
			map.CreatePropertyMapping(nameof(DataBlockWärmeTauscherMerkmale_1_0.FestgelegteBauteilId), null, null);
		}
	}
}
