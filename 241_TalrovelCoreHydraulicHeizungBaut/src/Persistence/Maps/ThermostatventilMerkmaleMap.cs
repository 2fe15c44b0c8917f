using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    /// <summary>
    /// Map-Implementierung für ThermostatventilMerkmale.
    /// </summary>
    public static class ThermostatventilMerkmaleMap
    {
        /// <summary>
        /// Ergänzt den Datencontainer um die Porperty-Mappings dieses Typ.
        /// </summary>
        /// <param name="map">Erweiterter Daten-Container.</param>
        public static void AddPropertyMappings(DataBlockMap<ThermostatventilMerkmale, DataBlockThermostatventilMerkmale_1_0> map)
        {
            // Every name in this block is registered with null read and write. Blocks that carry
            // these properties still load, but nothing is read from them into
            // ThermostatventilMerkmale and nothing is written back.
            map.CreatePropertyMapping("FestgelegterDatanormLink", read: null, write: null);

            map.CreatePropertyMapping("FestgelegteProduktfolgeId", read: null, write: null);

            map.CreatePropertyMapping("FestgelegteBauteilId", read: null, write: null);

            map.CreatePropertyMapping("RegelDifferenz", read: null, write: null);

            map.CreatePropertyMapping("FestgelegterDatanormLinkThermostatKopf", read: null, write: null);

            map.CreatePropertyMapping("FestgelegteProduktfolgeIdThermostatKopf", read: null, write: null);
        }
    }
}
