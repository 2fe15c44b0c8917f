/*
 * Maps the deprecated FK5 SicherheitstrennstationMerkmale to its 1.0 data block. Three values live
 * on nested objects and go through the converters: a height on EinzelVerbraucher.ZapfStelle, the
 * flow calculation type on EinzelVerbraucher, and a height on StartBauteil. The rest are mapped by
 * name only.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class SicherheitstrennstationMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<Bauteile.Reihenbauteile.FK5_deprecated.SicherheitstrennstationMerkmale, DataBlockSicherheitstrennstationMerkmale_1_0> map, ITypeConverters converters)
        {
            // Keys for converted entries come from nameof on the data block type, while name-only
            // entries use nameof on the merkmale type.
            map.CreatePropertyMapping(
                nameof(DataBlockSicherheitstrennstationMerkmale_1_0.ZapfstelleGeodätischeHöhe),
                getSourcePropertyFunction: m => converters.Convert<double?>(m.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe),
                setSourcePropertyAction: (m, v) => m.EinzelVerbraucher.ZapfStelle.GeodätischeHöhe = converters.Convert<Common.Domaintypes.Geometrie.Länge?>(v));
            // The calculation type is stored as a string and read back as a nullable
            // DurchflussBerechnungsTyp, both through the converters.
            map.CreatePropertyMapping(
                nameof(DataBlockSicherheitstrennstationMerkmale_1_0.DurchflussBerechnungsTyp),
                getSourcePropertyFunction: m => converters.Convert<string>(m.EinzelVerbraucher.DurchflussBerechnungsTyp),
                setSourcePropertyAction: (m, v) => m.EinzelVerbraucher.DurchflussBerechnungsTyp = converters.Convert<Talrovel.Core.Hydraulic.Bauteile.DurchflussBerechnungsTyp?>(v));
            map.CreatePropertyMapping(nameof(Bauteile.Reihenbauteile.FK5_deprecated.SicherheitstrennstationMerkmale.WirdZweiterZulaufBenötigt));

            // This is a second geodetic height, separate from the tap point's
            // ZapfstelleGeodätischeHöhe, taken from StartBauteil. Mixing up the two keys would
            // swap the heights.
            map.CreatePropertyMapping(
                nameof(DataBlockSicherheitstrennstationMerkmale_1_0.GeodätischeHöhe),
                getSourcePropertyFunction: m => converters.Convert<double?>(m.StartBauteil.GeodätischeHöhe),
                setSourcePropertyAction: (m, v) => m.StartBauteil.GeodätischeHöhe = converters.Convert<Common.Domaintypes.Geometrie.Länge?>(v));

            map.CreatePropertyMapping(nameof(Bauteile.Reihenbauteile.FK5_deprecated.SicherheitstrennstationMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(Bauteile.Reihenbauteile.FK5_deprecated.SicherheitstrennstationMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(Bauteile.Reihenbauteile.FK5_deprecated.SicherheitstrennstationMerkmale.FestgelegteBauteilId));
        }
    }
}
