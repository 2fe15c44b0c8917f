namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
  using Talrovel.Core.Hydraulic.Persistence.Data;
  using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Apparate;
  using Talrovel.Core.IronPersistence.Mapper;

  /// <summary>
  /// Provides services to load and/or module  <see cref="EnthärtungsanlageMerkmale"/> instances.
  /// </summary>
  public static class EnthärtungsanlageMerkmaleMap
  {
    /// <summary>
    /// Creates and adds the property almp entries for the <see cref="DataBlockEnthärtungsanlageMerkmale_1_0"/> data block.
    /// </summary>
    /// <param name="map"> The map on which to apply the property mapping a function. </param>
    public static void AddPropertyMappings(DataBlockMap<EnthärtungsanlageMerkmale, DataBlockEnthärtungsanlageMerkmale_1_0> map)
    {
      // Every property here is mapped by identical name with no converter, unlike the heater maps,
      // so the stored types must already match the domain types, including the physical
      // quantities.
      map.CreatePropertyMapping(nameof(DataBlockEnthärtungsanlageMerkmale_1_0.FestgelegterNenndurchfluss));
      map.CreatePropertyMapping(nameof(DataBlockEnthärtungsanlageMerkmale_1_0.FestgelegterMaxDruckverlust));
      map.CreatePropertyMapping(nameof(DataBlockEnthärtungsanlageMerkmale_1_0.FestgelegteMaxGeschwindigkeit));
      map.CreatePropertyMapping(nameof(DataBlockEnthärtungsanlageMerkmale_1_0.FestgelegterKvWert));
      map.CreatePropertyMapping(nameof(DataBlockEnthärtungsanlageMerkmale_1_0.FestgelegteSchaltdruckdifferenz));
      map.CreatePropertyMapping(nameof(DataBlockEnthärtungsanlageMerkmale_1_0.FestgelegterDatanormLink));
      map.CreatePropertyMapping(nameof(DataBlockEnthärtungsanlageMerkmale_1_0.FestgelegteProduktfolgeId));
      map.CreatePropertyMapping(nameof(DataBlockEnthärtungsanlageMerkmale_1_0.FestgelegteBauteilId));
      // Adding a stored property needs a mapping line here as well, or its value is not carried
      // over.
      map.CreatePropertyMapping(nameof(DataBlockEnthärtungsanlageMerkmale_1_0.ZielWasserhärte));
    }
  }
}
