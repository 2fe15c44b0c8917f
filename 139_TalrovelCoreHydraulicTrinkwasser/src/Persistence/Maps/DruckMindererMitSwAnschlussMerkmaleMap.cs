/*
 * Registers property mappings that link the same domain type, DruckMindererMerkmale, to the block
 * DataBlockDruckMindererMitSwAnschlussMerkmale_1_0. It uses the same names and conversions as
 * DruckMindererMerkmaleMap. Each getter reads from EinzelVerbraucher or StartBauteil and yields
 * double?, bool or string. Each setter converts the stored value back through converters or a
 * direct cast. Both sub-objects must exist before the map reads or writes.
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

    public static class DruckMindererMitSwAnschlussMerkmaleMap
    {
        /// <summary>
        /// The lambdas keep the converters reference and call it only when the map later transfers
        /// values.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<DruckMindererMerkmale, DataBlockDruckMindererMitSwAnschlussMerkmale_1_0> map, ITypeConverters converters)
        {
            // The value is read from EinzelVerbraucher.ZapfStelle, so that nested object must be
            // present; on write, converters yields a Volumenstrom? from the stored value.
            map.CreatePropertyMapping("ZapfstelleVolumenstrom", m => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.Volumenstrom), (m, v) => m.EinzelVerbraucher.ZapfStelle.Volumenstrom = converters.Convert<Volumenstrom?>(v));
            map.CreatePropertyMapping("ZapfstelleMindestFließDruck", m => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.MindestFließDruck), (m, v) => m.EinzelVerbraucher.ZapfStelle.MindestFließDruck = converters.Convert<Druck?>(v));
            map.CreatePropertyMapping("ZapfstelleGeodätischeHöhe", m => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe), (m, v) => m.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe = converters.Convert<Länge?>(v));
            // IstSpülrelevant converts to non-nullable bool in both directions, unlike the
            // nullable numeric entries around it.
            map.CreatePropertyMapping("IstSpülrelevant", m => converters.Convert<bool>(m.EinzelVerbraucher.IstSpülrelevant), (m, v) => m.EinzelVerbraucher.IstSpülrelevant = converters.Convert<bool>(v));
            // A direct string cast: null stays null, and a stored value of another type throws
            // InvalidCastException.
            map.CreatePropertyMapping("NutzungsartId", m => m.EinzelVerbraucher.NutzungsartId, (m, v) => m.EinzelVerbraucher.NutzungsartId = (string)v);
            map.CreatePropertyMapping("NutzungseinheitId", m => m.EinzelVerbraucher.NutzungseinheitId, (m, v) => m.EinzelVerbraucher.NutzungseinheitId = (string)v);
            // AusstattungsMusterId is a domain type, so converters maps it to string and back,
            // unlike the plain string identifiers.
            map.CreatePropertyMapping("AusstattungsMusterId", m => converters.Convert<string>(m.EinzelVerbraucher.AusstattungsMusterId), (m, v) => m.EinzelVerbraucher.AusstattungsMusterId = converters.Convert<AusstattungsMusterId>(v));
            map.CreatePropertyMapping("VorwandSystemId", m => m.EinzelVerbraucher.VorwandSystemId, (m, v) => m.EinzelVerbraucher.VorwandSystemId = (string)v);
            // The following entries address StartBauteil instead of EinzelVerbraucher.
            map.CreatePropertyMapping("EintrittsTemperaturImSommer", m => converters.Convert<double?>(m.StartBauteil.EintrittsTemperaturImSommer), (m, v) => m.StartBauteil.EintrittsTemperaturImSommer = converters.Convert<Temperatur?>(v));
            map.CreatePropertyMapping("EintrittsTemperaturImWinter", m => converters.Convert<double?>(m.StartBauteil.EintrittsTemperaturImWinter), (m, v) => m.StartBauteil.EintrittsTemperaturImWinter = converters.Convert<Temperatur?>(v));
            map.CreatePropertyMapping("MindestVersorgungsdruck", m => converters.Convert<double?>(m.StartBauteil.MindestVersorgungsdruck), (m, v) => m.StartBauteil.MindestVersorgungsdruck = converters.Convert<Druck?>(v));
            // The flag is stored as bool? without conversion, so only null or a boxed bool can be
            // written back.
            map.CreatePropertyMapping("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln", m => m.StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln, (m, v) => m.StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = (bool?)v);
            map.CreatePropertyMapping("BerechneterMindestVersorgungsdruck", m => converters.Convert<double?>(m.StartBauteil.BerechneterMindestVersorgungsdruck), (m, v) => m.StartBauteil.BerechneterMindestVersorgungsdruck = converters.Convert<Druck?>(v));
            map.CreatePropertyMapping("GeodätischeHöhe", m => converters.Convert<double?>(m.StartBauteil.GeodätischeHöhe), (m, v) => m.StartBauteil.GeodätischeHöhe = converters.Convert<Länge?>(v));
            // Registered with null getter and setter, these three names carry no domain value
            // through this map.
            map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
            map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
            map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
        }
    }
}
