/*
 * Registers each persisted property of PufferspeicherDurchflossenMerkmale on the
 * DataBlockPufferspeicherDurchflossenMerkmale_1_0 map, with one name-only CreatePropertyMapping
 * call per property and no accessor or converter lambdas.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
    using Talrovel.Core.Hydraulic.Persistence.Data;
    using Talrovel.Core.IronPersistence.Mapper;

    /// <summary>
    /// Mapping of the property collection
    /// </summary>
    public static class PufferspeicherDurchflossenMerkmaleMap
    {
        /// <summary>
        /// Creates for each property the mapping definition
        /// </summary>
        /// <param name="map">data block map</param>
        public static void AddPropertyMappings(DataBlockMap<PufferspeicherDurchflossenMerkmale, DataBlockPufferspeicherDurchflossenMerkmale_1_0> map)
        {
            // These first four names are the same four that HydraulischeWeicheMerkmaleMap
            // registers.
            map.CreatePropertyMapping("FestgelegteRücklaufTemperatur");
            map.CreatePropertyMapping("FestgelegterDatanormLink");
            map.CreatePropertyMapping("FestgelegteProduktfolgeId");
            map.CreatePropertyMapping("FestgelegteBauteilId");
            // These three extend the shared set; a name not listed in this method gets no mapping
            // definition from it.
            map.CreatePropertyMapping("NachladeLeistung");
            map.CreatePropertyMapping("ÜberbrückungsZeit");
            map.CreatePropertyMapping("FestgelegterInhalt");
        }
    }
}
