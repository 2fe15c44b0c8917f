/*
 * Maps only the product link and the two ID fields of valve features to the 1_0 valve data block,
 * using nameof names. FluidBauteilMapper supplies the map.
 */
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Fluid.Persistence.Maps
{
    public static class VentilMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<VentilMerkmale, DataBlockVentilMerkmale_1_0> map)
        {
            map.CreatePropertyMapping(nameof(VentilMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(VentilMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(VentilMerkmale.FestgelegteBauteilId));
        }
    }
}
