/*
 * Maps WohnungsÜbergabeStationMerkmale onto version 2.0 of its data block. Five entries use
 * explicit keys with custom accessors because the keys differ from the property names. Temperature
 * and power pass through the converters as double?, the Datanorm link is stored as a string, and
 * the two ids are copied as strings directly. KvWertTrinkwasser is the only entry mapped by name.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
  public static class WohnungsÜbergabeStationMap
  {
    public static void AddPropertyMappings(DataBlockMap<WohnungsÜbergabeStationMerkmale, DataBlockWohnungsÜbergabeStationMerkmale_2_0> map, ITypeConverters converters)
    {
      #region Pool Eigenschaften

      // Die Properties (PWH-)Temperatur (auch in PK-Daten, BK-Daten vorhanden) und TweLeistung
      // müssen explizit definiert werden, da die DataBlockWohnungsÜbergabeStationMerkmale_2_0
      // von PWH-Temperatur/TweLeistung abgeleitet ist
      map.CreatePropertyMapping("PwhTemperatur",
                                m => converters.Convert<double?>(m.VorlaufTemperatur),
                                (m, o) => m.VorlaufTemperatur = converters.Convert<Temperatur?>(o));
      map.CreatePropertyMapping("TweLeistung",
                                m => converters.Convert<double?>(m.FestgelegteLeistung),
                                (m, o) => m.FestgelegteLeistung = converters.Convert<Talrovel.Common.Domaintypes.Leistung?>(o));

      // The link is written out as a string and turned back into a DatanormLink through the
      // converters when loaded.
      map.CreatePropertyMapping("DatanormLink",
                                m => converters.Convert<string>(m.FestgelegterDatanormLink),
                                (m, o) => m.FestgelegterDatanormLink = converters.Convert<DatanormLink>(o));

      // No converter is used here; the setter casts the stored object to string, so a non-null
      // value of any other type throws an InvalidCastException.
      map.CreatePropertyMapping("ProduktfolgeId",
                                m => m.FestgelegteProduktfolgeId,
                                (m, o) => m.FestgelegteProduktfolgeId = (string)o);

      map.CreatePropertyMapping("BauteilId",
                                m => m.FestgelegteBauteilId,
                                (m, o) => m.FestgelegteBauteilId = (string)o);
      #endregion

      map.CreatePropertyMapping(nameof(WohnungsÜbergabeStationMerkmale.KvWertTrinkwasser)); // ReadOnly Property
    }
  }
}
