/*
 * Describes how EntwässerungsObjektMerkmale is carried into and out of the
 * DataBlockEnthärtungsanlageMerkmale_1_0 data block. AddPropertyMappings adds one property mapping
 * to the given map for each call. Entries that pass null for both delegates add no custom read or
 * write step. The connection value is converted between Volumenstrom? and double? through the
 * shared converters, and the equipment pattern id is kept as a string.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;

public static class EnthärtungsanlageMerkmaleMap
{
    /// <summary>
    /// The map passed in is extended in place. converters is needed only for the
    /// FestgelegterAnschlusswert entry.
    /// </summary>
    public static void AddPropertyMappings(DataBlockMap<EntwässerungsObjektMerkmale, DataBlockEnthärtungsanlageMerkmale_1_0> map, ITypeConverters converters)
    {
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterDatanormLink), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteProduktfolgeId), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteBauteilId), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteAbflusskennzahlId), null, null);
        // On save the model's Volumenstrom? is converted to a double?. On load the stored object
        // is converted back to a Volumenstrom?, so both directions depend on the same
        // ITypeConverters instance.
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterAnschlusswert),
            m => converters.Convert<double?>(m.FestgelegterAnschlusswert),
            (m, o) => m.FestgelegterAnschlusswert = converters.Convert<Volumenstrom?>(o));

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteMindestNennweite), null, null);

        // Writes only the id's string; reading wraps the stored string in a new
        // AusstattungsMusterId, and null loads as no id.
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.AusstattungsMusterId),
            m => m.AusstattungsMusterId?.Value,
            (m, o) => m.AusstattungsMusterId = o == null ? null : new AusstattungsMusterId((string)o));

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.VorwandSystemId), null, null);

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.DurchflussBerechnungsTyp), null, null);
    }
}
