/*
 * Links EntwässerungsObjektMerkmale to the DataBlockEinzelVerbraucherMerkmale_3_0 data block by
 * adding property mappings to the given map. Two entries pair data block properties prefixed AW_
 * with model properties of other names. The other entries either pass null delegates or convert
 * values with their own delegates.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;

public static class EntwässerungsObjektEinzelverbraucherMap
{
    public static void AddPropertyMappings(DataBlockMap<EntwässerungsObjektMerkmale, DataBlockEinzelVerbraucherMerkmale_3_0> map, ITypeConverters converters)
    {
        // This two-name form links the data block's AW_FestgelegterDatanormLink to the model's
        // FestgelegterDatanormLink, because the two names differ. The next line pairs
        // AW_FestgelegteProduktfolgeId the same way.
        map.CreatePropertyMapping(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.AW_FestgelegterDatanormLink), nameof(EntwässerungsObjektMerkmale.FestgelegterDatanormLink));
        map.CreatePropertyMapping(nameof(DataBlockEinzelVerbraucherMerkmale_3_0.AW_FestgelegteProduktfolgeId), nameof(EntwässerungsObjektMerkmale.FestgelegteProduktfolgeId));
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteBauteilId), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteAbflusskennzahlId), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterAnschlusswert),
            m => converters.Convert<double?>(m.FestgelegterAnschlusswert),
            (m, o) => m.FestgelegterAnschlusswert = converters.Convert<Volumenstrom?>(o));

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteMindestNennweite), null, null);

        // On save, only the id's Value string is written, and a missing id is written as null. On
        // load, null gives no id, and any other object is cast to string and wrapped in a new
        // AusstattungsMusterId, so a stored value that is not a string throws
        // InvalidCastException.
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.AusstattungsMusterId),
            m => m.AusstattungsMusterId?.Value,
            (m, o) => m.AusstattungsMusterId = o == null ? null : new AusstattungsMusterId((string)o));

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.VorwandSystemId), null, null);

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.DurchflussBerechnungsTyp), null, null);
    }
}
