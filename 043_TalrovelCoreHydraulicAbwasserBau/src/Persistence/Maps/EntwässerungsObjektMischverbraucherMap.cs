/*
 * Registers the property mappings between EntwässerungsObjektMerkmale and
 * DataBlockMischVerbraucherMerkmale_5_0, using the same nine members and conversions as the other
 * EntwässerungsObjektMerkmale maps. It differs only in its first two mappings, which pair domain
 * members with data block members that have other names.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class EntwässerungsObjektMischverbraucherMap
    {
        public static void AddPropertyMappings(DataBlockMap<EntwässerungsObjektMerkmale, DataBlockMischVerbraucherMerkmale_5_0> map, ITypeConverters converters)
        {
            // The first argument names the data block member and the second the domain member, as
            // the nameof on the data block type in the Sicherheitstrennstation map shows. The
            // "AW_" names are plain literals, so the compiler does not catch a rename on the data
            // block type.
            map.CreatePropertyMapping("AW_FestgelegterDatanormLink", nameof(EntwässerungsObjektMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping("AW_FestgelegteProduktfolgeId", nameof(EntwässerungsObjektMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteBauteilId));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteAbflusskennzahlId));
            // Stored as double? and read back as Volumenstrom?, both through the converters.
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterAnschlusswert),
                m=>converters.Convert<double?>(m.FestgelegterAnschlusswert),
                (m, o) => m.FestgelegterAnschlusswert = converters.Convert<Volumenstrom?>(o));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteMindestNennweite));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.AusstattungsMusterId),
                m=>m.AusstattungsMusterId?.Value,
                (m, o)=> m.AusstattungsMusterId = o == null ? null : new AusstattungsMusterId((string)o));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.VorwandSystemId));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.DurchflussBerechnungsTyp));
        }
    }
}
