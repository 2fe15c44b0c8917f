/*
 * Registers thirteen properties of ThermischerVerbraucherMitKvOderZetaWertMerkmale on the
 * DataBlockWärmeVerbraucherMitKvOderZetaWertMerkmale_2_0 map, each through a name-only
 * CreatePropertyMapping call. The model type and the data block type differ in their name prefix.
 * Even so, each property is named only once, and no accessor or converter lambdas are supplied.
 */
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    /// <summary>
    /// Mapping of the property collection
    /// </summary>
    public static class ThermischerVerbraucherMitKvOderZetaWertMerkmaleMap
    {
        /// <summary>
        /// Creates for each property the mapping definition
        /// </summary>
        /// <param name="map">data block map</param>
        public static void AddPropertyMappings(DataBlockMap<ThermischerVerbraucherMitKvOderZetaWertMerkmale, DataBlockWärmeVerbraucherMitKvOderZetaWertMerkmale_2_0> map)
        {
            // ZetaWert and KvWert come first here, each as a separate entry.
            map.CreatePropertyMapping("ZetaWert");
            map.CreatePropertyMapping("KvWert");
            map.CreatePropertyMapping("FestgelegteVorlaufTemperatur");
            map.CreatePropertyMapping("FestgelegteRücklaufTemperatur");
            // This is registered as Leistung, where the producer mapping uses AbgabeLeistung.
            map.CreatePropertyMapping("Leistung");
            map.CreatePropertyMapping("FestgelegterInhalt");
            map.CreatePropertyMapping("FestgelegterDatanormLink");
            map.CreatePropertyMapping("FestgelegteProduktfolgeId");
            map.CreatePropertyMapping("FestgelegteBauteilId");
            // There is one IstExternerWert flag each for Inhalt, Leistung, VorlaufTemperatur and
            // RücklaufTemperatur, and all four are plain name-only mappings.
            map.CreatePropertyMapping("InhaltIstExternerWert");
            map.CreatePropertyMapping("LeistungIstExternerWert");
            map.CreatePropertyMapping("VorlaufTemperaturIstExternerWert");
            map.CreatePropertyMapping("RücklaufTemperaturIstExternerWert");
        }
    }
}
