/*
 * Maps TrinkwasserVerteilerMerkmale onto DataBlockTrinkwasserVerteilerMerkmale_1_0 entirely by
 * nameof, so each data block key equals its property name. The properties mapped are KvWert and
 * the three fields FestgelegterDatanormLink, FestgelegteProduktfolgeId and FestgelegteBauteilId.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
  public static class TrinkwasserVerteilerMerkmaleMap
  {
    public static void AddPropertyMappings(DataBlockMap<TrinkwasserVerteilerMerkmale, DataBlockTrinkwasserVerteilerMerkmale_1_0> map)
    {
      map.CreatePropertyMapping(nameof(TrinkwasserVerteilerMerkmale.KvWert));

      map.CreatePropertyMapping(nameof(TrinkwasserVerteilerMerkmale.FestgelegterDatanormLink));
      map.CreatePropertyMapping(nameof(TrinkwasserVerteilerMerkmale.FestgelegteProduktfolgeId));

      map.CreatePropertyMapping(nameof(TrinkwasserVerteilerMerkmale.FestgelegteBauteilId));
    }
  }
}
