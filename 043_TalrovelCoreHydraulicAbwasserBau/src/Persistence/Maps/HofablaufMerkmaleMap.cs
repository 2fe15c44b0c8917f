/*
 * Registers how the fields of a Hofablauf feature set are read from and written to a version 2.0
 * data block. Seven field names are registered. Three of them get accessor pairs that route values
 * through the supplied type converters, and the other four pass null for both accessors.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;


namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;

public static class HofablaufMerkmaleMap
{
    public static void AddPropertyMappings(DataBlockMap<HofablaufMerkmale, DataBlockHofablaufMerkmale_2_0> map, ITypeConverters converters)
    {
        map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
        map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
        map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
        // The stored name Freiflächenbezeichnung is bound to the model property
        // Entwässerungsflächenbezeichnung, so renaming either one changes which value is persisted
        // under this key.
        map.CreatePropertyMapping("Freiflächenbezeichnung",
            m => converters.Convert<string>(m.Entwässerungsflächenbezeichnung),
            (m, o) => { m.Entwässerungsflächenbezeichnung = converters.Convert<string>(o); });
        // The area and the target flow are exposed as plain double? values on the read side, and
        // the incoming object is converted back to Fläche? or Volumenstrom? before it is assigned.
        map.CreatePropertyMapping("FestgelegteZuEntwässerndeFläche",
            m => converters.Convert<double?>(m.FestgelegteZuEntwässerndeFläche),
            (m, o) => { m.FestgelegteZuEntwässerndeFläche = converters.Convert<Fläche?>(o); });
        map.CreatePropertyMapping("FestgelegterSollAbfluss",
            m => converters.Convert<double?>(m.FestgelegterSollAbfluss),
            (m, o) => { m.FestgelegterSollAbfluss = converters.Convert<Volumenstrom?>(o); });
        map.CreatePropertyMapping("Deckelhöhe", null, null);

    }
}
