/*
 * Registers on the given DataBlockMap the properties of
 * AbwasserDruckentwässerungAnfangsÜbergabePunktMerkmale kept in a
 * DataBlockDruckentwässerungAnfangsÜbergabePunktMerkmale_1_0 block: the Datanorm link and two
 * obsolete IDs, each mapped by its own name with no conversion.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class AbwasserDruckentwässerungAnfangsÜbergabePunktMap
    {

        public static void AddPropertyMappings(DataBlockMap<AbwasserDruckentwässerungAnfangsÜbergabePunktMerkmale, DataBlockDruckentwässerungAnfangsÜbergabePunktMerkmale_1_0> map)
        {
            map.CreatePropertyMapping(n => n.FestgelegterDatanormLink);
#pragma warning disable 612
            // Warning 612 is silenced just for these two obsolete members so they are still
            // persisted.
            map.CreatePropertyMapping(n => n.FestgelegteProduktfolgeId);
            map.CreatePropertyMapping(n => n.FestgelegteBauteilId);
#pragma warning restore 612
        }
    }
}
