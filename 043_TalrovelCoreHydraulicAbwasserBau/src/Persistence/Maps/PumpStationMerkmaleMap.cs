/*
 * Registers the four field names of a pump station feature set against a version 1.0 data block
 * and passes null for both accessors of every entry.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;

public static class PumpStationMerkmaleMap
{
    public static void AddPropertyMappings(DataBlockMap<PumpStationMerkmale, DataBlockPumpStationMerkmale_1_0> map)
    {
        map.CreatePropertyMapping("FestgelegterDatanormLink",null ,null );
        map.CreatePropertyMapping("FestgelegteProduktfolgeId",null,null );
        map.CreatePropertyMapping("FestgelegteBauteilId", null,null );
        map.CreatePropertyMapping("Nutzvolumen",null,null);
    }
}
