namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
  using Talrovel.Common.Domaintypes.Hydraulik;
  using Talrovel.Core.Hydraulic.Persistence.Data;
  using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
  using Talrovel.Core.IronPersistence.Mapper;

  /// <summary>
  /// Provides services to load and/or module <see cref="DurchlaufTrinkwasserErwärmerMitKvsWertMerkmaleMap"/> data
  /// instances.
  /// </summary>
  public static class DurchlaufTrinkwasserErwärmerMitKvsWertMerkmaleMap
  {
    /// <summary>
    /// Creates and adds the property almp entries for the <see cref="DataBlockDurchlaufTrinkwasserErwärmerMitKvsWert_1_0"/> version 1.0
    /// </summary>
    /// <param name="map"> The map on which to apply the property mapping a function. </param>
    /// <param name="converters"> The type converters.</param>
    public static void AddPropertyMappings(DataBlockMap<DurchlaufTrinkwasserErwärmerMitKvsWertMerkmale, DataBlockDurchlaufTrinkwasserErwärmerMitKvsWert_1_0> map, ITypeConverters converters)
    {
      // The first argument names the stored data block property and the second the domain
      // property; names differ here, so both are given and renaming either side breaks the mapping
      // silently.
      map.CreatePropertyMapping("Spreizung", "TemperaturSpreizung");
      map.CreatePropertyMapping("PwhTemperatur", "VorlaufTemperatur");
      map.CreatePropertyMapping("Leistung", "FestgelegteLeistung");
      map.CreatePropertyMapping("DatanormLink", "FestgelegterDatanormLink");
      map.CreatePropertyMapping("ProduktfolgeId", "FestgelegteProduktfolgeId");
      map.CreatePropertyMapping("BauteilId", "FestgelegteBauteilId");
      // Kv value is stored as a plain nullable double; the getter converts the domain value on
      // save and the setter converts back on load, so null survives both directions.
      map.CreatePropertyMapping(
        nameof(DataBlockDurchlaufTrinkwasserErwärmerMitKvsWert_1_0.KvWert),
        m => converters.Convert<double?>(m.ApparatMerkmale.FestgelegterKvWert),
        (m, v) =>
        {
          // The value is written into the nested ApparatMerkmale object, so that object has to
          // exist before the setter runs.
          m.ApparatMerkmale.FestgelegterKvWert = converters.Convert<KvWert?>(v);
          return;
        });
    }
  }
}
