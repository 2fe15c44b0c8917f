/*
 * Registers on the given DataBlockMap the five AnfangsÜbergabePunktMerkmale properties stored in a
 * DataBlockStartBauteilMerkmale_3_0 block, each mapped by its own name with no conversion. The two
 * obsolete IDs sit inside a warning 612 suppression so they stay persisted.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class AnfangsÜbergabePunktMap
    {

        public static void AddPropertyMappings(DataBlockMap<AnfangsÜbergabePunktMerkmale, DataBlockStartBauteilMerkmale_3_0> map)
        {
            map.CreatePropertyMapping(n => n.HöheRückstauEbene);
            map.CreatePropertyMapping(n => n.RohrSohle);
            map.CreatePropertyMapping(n => n.FestgelegterDatanormLink);
#pragma warning disable 612
            map.CreatePropertyMapping(n => n.FestgelegteProduktfolgeId);
            map.CreatePropertyMapping(n => n.FestgelegteBauteilId);
#pragma warning restore 612
        }
    }
}
