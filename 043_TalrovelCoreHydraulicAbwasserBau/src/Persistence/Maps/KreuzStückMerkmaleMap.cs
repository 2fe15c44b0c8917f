/*
 * Registers the seven field names of a KreuzStück feature set against a version 1.0 data block and
 * passes null for both accessors of each name, so no custom conversion is defined here.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;

public static class KreuzStückMerkmaleMap
{
    /// <summary>
    /// This method takes no ITypeConverters argument because none of its entries supplies a
    /// converting accessor.
    /// </summary>
    public static void AddPropertyMappings(DataBlockMap<KreuzStückMerkmale, DataBlockKreuzStückMerkmale_1_0> map)
    {
        map.CreatePropertyMapping("IndexVonAbzweig1",null, null);
        map.CreatePropertyMapping("AbzweigWinkel1",null, null);
        map.CreatePropertyMapping("IndexVonAbzweig2",null, null);
        map.CreatePropertyMapping("AbzweigWinkel2",null, null);
        map.CreatePropertyMapping("FestgelegterDatanormLink",null, null);
        map.CreatePropertyMapping("FestgelegteProduktfolgeId",null, null);
        map.CreatePropertyMapping("FestgelegteBauteilId",null, null);    
    }
}
