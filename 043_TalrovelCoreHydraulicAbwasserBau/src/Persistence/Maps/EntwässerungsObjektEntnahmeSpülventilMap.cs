/*
 * Maps EntwässerungsObjektMerkmale onto the DataBlockEntnahmeSpülventilMerkmale_3_0 data block,
 * adding one property mapping for each call in AddPropertyMappings. Most entries give null for
 * both delegates and add no conversion. The connection value goes through the shared type
 * converters, and the equipment pattern id is stored as a string and rebuilt from it when loaded.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;

public static class EntwässerungsObjektEntnahmeSpülventilMap
{
    /// <summary>
    /// The given map is extended in place. Only the FestgelegterAnschlusswert entry uses
    /// converters.
    /// </summary>
    public static void AddPropertyMappings(DataBlockMap<EntwässerungsObjektMerkmale, DataBlockEntnahmeSpülventilMerkmale_3_0> map, ITypeConverters converters)
    {
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterDatanormLink), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteProduktfolgeId), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteBauteilId), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteAbflusskennzahlId), null, null);
        // The first delegate stores the model's Volumenstrom? as a double?. The second converts
        // the stored object back to a Volumenstrom?, using the same converters in both directions.
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterAnschlusswert),
            m => converters.Convert<double?>(m.FestgelegterAnschlusswert),
            (m, o) => m.FestgelegterAnschlusswert = converters.Convert<Volumenstrom?>(o));

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteMindestNennweite), null, null);

        // Persists only the id's string; on load a new AusstattungsMusterId is built from the
        // stored value, and null loads as no id.
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.AusstattungsMusterId),
            m => m.AusstattungsMusterId?.Value,
            (m, o) => m.AusstattungsMusterId = o == null ? null : new AusstattungsMusterId((string)o));

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.VorwandSystemId), null, null);

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.DurchflussBerechnungsTyp), null, null);
    }
}
