/*
 * Maps WohnungsÜbergabeStationMitZirkulationMerkmale onto the same
 * DataBlockWohnungsÜbergabeStationMerkmale_2_0 type used by WohnungsÜbergabeStationMap. It uses
 * the same keys and accessors for PwhTemperatur, TweLeistung, DatanormLink, ProduktfolgeId,
 * BauteilId and KvWertTrinkwasser. It adds a Spreizung entry for the temperature spread that this
 * variant carries.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
  public static class WohnungsÜbergabeStationMitZirkulationMap
  {
    public static void AddPropertyMappings(DataBlockMap<WohnungsÜbergabeStationMitZirkulationMerkmale, DataBlockWohnungsÜbergabeStationMerkmale_2_0> map, ITypeConverters converters)
    {
      // The spread is stored as double?, but it is read back through the converters as a
      // TemperaturDifferenz? rather than a Temperatur?, so the difference type is preserved.
      map.CreatePropertyMapping("Spreizung",
                                m => converters.Convert<double?>(m.TemperaturSpreizung),
                                (m, o) => m.TemperaturSpreizung = converters.Convert<TemperaturDifferenz?>(o));

      #region Pool Eigenschaften

      // Die Properties (PWH-)Temperatur (auch in PK-Daten, BK-Daten vorhanden) und TweLeistung
      // müssen explizit definiert werden, da die DataBlockWohnungsÜbergabeStationMerkmale_2_0
      // von PWH-Temperatur/TweLeistung abgeleitet ist
      map.CreatePropertyMapping("PwhTemperatur",
                                m => converters.Convert<double?>(m.VorlaufTemperatur),
                                (m, o) => m.VorlaufTemperatur = converters.Convert<Temperatur?>(o));
      // The key TweLeistung binds to FestgelegteLeistung: the value goes out as double? and comes
      // back through the converters as Leistung?.
      map.CreatePropertyMapping("TweLeistung",
                                m => converters.Convert<double?>(m.FestgelegteLeistung),
                                (m, o) => m.FestgelegteLeistung = converters.Convert<Talrovel.Common.Domaintypes.Leistung?>(o));

      map.CreatePropertyMapping("DatanormLink",
                                m => converters.Convert<string>(m.FestgelegterDatanormLink),
                                (m, o) => m.FestgelegterDatanormLink = converters.Convert<DatanormLink>(o));

      // The ids bypass the converters; the stored object is cast straight to string, so the data
      // block must hold a string or null under these keys.
      map.CreatePropertyMapping("ProduktfolgeId",
                                m => m.FestgelegteProduktfolgeId,
                                (m, o) => m.FestgelegteProduktfolgeId = (string)o);

      map.CreatePropertyMapping("BauteilId",
                                m => m.FestgelegteBauteilId,
                                (m, o) => m.FestgelegteBauteilId = (string)o);
      #endregion

      map.CreatePropertyMapping(nameof(WohnungsÜbergabeStationMitZirkulationMerkmale.KvWertTrinkwasser)); // ReadOnly Property
    }
  }
}
