/*
 * Registers four field names of a Regenspendenwechsel feature set against a version 1.0 data
 * block. Only the designation gets converting accessors.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenspendenwechsler;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;


namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;

public static class RegenspendenwechselMerkmaleMap
{
    public static void AddPropertyMappings(DataBlockMap<RegenspendenwechselMerkmale, DataBlockRegenspendenwechselMerkmale_1_0> map, ITypeConverters converters)
    {
        map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
        map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
        map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
        // The stored key Freiflächenbezeichnung reads and writes the model property
        // Entwässerungsflächenbezeichnung through string conversion, matching the binding in the
        // Hofablauf map.
        map.CreatePropertyMapping("Freiflächenbezeichnung",
            m => converters.Convert<string>(m.Entwässerungsflächenbezeichnung),
            (m, o) => { m.Entwässerungsflächenbezeichnung = converters.Convert<string>(o); });
    }
}
