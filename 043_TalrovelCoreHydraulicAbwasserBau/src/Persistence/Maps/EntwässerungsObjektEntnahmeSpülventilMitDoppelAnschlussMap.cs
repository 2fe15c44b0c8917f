/*
 * Registers the property mappings that carry EntwässerungsObjektMerkmale to and from
 * DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_3_0. AddPropertyMappings adds nine
 * mappings to the map it is given. Seven of them pair members by name alone, and two supply a
 * getter and setter that change the value's type between the domain object and the data block.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class EntwässerungsObjektEntnahmeSpülventilMitDoppelAnschlussMap
    {
        public static void AddPropertyMappings(DataBlockMap<EntwässerungsObjektMerkmale, DataBlockEntnahmeSpülventilMitDoppelAnschlussMerkmale_3_0> map, ITypeConverters converters)
        {
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteBauteilId));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteAbflusskennzahlId));
            // The Volumenstrom? value is stored as the double? the converters produce. On load the
            // stored object is turned back into a Volumenstrom? by the same converters.
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterAnschlusswert),
                m=>converters.Convert<double?>(m.FestgelegterAnschlusswert),
                (m, o) => m.FestgelegterAnschlusswert = converters.Convert<Volumenstrom?>(o));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteMindestNennweite));
            // Only the id's string Value is stored, and a null id stays null in both directions. A
            // stored string s is loaded as new AusstattungsMusterId(s).
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.AusstattungsMusterId),
                m=>m.AusstattungsMusterId?.Value,
                (m, o)=> m.AusstattungsMusterId = o == null ? null : new AusstattungsMusterId((string)o));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.VorwandSystemId));
            map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.DurchflussBerechnungsTyp));
        }
    }
}
