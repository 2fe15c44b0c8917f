/*
 * Maps LöschwasserübergabestationMerkmale to their data block. Most values sit on nested objects
 * (EinzelVerbraucher with its ZapfStelle, and StartBauteil), so each one gets a named field with
 * lambdas that convert through the supplied ITypeConverters. Domain quantities such as Länge,
 * Volumenstrom and Druck are stored as double? and restored as the matching nullable type. The
 * product link and IDs map by name.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.LWÜ;
using Talrovel.Core.IronPersistence.Mapper;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class LöschwasserübergabestationMerkmaleMap
    {
        /// <summary>
        /// Every lambda captures converters, so it must stay usable for as long as the map reads or
        /// writes values, not only during this call.
        /// </summary>
        public static void AddPropertyMappings(
            DataBlockMap<LöschwasserübergabestationMerkmale, DataBlockLöschwasserübergabestationMerkmale_1_0> map,
            ITypeConverters converters)
        {
            // As an example, the ZapfStelle height is stored via Convert<double?> and restored
            // with Convert<Länge?>. EinzelVerbraucher and ZapfStelle must be non-null in both
            // directions, or the lambdas throw.
            map.CreatePropertyMapping("ZapfstelleGeodätischeHöhe", (LöschwasserübergabestationMerkmale m) => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe), (m, v) => m.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe = converters.Convert<Common.Domaintypes.Geometrie.Länge?>(v));

            map.CreatePropertyMapping("DurchflussBerechnungsTyp", (LöschwasserübergabestationMerkmale m) => converters.Convert<string>(m.EinzelVerbraucher.DurchflussBerechnungsTyp), (m, v) => m.EinzelVerbraucher.DurchflussBerechnungsTyp = DurchflussBerechnungsTyp.VolumenstromVorgegeben);

            map.CreatePropertyMapping("ZapfstelleVolumenstrom", (LöschwasserübergabestationMerkmale m) => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.Volumenstrom), (m, v) => m.EinzelVerbraucher.ZapfStelle.Volumenstrom = converters.Convert<Common.Domaintypes.Hydraulik.Volumenstrom?>(v));

            map.CreatePropertyMapping("ZapfstelleMindestFließDruck", (LöschwasserübergabestationMerkmale m) => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.MindestFließDruck), (m, v) => m.EinzelVerbraucher.ZapfStelle.MindestFließDruck = converters.Convert<Common.Domaintypes.Thermodynamik.Druck?>(v));

            // This entry and the next two read and write StartBauteil rather than
            // EinzelVerbraucher. As a result, its height is kept in a field separate from
            // ZapfstelleGeodätischeHöhe.
            map.CreatePropertyMapping("GeodätischeHöhe", (LöschwasserübergabestationMerkmale m) => converters.Convert<double?>(m.StartBauteil.GeodätischeHöhe), (m, v) => m.StartBauteil.GeodätischeHöhe = converters.Convert<Common.Domaintypes.Geometrie.Länge?>(v));

            map.CreatePropertyMapping("MindestVersorgungsdruck", (LöschwasserübergabestationMerkmale m) => converters.Convert<double?>(m.StartBauteil.MindestVersorgungsdruck), (m, v) => m.StartBauteil.MindestVersorgungsdruck = converters.Convert<Common.Domaintypes.Thermodynamik.Druck?>(v));

            // The bool? goes through converters in both directions even though the types already
            // match.
            map.CreatePropertyMapping("MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln", (LöschwasserübergabestationMerkmale m) => converters.Convert<bool?>(m.StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln), (m, v) => m.StartBauteil.MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = converters.Convert<bool?>(v));
            map.CreatePropertyMapping(nameof(LöschwasserübergabestationMerkmale.FestgelegterDatanormLink));

            map.CreatePropertyMapping(nameof(LöschwasserübergabestationMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(LöschwasserübergabestationMerkmale.FestgelegteBauteilId));


        }
    }
}
