/*
 * Registers, on the map for version 2.0 of the flow heater data block with switching pressure, how
 * each stored field corresponds to the characteristics object. Five quantities live on the nested
 * ApparatMerkmale object. They go through the supplied type converters, stored as nullable doubles
 * and held in the domain as typed nullable quantities. The remaining fields are registered by name
 * only, one of them together with a second name.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
  using Talrovel.Core.Hydraulic.Persistence.Data;
  using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
  using Talrovel.Core.IronPersistence.Mapper;

  /// <summary>
  /// Provides services to load and/or module <see cref="DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmaleMap"/> data
  /// instances.
  /// </summary>
  public static class DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmaleMap
  {
    /// <summary>
    /// Creates and adds the property almp entries for the <see cref="DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0"/> version 2.0
    /// </summary>
    /// <param name="map"> The map on which to apply the property mapping a function. </param>
    /// <param name="converters"> The type converters.</param>
    public static void AddPropertyMappings(DataBlockMap<DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale, DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0> map, ITypeConverters converters)
    {
      // The getter reads the nested value and converts it to double? for the data block. The
      // setter converts the stored double? back into a nullable Volumenstrom. Both dereference
      // m.ApparatMerkmale, so that object must be non-null whenever this mapping reads or writes.
      map.CreatePropertyMapping(
        nameof(DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0.FestgelegterNenndurchfluss),
        m => converters.Convert<double?>(m.ApparatMerkmale.FestgelegterNenndurchfluss),
        (m, o) =>
        {
          // The incoming value is handed to the converter as it arrives, so a missing stored value
          // reaches the converter as a null double?.
          m.ApparatMerkmale.FestgelegterNenndurchfluss = converters.Convert<Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom?>(o);
          return;
        });
      map.CreatePropertyMapping(
        nameof(DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0.FestgelegterMaxDruckverlust),
        m => converters.Convert<double?>(m.ApparatMerkmale.FestgelegterMaxDruckverlust),
        (m, o) =>
        {
          // The maximum pressure loss converts to the thermodynamic DruckVerlust type, the same
          // target type the switching pressure difference below uses.
          m.ApparatMerkmale.FestgelegterMaxDruckverlust = converters.Convert<Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust?>(o);
          return;
        });
      map.CreatePropertyMapping(
        nameof(DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0.FestgelegteMaxGeschwindigkeit),
        m => converters.Convert<double?>(m.ApparatMerkmale.FestgelegteMaxGeschwindigkeit),
        (m, o) =>
        {
          // The maximum velocity converts to StrömungsGeschwindigkeit and follows the same read
          // and write pattern as the other nested quantities.
          m.ApparatMerkmale.FestgelegteMaxGeschwindigkeit = converters.Convert<Talrovel.Common.Domaintypes.Hydraulik.StrömungsGeschwindigkeit?>(o);
          return;
        });
      map.CreatePropertyMapping(
        nameof(DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0.FestgelegterKvWert),
        m => converters.Convert<double?>(m.ApparatMerkmale.FestgelegterKvWert),
        (m, o) =>
        {
          // The stored kv value converts to a nullable KvWert, in the same form as the kv value of
          // the other flow heater map.
          m.ApparatMerkmale.FestgelegterKvWert = converters.Convert<Talrovel.Common.Domaintypes.Hydraulik.KvWert?>(o);
          return;
        });
      map.CreatePropertyMapping(
        nameof(DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0.FestgelegteSchaltdruckdifferenz),
        m => converters.Convert<double?>(m.ApparatMerkmale.FestgelegteSchaltdruckdifferenz),
        (m, o) =>
        {
          // The switching pressure difference is held as a DruckVerlust rather than a Druck, just
          // as the maximum pressure loss above is.
          m.ApparatMerkmale.FestgelegteSchaltdruckdifferenz = converters.Convert<Talrovel.Common.Domaintypes.Thermodynamik.DruckVerlust?>(o);
          return;
        });
      // FestgelegtePwhTemperatur is registered together with the name VorlaufTemperatur rather
      // than by its own name alone, unlike the four registrations below.
      map.CreatePropertyMapping(nameof(DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0.FestgelegtePwhTemperatur), "VorlaufTemperatur");
      // These four pass only the data block property name, with no converter and no second name.
      map.CreatePropertyMapping(nameof(DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0.FestgelegteLeistung));
      map.CreatePropertyMapping(nameof(DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0.FestgelegterDatanormLink));
      map.CreatePropertyMapping(nameof(DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0.FestgelegteProduktfolgeId));
      map.CreatePropertyMapping(nameof(DataBlockDurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale_2_0.FestgelegteBauteilId));
    }
  }
}
