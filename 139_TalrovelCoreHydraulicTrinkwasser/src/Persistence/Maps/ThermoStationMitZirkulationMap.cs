/*
 * Maps ThermoStationMitZirkulationMerkmale onto the same DataBlockThermoStationMerkmale_3_0 block
 * type that ThermoStationMap uses. It has the same entries plus Spreizung for the temperature
 * spread. Unit-bearing values pass through ITypeConverters as double? or string, the ids are cast
 * straight to string, and HatÜberströmventil is registered with null delegates.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    using System;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Persistence.Data;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation;
    using Talrovel.Core.IronPersistence.Mapper;

    public static class ThermoStationMitZirkulationMap
    {
        public static void AddPropertyMappings(DataBlockMap<ThermoStationMitZirkulationMerkmale, DataBlockThermoStationMerkmale_3_0> map, ITypeConverters converters)
        {
            // Spreizung holds a TemperaturDifferenz rather than a Temperatur, so the setter asks
            // for TemperaturDifferenz?. No null check precedes either conversion, so the
            // converters decide what a null value becomes.
            map.CreatePropertyMapping(
                "Spreizung",
                m => converters.Convert<double?>(m.TemperaturSpreizung),
                (m, o) => { m.TemperaturSpreizung = converters.Convert<TemperaturDifferenz?>(o); });

            map.CreatePropertyMapping(
                "PwhTemperatur",
                m => converters.Convert<double?>(m.VorlaufTemperatur),
                (m, o) => { m.VorlaufTemperatur = converters.Convert<Temperatur?>(o); });

            map.CreatePropertyMapping(
                "TweLeistung",
                m => converters.Convert<double?>(m.FestgelegteLeistung),
                (m, o) => { m.FestgelegteLeistung = converters.Convert<Leistung?>(o); });

            // DatanormLink is written as a string and read back as a DatanormLink, both times
            // through converters rather than a cast, unlike the two id entries that follow.
            map.CreatePropertyMapping(
                "DatanormLink",
                m => converters.Convert<string>(m.FestgelegterDatanormLink),
                (m, o) => { m.FestgelegterDatanormLink = converters.Convert<DatanormLink>(o); });

            map.CreatePropertyMapping(
                "ProduktfolgeId",
                m => m.FestgelegteProduktfolgeId,
                (m, o) => { m.FestgelegteProduktfolgeId = (string)o; });

            map.CreatePropertyMapping(
                "BauteilId",
                m => m.FestgelegteBauteilId,
                (m, o) => { m.FestgelegteBauteilId = (string)o; });
            map.CreatePropertyMapping("HatÜberströmventil", (Func<ThermoStationMitZirkulationMerkmale, object>)null, (Action<ThermoStationMitZirkulationMerkmale, object>)null);
        }
    }
}
