namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Weiche;
    using Talrovel.Core.Hydraulic.Persistence.Data;
    using Talrovel.Core.IronPersistence.Mapper;

    /// <summary>
    /// Mapping of the property collection
    /// </summary>
    public static class HydraulischeWeicheMerkmaleMap
    {
        /// <summary>
        /// Creates for each property the mapping definition
        /// </summary>
        /// <param name="map">data block map</param>
        public static void AddPropertyMappings(DataBlockMap<HydraulischeWeicheMerkmale, DataBlockHydraulischeWeicheMerkmale_1_0> map)
        {
            // Each name is a string, so renaming a property on the model or the data block without
            // updating it here breaks the mapping, and records saved under the old name no longer
            // load back into it.
            map.CreatePropertyMapping("FestgelegteRücklaufTemperatur");
            map.CreatePropertyMapping("FestgelegterDatanormLink");
            map.CreatePropertyMapping("FestgelegteProduktfolgeId");
            map.CreatePropertyMapping("FestgelegteBauteilId");
        }
    }
}
