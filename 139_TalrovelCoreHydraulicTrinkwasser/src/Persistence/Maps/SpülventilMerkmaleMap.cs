/*
 * Registers six name-only mappings between SpülventilMerkmale and the version 3.0 data block,
 * covering the regulation flag, the regulation type, the fixed product references and temperature
 * guidance. No converters are involved.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class SpülventilMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<SpülventilMerkmale, DataBlockSpülventilMerkmale_3_0> map)
        {
            map.CreatePropertyMapping(nameof(SpülventilMerkmale.IsRegelungHinzugefügt));
            map.CreatePropertyMapping(nameof(SpülventilMerkmale.RegelungsTyp));
            map.CreatePropertyMapping(nameof(SpülventilMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(SpülventilMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(SpülventilMerkmale.FestgelegteBauteilId));
            // The key comes from nameof, so renaming IsTemperaturGeführt also changes the key.
            map.CreatePropertyMapping(nameof(SpülventilMerkmale.IsTemperaturGeführt));
        }
    }
}
