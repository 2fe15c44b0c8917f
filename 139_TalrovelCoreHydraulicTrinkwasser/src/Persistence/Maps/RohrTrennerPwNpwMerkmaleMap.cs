/*
 * Registers eight name-only mappings between RohrTrennerPwNpwMerkmale and a
 * DataBlockApparatMitSwAnschlussMerkmale_1_0 block, a data block type whose name differs from the
 * merkmale type. No converters are passed in, and no entry supplies getter or setter delegates.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Rohrtrenner;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class RohrTrennerPwNpwMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<RohrTrennerPwNpwMerkmale, DataBlockApparatMitSwAnschlussMerkmale_1_0> map)
        {
            // Each key comes from nameof on a merkmale property. Renaming that property therefore
            // also changes the key used for the block.
            map.CreatePropertyMapping(nameof(RohrTrennerPwNpwMerkmale.FestgelegterNenndurchfluss));
            map.CreatePropertyMapping(nameof(RohrTrennerPwNpwMerkmale.FestgelegterMaxDruckverlust));
            map.CreatePropertyMapping(nameof(RohrTrennerPwNpwMerkmale.FestgelegteMaxGeschwindigkeit));
            map.CreatePropertyMapping(nameof(RohrTrennerPwNpwMerkmale.FestgelegterKvWert));
            map.CreatePropertyMapping(nameof(RohrTrennerPwNpwMerkmale.FestgelegteSchaltdruckdifferenz));
            map.CreatePropertyMapping(nameof(RohrTrennerPwNpwMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(RohrTrennerPwNpwMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(RohrTrennerPwNpwMerkmale.FestgelegteBauteilId));
        }
    }
}
