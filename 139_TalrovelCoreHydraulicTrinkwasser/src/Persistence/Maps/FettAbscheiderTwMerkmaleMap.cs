/*
 * Maps EinzelVerbraucherMerkmale, the general single-consumer model, onto
 * DataBlockFettAbscheiderTwMerkmale_1_0. Only the three tap-point quantities have accessors. Flow
 * rate, minimum flow pressure and geodetic height are each converted to double? for the record and
 * back to their nullable quantity type on load. Every other name is registered with a null getter
 * and setter. The class is internal, so only its own assembly can call it.
 */
using System.Linq.Expressions;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    internal static class FettAbscheiderTwMerkmaleMap
    {
        /// <summary>
        /// All three value mappings go through m.ZapfStelle, so that object must exist whenever a
        /// value is read or written.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<EinzelVerbraucherMerkmale, DataBlockFettAbscheiderTwMerkmale_1_0> map, ITypeConverters converters)
        {
            // Unlike the valve maps, these fixed product names are taken from the data block type
            // with nameof.
            map.CreatePropertyMapping(
                nameof(DataBlockFettAbscheiderTwMerkmale_1_0.FestgelegterDatanormLink), null, null
            );
            map.CreatePropertyMapping(
                nameof(DataBlockFettAbscheiderTwMerkmale_1_0.FestgelegteProduktfolgeId), null, null
            );
            map.CreatePropertyMapping(
                nameof(DataBlockFettAbscheiderTwMerkmale_1_0.FestgelegteBauteilId), null, null
            );

            // The getter hands the flow rate to the record as double?, and the setter turns the
            // stored object back into Volumenstrom?, so both directions allow null.
            map.CreatePropertyMapping(
                nameof(DataBlockFettAbscheiderTwMerkmale_1_0.ZapfstelleVolumenstrom),
                m => converters.Convert<double?>(m.ZapfStelle.Volumenstrom),
                (m, v) => m.ZapfStelle.Volumenstrom = converters.Convert<Common.Domaintypes.Hydraulik.Volumenstrom?>(v)
            );

            map.CreatePropertyMapping(
                nameof(DataBlockFettAbscheiderTwMerkmale_1_0.ZapfstelleMindestFließDruck),
                m => converters.Convert<double?>(m.ZapfStelle.MindestFließDruck),
                (m, v) => m.ZapfStelle.MindestFließDruck = converters.Convert<Common.Domaintypes.Thermodynamik.Druck?>(v)
            );

            map.CreatePropertyMapping(
                nameof(DataBlockFettAbscheiderTwMerkmale_1_0.ZapfstelleGeodätischeHöhe),
                m => converters.Convert<double?>(m.ZapfStelle.GeodätischeHöhe),
                (m, v) => m.ZapfStelle.GeodätischeHöhe = converters.Convert<Common.Domaintypes.Geometrie.Länge?>(v)
            );

            // This name also comes from the data block type, but both accessors are null, so no
            // model value is read or written for it here.
            map.CreatePropertyMapping(
                nameof(DataBlockFettAbscheiderTwMerkmale_1_0.IstSpülrelevant),
                null,
                null
            );

            // Given as string literals, these names have no compile-time check against the data
            // block type.
            map.CreatePropertyMapping(
                "DurchflussBerechnungsTyp",
                null,
                null
            );
            map.CreatePropertyMapping(
                "NutzungsartId",
                null,
                null
            );
            map.CreatePropertyMapping(
                "NutzungseinheitId",
                null,
                null
            );
            map.CreatePropertyMapping(
                "AusstattungsMusterId",
                null,
                null
            );
            map.CreatePropertyMapping(
                "VorwandSystemId",
                null,
                null
            );
        }
    }
}
