/*
 * Registers on the given DataBlockMap which AbwasserStopfenMerkmale properties are kept in a
 * DataBlockStopfenMerkmale_1_0 block: the Datanorm link and two IDs marked obsolete, each mapped
 * by name with no conversion, under a suppressed warning 612.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class AbwasserStopfenMerkmaleMap
    {

        public static void AddPropertyMappings(DataBlockMap<AbwasserStopfenMerkmale, DataBlockStopfenMerkmale_1_0> map)
        {
            map.CreatePropertyMapping(n => n.FestgelegterDatanormLink);
#pragma warning disable 612
            map.CreatePropertyMapping(n => n.FestgelegteProduktfolgeId);
            map.CreatePropertyMapping(n => n.FestgelegteBauteilId);
#pragma warning restore 612
        }
    }
}
