/*
 * Registers, on the map for version 3.0 of the single consumer data block, how stored fields
 * correspond to EinzelVerbraucherMerkmale. Three tapping point quantities on the nested ZapfStelle
 * object go through the type converters. They are nullable doubles in storage and typed volume
 * flow, pressure and length values in the domain. The other fields are registered by name, two of
 * them with a second name because their stored names carry a TW_ prefix.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
  using Talrovel.Core.Hydraulic.Persistence.Data;
  using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
  using Talrovel.Core.IronPersistence.Mapper;

  /// <summary>
  /// Provides services to load and/or module  <see cref="EinzelVerbraucherMerkmale"/> instances.
  /// </summary>
  public static class EinzelVerbraucherMerkmaleMap
  {
    /// <summary>
    /// Creates and adds the property almp entries for the <see cref="DataBlockEinzelVerbraucherMerkmale_3_0"/> data block.
    /// </summary>
    /// <param name="map"> The map on which to apply the property mapping a function. </param>
    /// <param name="converters"> The type converters.</param>
    public static void AddPropertyMappings(DataBlockMap<EinzelVerbraucherMerkmale, DataBlockEinzelVerbraucherMerkmale_3_0> map, ITypeConverters converters)
    {
      // The getter and setter both go through m.ZapfStelle, so that object must exist before this
      // mapping reads or writes. A null stored value is passed to the converter unchanged.
      map.CreatePropertyMapping(
        nameof(DataBlockEinzelVerbraucherMerkmale_3_0.ZapfstelleVolumenstrom),
        m => converters.Convert<double?>(m.ZapfStelle.Volumenstrom),
        (m, v) =>
        {
          m.ZapfStelle.Volumenstrom = converters.Convert<Talrovel.Common.Domaintypes.Hydraulik.Volumenstrom?>(v);
          return;
        });
      map.CreatePropertyMapping(
        nameof(DataBlockEinzelVerbraucherMerkmale_3_0.ZapfstelleMindestFließDruck),
        m => converters.Convert<double?>(m.ZapfStelle.MindestFließDruck),
        (m, v) =>
        {
          // The minimum flow pressure becomes a Druck, not the DruckVerlust type used for pressure
          // losses in the flow heater map.
          m.ZapfStelle.MindestFließDruck = converters.Convert<Talrovel.Common.Domaintypes.Thermodynamik.Druck?>(v);
          return;
        });
      map.CreatePropertyMapping(
        nameof(DataBlockEinzelVerbraucherMerkmale_3_0.ZapfstelleGeodätischeHöhe),
        m => converters.Convert<double?>(m.ZapfStelle.GeodätischeHöhe),
        (m, v) =>
        {
          // The geodetic height converts to a geometric Länge.
          m.ZapfStelle.GeodätischeHöhe = converters.Convert<Talrovel.Common.Domaintypes.Geometrie.Länge?>(v);
          return;
        });
      // These are name-only registrations with no converter supplied, so no conversion step is
      // defined for them here.
      map.CreatePropertyMapping(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.IstSpülrelevant));
      map.CreatePropertyMapping(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.DurchflussBerechnungsTyp));
      map.CreatePropertyMapping(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.NutzungsartId));
      map.CreatePropertyMapping(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.NutzungseinheitId));
      map.CreatePropertyMapping(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.AusstattungsMusterId));
      map.CreatePropertyMapping(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.VorwandSystemId));

      // The stored names start with TW_, and the second argument gives the same name without that
      // prefix.
      map.CreatePropertyMapping(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.TW_FestgelegterDatanormLink), "FestgelegterDatanormLink");
      map.CreatePropertyMapping(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.TW_FestgelegteProduktfolgeId), "FestgelegteProduktfolgeId");
      // FestgelegteBauteilId has no prefix, so it is registered by its own name alone.
      map.CreatePropertyMapping(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.FestgelegteBauteilId));
    }
  }
}
