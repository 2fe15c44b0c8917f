/*
 * Registers how the fields of a rainwater retention feature set are read from and written to a
 * version 2.0 data block. The retention volume and the throttle flow are converted between domain
 * quantities and double?. The return period and the surcharge factor pass through non-nullable int
 * and double conversions, and the remaining six names pass null accessors.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile.Regenrückhalteräume;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;


namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps;

public static class RegenrückhalteraumMerkmaleMap
{
    public static void AddPropertyMappings(DataBlockMap<RegenrückhalteraumMerkmale, DataBlockRegenrückhalteraumMerkmale_2_0> map, ITypeConverters converters)
    {
        map.CreatePropertyMapping("FestgelegterDatanormLink",null ,null);
        map.CreatePropertyMapping("FestgelegteProduktfolgeId",null,null);
        map.CreatePropertyMapping("FestgelegteBauteilId",null,null);
        // The volume is exposed as double? and converted back to Volumen? on assignment, and the
        // throttle flow below does the same with Volumenstrom?.
        map.CreatePropertyMapping("Regenrückhalteraum",
            m=>converters.Convert<double?>(m.Regenrückhalteraum),
            (m,o)=>{m.Regenrückhalteraum = converters.Convert<Volumen?>(o);});
        map.CreatePropertyMapping("Drosselabfluss",
            m=>converters.Convert<double?>(m.Drosselabfluss),
            (m,o)=>{m.Drosselabfluss = converters.Convert<Volumenstrom?>(o);});
        // Unlike the quantity fields, these two convert to non-nullable int and double in both
        // directions, so the stored value must be convertible to a number.
        map.CreatePropertyMapping("WiederkehrzeitInJahren", 
            m=> converters.Convert<int>(m.WiederkehrzeitInJahren),
            (m,o)=>{m.WiederkehrzeitInJahren = converters.Convert<int>(o);});
        map.CreatePropertyMapping("Zuschlagsfaktor", 
            m => converters.Convert<double>(m.Zuschlagsfaktor),
            (m,o)=>{m.Zuschlagsfaktor = converters.Convert<double>(o);});
        map.CreatePropertyMapping("Deckelhöhe", null, null);
        map.CreatePropertyMapping("Eingangshöhe", null,null );
        map.CreatePropertyMapping("Freiflächenbezeichnung",null,null );

    }
}
