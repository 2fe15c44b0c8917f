/*
 * Registers the property mappings between AbwasserSicherheitstrennstationMerkmale and
 * DataBlockSicherheitstrennstationKategorie5Merkmale_1_0. It adds the same six mappings, with the
 * same conversion, as EntwässerungsObjektSicherheitstrennstationMap, so both data block types are
 * mapped onto one domain type.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class FK5MerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<AbwasserSicherheitstrennstationMerkmale, DataBlockSicherheitstrennstationKategorie5Merkmale_1_0> map, ITypeConverters converters)
        {
            // As in the Sicherheitstrennstation map, the domain side is named by the literal
            // "DurchflussBerechnungsTyp". It must be kept in step with the domain member by hand.
            map.CreatePropertyMapping(nameof(DataBlockSicherheitstrennstationKategorie5Merkmale_1_0.AbwasserDurchflussBerechnungsTyp), "DurchflussBerechnungsTyp");
            map.CreatePropertyMapping(nameof(AbwasserSicherheitstrennstationMerkmale.FestgelegteAbflusskennzahlId));
            // Converted between Volumenstrom? and double? in both directions.
            map.CreatePropertyMapping(nameof(AbwasserSicherheitstrennstationMerkmale.FestgelegterAnschlusswert), 
                m=>converters.Convert<double?>(m.FestgelegterAnschlusswert),
                (m, o) => m.FestgelegterAnschlusswert = converters.Convert<Volumenstrom?>(o));
            map.CreatePropertyMapping(nameof(AbwasserSicherheitstrennstationMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(AbwasserSicherheitstrennstationMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(AbwasserSicherheitstrennstationMerkmale.FestgelegteBauteilId));
        }
    }
}
