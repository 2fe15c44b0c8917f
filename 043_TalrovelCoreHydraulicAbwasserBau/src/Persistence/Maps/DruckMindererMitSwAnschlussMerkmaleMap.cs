/*
 * Sets up how the listed properties of EntwässerungsObjektMerkmale are saved to and loaded from
 * the DataBlockDruckMindererMitSwAnschlussMerkmale_1_0 data block. AddPropertyMappings adds one
 * property mapping per call to the map it is given. Most entries pass null for both delegates and
 * so add no conversion of their own. The connection value goes through the shared type converters,
 * and the equipment pattern id is stored as its string.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;

public static class DruckMindererMitSwAnschlussMerkmaleMap
{
    /// <summary>
    /// Only the FestgelegterAnschlusswert delegates use converters. The map is changed in place and
    /// nothing is returned.
    /// </summary>
    public static void AddPropertyMappings(DataBlockMap<EntwässerungsObjektMerkmale, DataBlockDruckMindererMitSwAnschlussMerkmale_1_0> map, ITypeConverters converters)
    {
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterDatanormLink), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteProduktfolgeId), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteBauteilId), null, null);
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteAbflusskennzahlId), null, null);
        // The first delegate reads the model's Volumenstrom? and stores it as a double?. The
        // second turns the stored object back into a Volumenstrom?, so a null on either side
        // depends on how the converters treat null.
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegterAnschlusswert),
            m => converters.Convert<double?>(m.FestgelegterAnschlusswert),
            (m, o) => m.FestgelegterAnschlusswert = converters.Convert<Volumenstrom?>(o));

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.FestgelegteMindestNennweite), null, null);

        // Only the string value of the id is stored; on load a new id is built from the stored
        // string, and a null string loads as no id.
        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.AusstattungsMusterId),
            m => m.AusstattungsMusterId?.Value,
            (m, o) => m.AusstattungsMusterId = o == null ? null : new AusstattungsMusterId((string)o));

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.VorwandSystemId), null, null);

        map.CreatePropertyMapping(nameof(EntwässerungsObjektMerkmale.DurchflussBerechnungsTyp), null, null);
    }
}
