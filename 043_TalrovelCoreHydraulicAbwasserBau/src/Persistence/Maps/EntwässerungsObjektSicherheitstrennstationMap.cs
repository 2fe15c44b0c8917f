/*
 * Registers six property mappings between AbwasserSicherheitstrennstationMerkmale and
 * DataBlockSicherheitstrennstationMerkmale_1_0. Only the connection value passes through the
 * converters. The rest are paired by name, and one of them is paired under two different names.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class EntwässerungsObjektSicherheitstrennstationMap
    {
        public static void AddPropertyMappings(DataBlockMap<AbwasserSicherheitstrennstationMerkmale, DataBlockSicherheitstrennstationMerkmale_1_0> map, ITypeConverters converters)
        {
            // The data block's AbwasserDurchflussBerechnungsTyp is paired with the domain member
            // "DurchflussBerechnungsTyp". That name is written as a literal rather than with
            // nameof, so the compiler would not catch a rename of the domain member.
            map.CreatePropertyMapping(nameof(DataBlockSicherheitstrennstationMerkmale_1_0.AbwasserDurchflussBerechnungsTyp), "DurchflussBerechnungsTyp");
            map.CreatePropertyMapping(nameof(AbwasserSicherheitstrennstationMerkmale.FestgelegteAbflusskennzahlId));
            map.CreatePropertyMapping(nameof(AbwasserSicherheitstrennstationMerkmale.FestgelegterAnschlusswert), 
                m=>converters.Convert<double?>(m.FestgelegterAnschlusswert),
                (m, o) => m.FestgelegterAnschlusswert = converters.Convert<Volumenstrom?>(o));
            map.CreatePropertyMapping(nameof(AbwasserSicherheitstrennstationMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(AbwasserSicherheitstrennstationMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(AbwasserSicherheitstrennstationMerkmale.FestgelegteBauteilId));
        }
    }
}
