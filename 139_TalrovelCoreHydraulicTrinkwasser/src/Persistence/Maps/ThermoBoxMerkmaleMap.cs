/*
 * Builds the mappings between ThermoBoxMerkmale and DataBlockThermoBoxMerkmale_2_0 using three
 * forms of CreatePropertyMapping. Most names get null delegates, the spread and PWH temperature
 * are paired by name, and ZubehörLinks gets explicit lambdas. ZubehörLinks is the only entry here
 * whose value is converted, going to a string through BauteilMapper and back.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    using System;
    using Talrovel.Core.Hydraulic.Persistence;
    using Talrovel.Core.Hydraulic.Persistence.Data;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
    using Talrovel.Core.IronPersistence.Mapper;

    public static class ThermoBoxMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<ThermoBoxMerkmale, DataBlockThermoBoxMerkmale_2_0> map)
        {
            map.CreatePropertyMapping("FestgelegteAnzahlGeräteSpitzenlast", (Func<ThermoBoxMerkmale, object>)null, (Action<ThermoBoxMerkmale, object>)null);
            map.CreatePropertyMapping("FestgelegteAnzahlGeräteZirkulation", (Func<ThermoBoxMerkmale, object>)null, (Action<ThermoBoxMerkmale, object>)null);            
            // This overload pairs two names instead of taking delegates, and the names differ on
            // the two sides, for example FestgelegtePwhTemperatur with VorlaufTemperatur.
            map.CreatePropertyMapping("FestgelegteTemperaturSpreizung", "TemperaturSpreizung");
            map.CreatePropertyMapping("FestgelegtePwhTemperatur", "VorlaufTemperatur");

            map.CreatePropertyMapping("FestgelegteLeistung", (Func<ThermoBoxMerkmale, object>)null, (Action<ThermoBoxMerkmale, object>)null);

            map.CreatePropertyMapping("FestgelegterDatanormLink", (Func<ThermoBoxMerkmale, object>)null, (Action<ThermoBoxMerkmale, object>)null);
            map.CreatePropertyMapping("FestgelegteProduktfolgeId", (Func<ThermoBoxMerkmale, object>)null, (Action<ThermoBoxMerkmale, object>)null);
            map.CreatePropertyMapping("FestgelegteBauteilId", (Func<ThermoBoxMerkmale, object>)null, (Action<ThermoBoxMerkmale, object>)null);

            // The setter casts the stored value with (string), so any other type throws
            // InvalidCastException, while null passes through to ZubehörLinksFromString.
            map.CreatePropertyMapping(
                "ZubehörLinks",
                m => BauteilMapper.ZubehörLinksToString(m.ZubehörLinks),
                (m, v) => { m.ZubehörLinks = BauteilMapper.ZubehörLinksFromString((string)v); });
        }
    }
}
