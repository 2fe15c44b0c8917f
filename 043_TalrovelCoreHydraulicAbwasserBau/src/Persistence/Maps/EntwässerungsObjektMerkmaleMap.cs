/*
 * Registers the property mappings between EntwässerungsObjektMerkmale and
 * DataBlockEntwässerungsObjektMerkmale_3_0. AddPropertyMappings adds the same nine mappings as
 * EntwässerungsObjektEntnahmeSpülventilMitDoppelAnschlussMap, in the same order and with the same
 * conversions, only against this data block type.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class EntwässerungsObjektMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<EntwässerungsObjektMerkmale, DataBlockEntwässerungsObjektMerkmale_3_0> map, ITypeConverters converters)
        {
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteBauteilId));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteAbflusskennzahlId));
            // The value goes through the converters in both directions: from Volumenstrom? to
            // double? when the block is written, and from the stored object back to Volumenstrom?
            // when it is read.
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterAnschlusswert),
                m=>converters.Convert<double?>(m.FestgelegterAnschlusswert),
                (m, o) => m.FestgelegterAnschlusswert = converters.Convert<Volumenstrom?>(o));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteMindestNennweite));
            // A loaded value that is not null must be a string, because the setter casts it with
            // (string)o and throws on any other type.
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.AusstattungsMusterId),
                m=>m.AusstattungsMusterId?.Value,
                (m, o)=> m.AusstattungsMusterId = o == null ? null : new AusstattungsMusterId((string)o));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.VorwandSystemId));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.DurchflussBerechnungsTyp));
        }
    }
}
