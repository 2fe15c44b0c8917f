/*
 * Registers how a WärmeErzeugerMerkmale object maps onto a stored
 * DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0 block. Six named fields get a
 * getter that turns the domain quantity into double? and a setter that converts the stored object
 * back to the matching nullable domain type, both through the supplied converters. Five further
 * names are registered with null getter and setter.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps {
  public static class WärmeErzeugerMerkmaleDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmaleMap {
    public static void AddPropertyMappings(
      DataBlockMap<WärmeErzeugerMerkmale, DataBlockSpeicherTrinkwasserErwärmerMitZirkulationMerkmale_2_0
      > map, ITypeConverters converters) {
      map.CreatePropertyMapping("FestgelegteLeistung",
        m => converters.Convert<double?>(m.AbgabeLeistung),
        (m, o) => m.AbgabeLeistung = converters.Convert<Leistung?>(o));
      // The stored names do not always match the property names ("VL_TEMP" here, "RL_TEMP",
      // "SpeicherVolumen" below), so these strings cannot be swapped for nameof without changing
      // the stored field names.
      map.CreatePropertyMapping("VL_TEMP",
        m => converters.Convert<double?>(m.FestgelegteVorlaufTemperatur),
        (m, o) =>
          m.FestgelegteVorlaufTemperatur = converters.Convert<Temperatur?>(o));
      map.CreatePropertyMapping("RL_TEMP",
        m => converters.Convert<double?>(m.FestgelegteRücklaufTemperatur),
        (m, o) =>
          m.FestgelegteRücklaufTemperatur = converters.Convert<Temperatur?>(o));
      map.CreatePropertyMapping("FestgelegterZetaWert",
        m => converters.Convert<double?>(m.ZetaWert),
        (m, o) => m.ZetaWert = converters.Convert<ZetaWert?>(o));
      map.CreatePropertyMapping("FestgelegterKvWert",
        m => converters.Convert<double?>(m.KvWert),
        (m, o) => m.KvWert = converters.Convert<KvWert?>(o));
      map.CreatePropertyMapping("SpeicherVolumen",
        m => converters.Convert<double?>(m.FestgelegterInhalt),
        (m, o) => m.FestgelegterInhalt = converters.Convert<Volumen?>(o));
      // These five names match the literal names in WärmeErzeugerMerkmaleMap.
      map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
      map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
      map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
      map.CreatePropertyMapping("FestgelegtesMaximumTemperaturregler", null, null);
      map.CreatePropertyMapping("FestgelegteSicherheitsTemperaturBegrenzung", null, null);
    }
  }
}
