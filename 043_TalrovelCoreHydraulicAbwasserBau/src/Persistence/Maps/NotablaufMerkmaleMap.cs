/*
 * Registers how the fields of a Notablauf feature set are read from and written to a version 4.0
 * data block. Identifier and flag fields pass null accessors. Area, flow and designation go
 * through the type converters, two flags use a second name instead of accessors, and the four
 * flange seal fields share a parse helper with the Dachablauf map.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;


namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;

public static class NotablaufMerkmaleMap
{
    public static void AddPropertyMappings(DataBlockMap<NotablaufMerkmale, DataBlockNotablaufMerkmale_4_0> map, ITypeConverters converters)
    {
        map.CreatePropertyMapping("FestgelegterDatanormLink", null, null);
        map.CreatePropertyMapping("FestgelegteProduktfolgeId", null, null);
        map.CreatePropertyMapping("FestgelegteBauteilId", null, null);
        // Dachflächenbezeichnung is the stored key, but the value comes from and goes to
        // Entwässerungsflächenbezeichnung, which is the same property that the Hofablauf map binds
        // under Freiflächenbezeichnung.
        map.CreatePropertyMapping("Dachflächenbezeichnung",
            m => converters.Convert<string>(m.Entwässerungsflächenbezeichnung),
            (m, o) => { m.Entwässerungsflächenbezeichnung = converters.Convert<string>(o); });
        // The getter reduces the domain quantity to double?, and the setter converts the raw
        // object to Fläche? or Volumenstrom?, so the stored form stays a plain number.
        map.CreatePropertyMapping("FestgelegteZuEntwässerndeFläche",
            m => converters.Convert<double?>(m.FestgelegteZuEntwässerndeFläche),
            (m, o) => { m.FestgelegteZuEntwässerndeFläche = converters.Convert<Fläche?>(o); });
        map.CreatePropertyMapping("FestgelegterSollAbfluss",
            m => converters.Convert<double?>(m.FestgelegterSollAbfluss),
            (m, o) => { m.FestgelegterSollAbfluss = converters.Convert<Volumenstrom?>(o); });
        // This overload takes a second name instead of accessor delegates, because here the two
        // names differ, as IstGedämmt and SollGedämmtSein do and IstBeheizt and SollBeheiztSein
        // do.
        map.CreatePropertyMapping("IstGedämmt", "SollGedämmtSein");
        map.CreatePropertyMapping("IstBeheizt", "SollBeheiztSein");
        map.CreatePropertyMapping("HatTrapezblechAnschluss", null, null);
        // Each of the four flange seal fields is written as a string through the converters and
        // read back through DachablaufMerkmaleMap.GetFlanschDichtungEnum, so a change to that
        // helper's parsing also changes how these four values load.
        map.CreatePropertyMapping("FlanschDichtung1",
            t => converters.Convert<string>(t.FlanschDichtung1),
            (t, v) => { t.FlanschDichtung1 = DachablaufMerkmaleMap.GetFlanschDichtungEnum(converters, v); });
        map.CreatePropertyMapping("FlanschDichtung2",
            t => converters.Convert<string>(t.FlanschDichtung2),
            (t, v) => { t.FlanschDichtung2 = DachablaufMerkmaleMap.GetFlanschDichtungEnum(converters, v); });
        map.CreatePropertyMapping("FlanschDichtung3",
            t => converters.Convert<string>(t.FlanschDichtung3),
            (t, v) => { t.FlanschDichtung3 = DachablaufMerkmaleMap.GetFlanschDichtungEnum(converters, v); });
        map.CreatePropertyMapping("FlanschDichtung4",
            t => converters.Convert<string>(t.FlanschDichtung4),
            (t, v) => { t.FlanschDichtung4 = DachablaufMerkmaleMap.GetFlanschDichtungEnum(converters, v); });
        map.CreatePropertyMapping("IstNotentwässerungsSchutz", null, null);
        map.CreatePropertyMapping("FestgelegteHöheDachablauf", null, null);
    }
}
