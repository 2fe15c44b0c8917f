/*
 * Maps MessarmaturMerkmale to their data block entirely by name. Unlike the
 * KaltwasserRegulierVentil map, IsRegelungHinzugefügt and RegelungsTyp are direct properties of
 * the model here, so no lambdas are needed.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class MessarmaturMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<MessarmaturMerkmale, DataBlockMessarmaturMerkmale_1_0> map)
        {
            map.CreatePropertyMapping(nameof(MessarmaturMerkmale.IsRegelungHinzugefügt));
            map.CreatePropertyMapping(nameof(MessarmaturMerkmale.RegelungsTyp));
            map.CreatePropertyMapping(nameof(MessarmaturMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(MessarmaturMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(MessarmaturMerkmale.FestgelegteBauteilId));
        }
    }
}
