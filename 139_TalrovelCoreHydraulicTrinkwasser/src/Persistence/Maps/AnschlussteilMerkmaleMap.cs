/*
 * Registers the property mappings between an AnschlussteilMerkmale model and its
 * DataBlockAnschlussteilMerkmale_4_0 data block on a DataBlockMap supplied by the caller. Each
 * call names a data block property and passes a getter that reads the model value and a setter
 * that writes it back. The converters argument is captured by these lambdas, so conversion happens
 * only when the mapper invokes them, not during registration. Three ZapfStelle values and the
 * summed flow are stored as double? and three flags as bool, while the remaining names are
 * registered with null for both accessors.
 */
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    /// <summary>
    /// AnschlussteilMerkmale jsonmap.
    /// </summary>
    public static class AnschlussteilMerkmaleMap
    {
        /// <summary>
        /// Die AnschlussteilMerkmale auf DataBlockAnschlussteilMerkmale_4_0 mappen.
        /// </summary>
        /// <param name="map">DataBlock Mapper.</param>
        /// <param name="converters">Typkonverter.</param>
        public static void AddPropertyMappings(
            DataBlockMap<AnschlussteilMerkmale, DataBlockAnschlussteilMerkmale_4_0> map,
            ITypeConverters converters
        )
        {
            // Zentrale Zapfstelle
            map.CreatePropertyMapping(
                "ZapfstelleVolumenstrom",
                m => converters.Convert<double?>(m.ZapfStelle.Volumenstrom),
                (m, v) => m.ZapfStelle.Volumenstrom = converters.Convert<Common.Domaintypes.Hydraulik.Volumenstrom?>(v)
            );

            // Unlike the other mappings, the three ZapfStelle entries are keyed by string
            // literals, so a rename of the matching data block property is not caught by the
            // compiler and has to be mirrored here by hand.
            map.CreatePropertyMapping(
                "ZapfstelleMindestFließDruck",
                m => converters.Convert<double?>(m.ZapfStelle.MindestFließDruck),
                (m, v) => m.ZapfStelle.MindestFließDruck = converters.Convert<Common.Domaintypes.Thermodynamik.Druck?>(v)
            );

            // As with the other ZapfStelle values, getter and setter go through m.ZapfStelle, so
            // that object must be set on the model whenever the mapper reads or writes, or the
            // access throws a NullReferenceException.
            map.CreatePropertyMapping(
                "ZapfstelleGeodätischeHöhe",
                m => converters.Convert<double?>(m.ZapfStelle.GeodätischeHöhe),
                (m, v) => m.ZapfStelle.GeodätischeHöhe = converters.Convert<Common.Domaintypes.Geometrie.Länge?>(v)
            );

            // From here to FestgelegteBauteilId, each data block property is registered with null
            // as both getter and setter, so this map supplies no model value for it and takes none
            // back, while nameof keeps the key tied to the data block property.
            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.IstSpülrelevant),
                null,
                null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.DurchflussBerechnungsTyp),
                null,
                null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.NutzungsartId),
                null,
                null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.NutzungseinheitId),
                null,
                null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.AusstattungsMusterId),
                null,
                null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.VorwandSystemId),
                null,
                null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.FestgelegterDatanormLink),
                null,
                null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.FestgelegteProduktfolgeId),
                null,
                null
            );

            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.FestgelegteBauteilId),
                null,
                null
            );

            // Mantelgrösse Zentrale Zapfstelle
            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.SummenVolumenstrom),
                m => converters.Convert<double?>(m.SummenVolumenstrom),
                (m, v) => m.SummenVolumenstrom = converters.Convert<Common.Domaintypes.Hydraulik.Volumenstrom?>(v)
            );

            // The three flags map bool to bool through the converters with no nullable form,
            // unlike the measured values above, which are converted as nullable types.
            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.SummenVolumenstromIstExternerWert),
                m => converters.Convert<bool>(m.SummenVolumenstromIstExternerWert),
                (m, v) => m.SummenVolumenstromIstExternerWert = converters.Convert<bool>(v)
            );

            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.MindestFließDruckIstExternerWert),
                m => converters.Convert<bool>(m.MindestFließDruckIstExternerWert),
                (m, v) => m.MindestFließDruckIstExternerWert = converters.Convert<bool>(v)
            );

            map.CreatePropertyMapping(
                nameof(DataBlockAnschlussteilMerkmale_4_0.VolumenstromIstExternerWert),
                m => converters.Convert<bool>(m.VolumenstromIstExternerWert),
                (m, v) => m.VolumenstromIstExternerWert = converters.Convert<bool>(v)
            );
        }
    }
}
