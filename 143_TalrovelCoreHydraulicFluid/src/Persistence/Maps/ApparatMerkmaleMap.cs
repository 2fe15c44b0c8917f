/*
 * Lists which apparatus feature properties are copied to and from the apparatus data block. Each
 * property is registered by its nameof name, so renaming a property keeps the mapping in step. A
 * property of ApparatMerkmale that is not listed here gets no mapping from this method. It fills
 * the map that FluidBauteilMapper creates.
 */
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Fluid.Persistence.Maps
{
    public static class ApparatMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<ApparatMerkmale, DataBlockApparatMerkmale_1_0> map)
        {
            map.CreatePropertyMapping(nameof(ApparatMerkmale.FestgelegterNenndurchfluss));
            map.CreatePropertyMapping(nameof(ApparatMerkmale.FestgelegterMaxDruckverlust));
            map.CreatePropertyMapping(nameof(ApparatMerkmale.FestgelegteMaxGeschwindigkeit));
            map.CreatePropertyMapping(nameof(ApparatMerkmale.FestgelegterKvWert));
            map.CreatePropertyMapping(nameof(ApparatMerkmale.FestgelegteSchaltdruckdifferenz));
            map.CreatePropertyMapping(nameof(ApparatMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(ApparatMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(ApparatMerkmale.FestgelegteBauteilId));
        }
    }
}
