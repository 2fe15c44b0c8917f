/*
 * Registers the properties of ThermoStationHeizungMerkmale on the
 * DataBlockThermoStationMerkmale_3_0 map, mixing name-only calls with calls that supply a getter
 * and a setter. Some block names differ from the model property, or the model holds a domain type
 * such as Temperatur, Leistung, Volumen, Volumenstrom or DatanormLink. For those, the getter
 * converts the model value to double? or string. The setter then converts the stored object back
 * through the given ITypeConverters. Because the lambdas capture converters, it is used each time
 * they run, not only during this call.
 */
namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Persistence.Maps
{
    using System;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation;
    using Talrovel.Core.Hydraulic.Persistence.Data;
    using Talrovel.Core.IronPersistence.Mapper;

    /// <summary>
    /// Mapping for <see cref="ThermoStationHeizungMerkmale"/>
    /// </summary>
    public static class ThermoStationHeizungMerkmaleMap
    {
        /// <summary>
        /// Create property mapping
        /// </summary>
        /// <param name="map">data block map</param>
        /// <param name="converters">converters</param>
        public static void AddPropertyMappings(DataBlockMap<ThermoStationHeizungMerkmale, DataBlockThermoStationMerkmale_3_0> map, ITypeConverters converters)
        {
            // Name-only entries carry no lambdas; PwhTemperatur and IsVorrangschaltung appear only
            // in this mapping.
            map.CreatePropertyMapping("PwhTemperatur");

            map.CreatePropertyMapping("IsVorrangschaltung");

            // The block name VorlaufTemperatur maps to FestgelegteVorlaufTemperatur. Reading gives
            // converters.Convert<double?> of the Temperatur? value, and writing converts the
            // stored object back to Temperatur?.
            map.CreatePropertyMapping(
                "VorlaufTemperatur",
                m => converters.Convert<double?>(m.FestgelegteVorlaufTemperatur),
                (m, o) => m.FestgelegteVorlaufTemperatur = converters.Convert<Temperatur?>(o));

            map.CreatePropertyMapping(
                "TweRücklaufTemperatur",
                m => converters.Convert<double?>(m.FestgelegteRücklaufTemperatur),
                (m, o) => m.FestgelegteRücklaufTemperatur = converters.Convert<Temperatur?>(o));

            // TweLeistung feeds the Leistung property, converted between Leistung? and double?.
            map.CreatePropertyMapping(
                "TweLeistung",
                m => converters.Convert<double?>(m.Leistung),
                (m, o) => m.Leistung = converters.Convert<Leistung?>(o));

            map.CreatePropertyMapping(
                "Inhalt",
                m => converters.Convert<double?>(m.FestgelegterInhalt),
                (m, o) => m.FestgelegterInhalt = converters.Convert<Volumen?>(o));

            // The link is stored as a string and turned back into a DatanormLink when it is set.
            map.CreatePropertyMapping("DatanormLink", m => converters.Convert<string>(m.FestgelegterDatanormLink), (m, o) => m.FestgelegterDatanormLink = converters.Convert<DatanormLink>(o));

            // No converter is used here: the getter returns the string as is and the setter casts.
            // A null object therefore sets null, while a non-string object throws
            // InvalidCastException.
            map.CreatePropertyMapping(
                "ProduktfolgeId",
                m => m.FestgelegteProduktfolgeId,
                (m, o) => m.FestgelegteProduktfolgeId = (string)o);

            map.CreatePropertyMapping(
                "BauteilId",
                m => m.FestgelegteBauteilId,
                (m, o) => m.FestgelegteBauteilId = (string)o);

            // Spitzendurchfluss keeps its name, but it still needs lambdas to convert
            // Volumenstrom? to double? and back.
            map.CreatePropertyMapping(
                "Spitzendurchfluss",
                m => converters.Convert<double?>(m.Spitzendurchfluss),
                (m, o) => m.Spitzendurchfluss = converters.Convert<Volumenstrom?>(o));

            map.CreatePropertyMapping("HatÜberströmventil");

            // The four IstExternerWert flags are name-only, as in the producer and consumer
            // mappings.
            map.CreatePropertyMapping("InhaltIstExternerWert");
            map.CreatePropertyMapping("LeistungIstExternerWert");
            map.CreatePropertyMapping("VorlaufTemperaturIstExternerWert");
            map.CreatePropertyMapping("RücklaufTemperaturIstExternerWert");
        }
    }
}
