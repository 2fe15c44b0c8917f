using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    /// <summary>
    /// Mapping of the properties to the data block
    /// </summary>
    public static class RücklaufverschraubungMerkmaleMap
    {
        /// <summary>
        /// Add the property mapping for each property
        /// </summary>
        /// <param name="map">data block map</param>
        public static void AddPropertyMappings(DataBlockMap<RücklaufverschraubungMerkmale, DataBlockRücklaufverschraubungMerkmale_1_0> map)
        {
            // The names must match the properties of both the model and the data block, because a
            // string name is the only link between them.
            map.CreatePropertyMapping("FestgelegtIstVoreinzustellen");
            map.CreatePropertyMapping("FestgelegterDatanormLink");
            map.CreatePropertyMapping("FestgelegteProduktfolgeId");
            map.CreatePropertyMapping("FestgelegteBauteilId");
        }
    }
}
