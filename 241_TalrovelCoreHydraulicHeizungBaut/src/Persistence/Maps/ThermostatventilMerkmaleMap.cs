/*
 * Registers the keys of the version 1.0 thermostat valve data block for ThermostatventilMerkmale.
 * Every key has a null getter and a null setter, so this map binds none of them to a model member
 * and takes no converters.
 */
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
            map.CreatePropertyMapping("FestgelegterDatanormLink", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegteProduktfolgeId", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegteBauteilId", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            // "RegelDifferenz" and the two thermostat head keys that follow are handled the same
            // way as the link and identifier keys before them.
            map.CreatePropertyMapping("RegelDifferenz", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegterDatanormLinkThermostatKopf", getSourcePropertyFunction: null, setSourcePropertyAction: null);

            map.CreatePropertyMapping("FestgelegteProduktfolgeIdThermostatKopf", getSourcePropertyFunction: null, setSourcePropertyAction: null);
        }
    }
}
