/*
 * Registers ten keys for ThermostatventilMitVolumenstromReglerMerkmale and its version 1.0 data
 * block, all with a null getter and a null setter. As a result no model member is bound, and no
 * converters are taken. The last six keys have the same names as those in
 * ThermostatventilMerkmaleMap. The first four add the flow regulator values.
 */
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
            // The Kv set value, Kv value, setting value and differential pressure keys exist by
            // name only, and this map does not read or write any model value for them.
            map.CreatePropertyMapping("KvSollWert", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("KvWert", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("Einstellwert", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("Differenzdruck", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegterDatanormLink", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegteProduktfolgeId", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegteBauteilId", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("RegelDifferenz", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegterDatanormLinkThermostatKopf", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegteProduktfolgeIdThermostatKopf", getSourcePropertyFunction: null, setSourcePropertyAction: null);
        }
    }
}
