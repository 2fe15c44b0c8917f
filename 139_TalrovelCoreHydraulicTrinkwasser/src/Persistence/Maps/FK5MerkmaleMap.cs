/*
 * Defines the DataBlockMap entries for FK5Merkmale against
 * DataBlockSicherheitstrennstationKategorie5Merkmale_1_0. Values come from two places on the
 * model: the tap-point height and flow calculation type of m.EinzelVerbraucher, and the height of
 * m.StartBauteil. Each of these values passes through converters. The remaining names, including
 * the second inlet's calculation type and the fixed product fields, get null accessors.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class FK5MerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<FK5Merkmale, DataBlockSicherheitstrennstationKategorie5Merkmale_1_0> map, ITypeConverters converters)
        {
            map.CreatePropertyMapping(
                nameof(DataBlockSicherheitstrennstationKategorie5Merkmale_1_0.ZapfstelleGeodätischeHöhe),
                m => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe),
                (m, v) => m.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe = converters.Convert<Common.Domaintypes.Geometrie.Länge?>(v)
            );

            // The nullable DurchflussBerechnungsTyp is stored as a string through converters, and
            // the stored object is converted back to DurchflussBerechnungsTyp? when read.
            map.CreatePropertyMapping(
                nameof(DataBlockSicherheitstrennstationKategorie5Merkmale_1_0.DurchflussBerechnungsTyp),
                m => converters.Convert<string>(m.EinzelVerbraucher.DurchflussBerechnungsTyp),
                (m, v) => m.EinzelVerbraucher.DurchflussBerechnungsTyp = converters.Convert<Core.Hydraulic.Bauteile.DurchflussBerechnungsTyp?>(v)
            );

            // Only the first calculation type has accessors; DurchflussBerechnungsTypZulauf2 is
            // registered by name with null for both.
            map.CreatePropertyMapping(
                nameof(FK5Merkmale.DurchflussBerechnungsTypZulauf2),
                null,
                null
            );

            // GeodätischeHöhe in the data block is the start component's height. It is separate
            // from ZapfstelleGeodätischeHöhe above, which is the height of the consumer's tap
            // point.
            map.CreatePropertyMapping(
                nameof(DataBlockSicherheitstrennstationKategorie5Merkmale_1_0.GeodätischeHöhe),
                m => converters.Convert<double?>(m.StartBauteil.GeodätischeHöhe),
                (m, v) => m.StartBauteil.GeodätischeHöhe = converters.Convert<Common.Domaintypes.Geometrie.Länge?>(v)
            );

            map.CreatePropertyMapping(
                nameof(FK5Merkmale.FestgelegterDatanormLink),
                null,
                null
            );
            map.CreatePropertyMapping(
                nameof(FK5Merkmale.FestgelegteProduktfolgeId),
                null,
                null
            );
            map.CreatePropertyMapping(
                nameof(FK5Merkmale.FestgelegteBauteilId),
                null,
                null
            );
            map.CreatePropertyMapping(
                nameof(FK5Merkmale.FestgelegterAnlagenDruck),
                null,
                null
            );
        }
    }
}
