/*
 * Fills a map that saves and loads EntwässerungsObjektMerkmale through the
 * DataBlockAnschlussteilMerkmale_4_0 data block. AddPropertyMappings adds one property mapping for
 * each call. Most entries pass null delegates and add no conversion. The connection value is
 * converted through the shared type converters, and the equipment pattern id is written as its
 * string and rebuilt when loaded.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;

public static class EntwässerungsObjektAnschlussteilMap
{
    /// <summary>
    /// The mappings are added to the given map in place. converters matters only for the
    /// FestgelegterAnschlusswert delegates.
    /// </summary>
    public static void AddPropertyMappings(DataBlockMap<EntwässerungsObjektMerkmale, DataBlockAnschlussteilMerkmale_4_0> map, ITypeConverters converters)
    {
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterDatanormLink), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteProduktfolgeId), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteBauteilId), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteAbflusskennzahlId), null, null);
        // Saving converts the model's Volumenstrom? to a double?, and loading converts the stored
        // object back to a Volumenstrom?. Both directions use the converters passed into
        // AddPropertyMappings.
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterAnschlusswert),
            m => converters.Convert<double?>(m.FestgelegterAnschlusswert),
            (m, o) => m.FestgelegterAnschlusswert = converters.Convert<Volumenstrom?>(o));

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteMindestNennweite), null, null);

        // Only the string value is persisted; loading creates a new AusstattungsMusterId from it,
        // and null loads as no id.
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.AusstattungsMusterId),
            m => m.AusstattungsMusterId?.Value,
            (m, o) => m.AusstattungsMusterId = o == null ? null : new AusstattungsMusterId((string)o));

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.VorwandSystemId), null, null);

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.DurchflussBerechnungsTyp), null, null);
    }
}
