/*
 * Maps ThermoStationMerkmale onto DataBlockThermoStationMerkmale_3_0 with lambdas that translate
 * between domain types and plain values. Temperature, power and the Datanorm link go through the
 * supplied ITypeConverters. The ids are passed as strings unchanged, and HatÜberströmventil gets
 * null delegates.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    using System;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Persistence.Data;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
    using Talrovel.Core.IronPersistence.Mapper;

    public static class ThermoStationMap
    {
        public static void AddPropertyMappings(DataBlockMap<ThermoStationMerkmale, DataBlockThermoStationMerkmale_3_0> map, ITypeConverters converters)
        {
            // The lambdas capture converters, so this instance is used on every later read and
            // write and must remain usable for as long as the map is. PwhTemperatur is tied to the
            // model's VorlaufTemperatur, converted to double? in one direction and to Temperatur?
            // in the other.
            map.CreatePropertyMapping(
                "PwhTemperatur",
                m => converters.Convert<double?>(m.VorlaufTemperatur),
                (m, o) => { m.VorlaufTemperatur = converters.Convert<Temperatur?>(o); });

            map.CreatePropertyMapping(
                "TweLeistung",
                m => converters.Convert<double?>(m.FestgelegteLeistung),
                (m, o) => { m.FestgelegteLeistung = converters.Convert<Leistung?>(o); });

            map.CreatePropertyMapping(
                "DatanormLink",
                m => converters.Convert<string>(m.FestgelegterDatanormLink),
                (m, o) => { m.FestgelegterDatanormLink = converters.Convert<DatanormLink>(o); });

            // The (string) cast leaves null as null but throws InvalidCastException for any other
            // non-string value.
            map.CreatePropertyMapping(
                "ProduktfolgeId",
                m => m.FestgelegteProduktfolgeId,
                (m, o) => { m.FestgelegteProduktfolgeId = (string)o; });

            map.CreatePropertyMapping(
                "BauteilId",
                m => m.FestgelegteBauteilId,
                (m, o) => { m.FestgelegteBauteilId = (string)o; });
            map.CreatePropertyMapping("HatÜberströmventil", (Func<ThermoStationMerkmale, object>)null, (Action<ThermoStationMerkmale, object>)null);

        }
    }
}
