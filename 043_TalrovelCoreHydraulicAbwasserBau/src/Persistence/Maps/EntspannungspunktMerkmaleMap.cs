/*
 * Registers the mappings between EntspannungspunktMerkmale and the
 * DataBlockEntspannungspunktMerkmale_2_0 data block, adding one property mapping for each call in
 * AddPropertyMappings. All but one entry pass null for both delegates.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;
public static class EntspannungspunktMerkmaleMap
{
    public static void AddPropertyMappings(DataBlockMap<EntspannungspunktMerkmale, DataBlockEntspannungspunktMerkmale_2_0> map, ITypeConverters converters)
    {
        map.CreatePropertyMapping(nameof(EntspannungspunktMerkmale.FestgelegterDatanormLink), null, null);
        map.CreatePropertyMapping(nameof(EntspannungspunktMerkmale.FestgelegteProduktfolgeId), null, null);
        map.CreatePropertyMapping(nameof(EntspannungspunktMerkmale.FestgelegteBauteilId), null, null);
        map.CreatePropertyMapping(nameof(EntspannungspunktMerkmale.Durchmesser), null, null);
        map.CreatePropertyMapping(nameof(EntspannungspunktMerkmale.Höhe), null, null);
        // This entry uses the name "Freiflächenbezeichnung" instead of a model property name. Its
        // delegates copy the model's Entwässerungsflächenbezeichnung to and from that entry, and
        // the string converter handles the value in both directions.
        map.CreatePropertyMapping("Freiflächenbezeichnung",
            m => converters.Convert<string>(m.Entwässerungsflächenbezeichnung),
            (m, o) => m.Entwässerungsflächenbezeichnung = converters.Convert<string>(o));
        map.CreatePropertyMapping(nameof(EntspannungspunktMerkmale.Deckelhöhe), null, null);
        map.CreatePropertyMapping(nameof(EntspannungspunktMerkmale.Eingangshöhe), null, null);
    }
}
