/*
 * Registers sixteen properties of ThermischerErzeugerMerkmale on the
 * DataBlockThermischerErzeugerMerkmale_2_0 map, each through a name-only CreatePropertyMapping
 * call. The names run from AbgabeLeistung through the temperatures, ZetaWert and KvWert,
 * FestgelegteFluidId and FestgelegterInhalt and the product identifiers, to four IstExternerWert
 * flags. Unlike ThermoStationHeizungMerkmaleMap, this method takes no ITypeConverters and supplies
 * no lambdas.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
    using Talrovel.Core.Hydraulic.Persistence.Data;
    using Talrovel.Core.IronPersistence.Mapper;

    /// <summary>
    /// Mapping of the property collection
    /// </summary>
    public static class ThermischerErzeugerMerkmaleMap
    {
        /// <summary>
        /// Add the property mapping
        /// </summary>
        /// <param name="map">data block map</param>
        public static void AddPropertyMappings(DataBlockMap<ThermischerErzeugerMerkmale, DataBlockThermischerErzeugerMerkmale_2_0> map)
        {
            // The name here is AbgabeLeistung, while the consumer mapping registers Leistung
            // instead.
            map.CreatePropertyMapping("AbgabeLeistung");
            map.CreatePropertyMapping("FestgelegteVorlaufTemperatur");
            map.CreatePropertyMapping("FestgelegteRücklaufTemperatur");
            // ZetaWert and KvWert each get their own mapping entry.
            map.CreatePropertyMapping("ZetaWert");
            map.CreatePropertyMapping("KvWert");
            map.CreatePropertyMapping("FestgelegteFluidId");
            map.CreatePropertyMapping("FestgelegterInhalt");
            map.CreatePropertyMapping("FestgelegterDatanormLink");
            map.CreatePropertyMapping("FestgelegteProduktfolgeId");
            map.CreatePropertyMapping("FestgelegteBauteilId");
            map.CreatePropertyMapping("FestgelegtesMaximumTemperaturregler");
            map.CreatePropertyMapping("FestgelegteSicherheitsTemperaturBegrenzung");
            // The four flags pair with the Inhalt, Leistung, Vorlauf and Rücklauf values above,
            // and each flag is registered as a separate mapping.
            map.CreatePropertyMapping("InhaltIstExternerWert");
            map.CreatePropertyMapping("LeistungIstExternerWert");
            map.CreatePropertyMapping("VorlaufTemperaturIstExternerWert");
            map.CreatePropertyMapping("RücklaufTemperaturIstExternerWert");
        }
    }
}
