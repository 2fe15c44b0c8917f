/*
 * Maps three TrinkwasserSicherheitsVentilMerkmale properties onto
 * DataBlockSicherheitsVentilMerkmale_1_0 by name: the Datanorm link, the Produktfolge id and the
 * Bauteil id. Because the keys match the property names, no converters or explicit accessors are
 * needed.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
  public static class TrinkwasserSicherheitsVentilMerkmaleMap
  {
    public static void AddPropertyMappings(DataBlockMap<TrinkwasserSicherheitsVentilMerkmale, DataBlockSicherheitsVentilMerkmale_1_0> map)
    {
      map.CreatePropertyMapping(nameof(TrinkwasserSicherheitsVentilMerkmale.FestgelegterDatanormLink));
      map.CreatePropertyMapping(nameof(TrinkwasserSicherheitsVentilMerkmale.FestgelegteProduktfolgeId));

      map.CreatePropertyMapping(nameof(TrinkwasserSicherheitsVentilMerkmale.FestgelegteBauteilId));
    }
  }
}
