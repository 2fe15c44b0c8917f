/*
 * Registers a fixed list of named property mappings between the domain object
 * DruckMindererMerkmale and the storage block DataBlockDruckMindererMerkmale_1_0. Each mapping
 * pairs a getter and a setter. The getter reads a nested domain value and turns it into a plain
 * type: double?, bool or string. The setter turns the stored value back into a domain type such as
 * Volumenstrom, Druck, Länge or Temperatur. All values come from the sub-objects EinzelVerbraucher
 * and StartBauteil, so these must be non-null whenever a getter or setter runs.
 */
namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    using Talrovel.Common.Domaintypes.Geometrie;
    using Talrovel.Common.Domaintypes.Hydraulik;
    using Talrovel.Common.Domaintypes.Thermodynamik;
    using Talrovel.Core.Hydraulic.Contracts;
    using Talrovel.Core.Hydraulic.Persistence.Data;
    using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
    using Talrovel.Core.IronPersistence.Mapper;

    public static class DruckMindererMerkmaleMap
    {
        /// <summary>
        /// Every lambda captures the converters argument, so conversion happens whenever the map
        /// later reads or writes, not during this call.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<DruckMindererMerkmale, DataBlockDruckMindererMerkmale_1_0> map, ITypeConverters converters)
        {
            // The Zapfstelle entries reach two levels deep, so ZapfStelle must also be non-null;
            // unit-bearing values pass through converters both ways.
            map.CreatePropertyMapping("ZapfstelleVolumenstrom", m => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.Volumenstrom), (m, v) => m.EinzelVerbraucher.ZapfStelle.Volumenstrom = converters.Convert<Volumenstrom?>(v));
            map.CreatePropertyMapping("ZapfstelleMindestFließDruck", m => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.MindestFließDruck), (m, v) => m.EinzelVerbraucher.ZapfStelle.MindestFließDruck = converters.Convert<Druck?>(v));
            map.CreatePropertyMapping("ZapfstelleGeodätischeHöhe", m => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe), (m, v) => m.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe = converters.Convert<Länge?>(v));
            map.CreatePropertyMapping("IstSpülrelevant", m => converters.Convert<bool>(m.EinzelVerbraucher.IstSpülrelevant), (m, v) => m.EinzelVerbraucher.IstSpülrelevant = converters.Convert<bool>(v));
            // Identifier strings are stored unchanged, and the setter uses a plain cast, so a
            // stored null becomes null while a non-string value throws InvalidCastException.
            map.CreatePropertyMapping("NutzungsartId", m => m.EinzelVerbraucher.NutzungsartId, (m, v) => m.EinzelVerbraucher.NutzungsartId = (string)v);
            map.CreatePropertyMapping("NutzungseinheitId", m => m.EinzelVerbraucher.NutzungseinheitId, (m, v) => m.EinzelVerbraucher.NutzungseinheitId = (string)v);
            // Unlike the neighbouring identifiers, AusstattungsMusterId is a domain type, so it is
            // converted to string on read and back on write.
            map.CreatePropertyMapping("AusstattungsMusterId", m => converters.Convert<string>(m.EinzelVerbraucher.AusstattungsMusterId), (m, v) => m.EinzelVerbraucher.AusstattungsMusterId = converters.Convert<AusstattungsMusterId>(v));
            map.CreatePropertyMapping("VorwandSystemId", m => m.EinzelVerbraucher.VorwandSystemId, (m, v) => m.EinzelVerbraucher.VorwandSystemId = (string)v);
            // From here on every value belongs to StartBauteil rather than EinzelVerbraucher.
            map.CreatePropertyMapping("EintrittsTemperaturImSommer", m => converters.Convert<double?>(m.StartBauteil.EintrittsTemperaturImSommer), (m, v) => m.StartBauteil.EintrittsTemperaturImSommer = converters.Convert<Temperatur?>(v));
            map.CreatePropertyMapping("EintrittsTemperaturImWinter", m => converters.Convert<double?>(m.StartBauteil.EintrittsTemperaturImWinter), (m, v) => m.StartBauteil.EintrittsTemperaturImWinter = converters.Convert<Temperatur?>(v));
            map.CreatePropertyMapping("MindestVersorgungsdruck", m => converters.Convert<double?>(m.StartBauteil.MindestVersorgungsdruck), (m, v) => m.StartBauteil.MindestVersorgungsdruck = converters.Convert<Druck?>(v));
            // This nullable flag bypasses converters; the (bool?) cast accepts null or a boxed
            // bool and throws for anything else.
            map.CreatePropertyMapping("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln", m => m.StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln, (m, v) => m.StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = (bool?)v);
            map.CreatePropertyMapping("BerechneterMindestVersorgungsdruck", m => converters.Convert<double?>(m.StartBauteil.BerechneterMindestVersorgungsdruck), (m, v) => m.StartBauteil.BerechneterMindestVersorgungsdruck = converters.Convert<Druck?>(v));
            map.CreatePropertyMapping("GeodätischeHöhe", m => converters.Convert<double?>(m.StartBauteil.GeodätischeHöhe), (m, v) => m.StartBauteil.GeodätischeHöhe = converters.Convert<Länge?>(v));
            // These three names get null as getter and setter, so this map moves no domain value
            // for them.
            map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
            map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
            map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
        }
    }
}
