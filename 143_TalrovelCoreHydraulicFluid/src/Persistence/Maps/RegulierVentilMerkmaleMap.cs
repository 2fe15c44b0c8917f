/*
 * Lists the regulating-valve feature properties mapped to the 2_0 data block: the Kv values, the
 * setting value and the differential pressure, along with the product link and ID fields. Names
 * come from nameof, so property renames stay in sync. FluidBauteilMapper calls it on the map it
 * creates.
 */
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Fluid.Persistence.Maps
{
    public static class RegulierVentilMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<RegulierVentilMerkmale, DataBlockRegulierVentilMerkmale_2_0> map)
        {
            map.CreatePropertyMapping(nameof(RegulierVentilMerkmale.KvSollWert));
            map.CreatePropertyMapping(nameof(RegulierVentilMerkmale.KvWert));
            map.CreatePropertyMapping(nameof(RegulierVentilMerkmale.Einstellwert));
            map.CreatePropertyMapping(nameof(RegulierVentilMerkmale.Differenzdruck));
            map.CreatePropertyMapping(nameof(RegulierVentilMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(RegulierVentilMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(RegulierVentilMerkmale.FestgelegteBauteilId));
        }
    }
}
