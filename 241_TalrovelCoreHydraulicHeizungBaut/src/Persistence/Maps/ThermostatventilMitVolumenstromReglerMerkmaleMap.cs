using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    /// <summary>
    /// Map-Implementierung für ThermostatventilMitVolumenstromReglerMerkmale.
    /// </summary>
    public static class ThermostatventilMitVolumenstromReglerMerkmaleMap
    {
        /// <summary>
        /// Ergänzt den Datencontainer um die Porperty-Mappings dieses Typ.
        /// </summary>
        /// <param name="map">Erweiterter Daten-Container.</param>
        public static void AddPropertyMappings(DataBlockMap<ThermostatventilMitVolumenstromReglerMerkmale, DataBlockThermostatventilMitVolumenstromReglerMerkmale_1_0> map)
        {
            // None of these names transfers a value. Each one is kept only so that stored
            // properties of this type are recognised on load and then ignored.
            map.CreatePropertyMapping("KvSollWert", read: null, write: null);

            map.CreatePropertyMapping("KvWert", read: null, write: null);

            map.CreatePropertyMapping("Einstellwert", read: null, write: null);

            map.CreatePropertyMapping("Differenzdruck", read: null, write: null);

            map.CreatePropertyMapping("FestgelegterDatanormLink", read: null, write: null);

            map.CreatePropertyMapping("FestgelegteProduktfolgeId", read: null, write: null);

            map.CreatePropertyMapping("FestgelegteBauteilId", read: null, write: null);

            map.CreatePropertyMapping("RegelDifferenz", read: null, write: null);

            map.CreatePropertyMapping("FestgelegterDatanormLinkThermostatKopf", read: null, write: null);

            map.CreatePropertyMapping("FestgelegteProduktfolgeIdThermostatKopf", read: null, write: null);
        }
    }
}
