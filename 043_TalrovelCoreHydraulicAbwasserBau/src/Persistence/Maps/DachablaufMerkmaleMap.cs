/*
 * Registers on the given DataBlockMap how DachablaufMerkmale properties are saved to and loaded
 * from a DataBlockDachablaufMerkmale_5_0 block. It also supplies the parser that turns a stored
 * seal value back into a FlanschDichtung. Some properties are stored under names that differ from
 * their own, and the area and outflow quantities are stored as nullable doubles. The four
 * FlanschDichtung slots are stored as strings and read back through GetFlanschDichtungEnum, using
 * the ITypeConverters captured by the delegates.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class DachablaufMerkmaleMap
    {

        public static void AddPropertyMappings(DataBlockMap<DachablaufMerkmale, DataBlockDachablaufMerkmale_5_0> map,
                                               ITypeConverters converters)
        {
            map.CreatePropertyMapping(n => n.FestgelegterDatanormLink);
#pragma warning disable 612
            map.CreatePropertyMapping(n => n.FestgelegteProduktfolgeId);
            map.CreatePropertyMapping(n => n.FestgelegteBauteilId);
#pragma warning restore 612
            // This key, not the property name Entwässerungsflächenbezeichnung, is what links the
            // value to the block; both directions pass the value through Convert<string>.
            map.CreatePropertyMapping("Dachflächenbezeichnung", n => converters.Convert<string>(n.Entwässerungsflächenbezeichnung),
                                      (n, o) => n.Entwässerungsflächenbezeichnung = converters.Convert<string>(o));
            map.CreatePropertyMapping(n => n.FestgelegteZuEntwässerndeFläche, n => converters.Convert<double?>(n.FestgelegteZuEntwässerndeFläche), (n, o) => n.FestgelegteZuEntwässerndeFläche = converters.Convert<Fläche?>(o));
            map.CreatePropertyMapping(n => n.FestgelegterSollAbfluss, n => converters.Convert<double?>(n.FestgelegterSollAbfluss), (n, o) => n.FestgelegterSollAbfluss = converters.Convert<Volumenstrom?>(o));
            // Both names are given as strings because they differ between the two sides of the
            // mapping.
            map.CreatePropertyMapping("IstGedämmt", "SollGedämmtSein");
            map.CreatePropertyMapping("IstBeheizt", "SollBeheiztSein");
            map.CreatePropertyMapping(n => n.HatTrapezblechAnschluss);
            // Saved as the string the converter makes of the enum value; on load the stored object
            // goes through GetFlanschDichtungEnum, which also accepts the codes "0" and "1".
            map.CreatePropertyMapping(t => t.FlanschDichtung1, t => converters.Convert<string>(t.FlanschDichtung1), (t, v) => t.FlanschDichtung1 = GetFlanschDichtungEnum(converters, v));
            map.CreatePropertyMapping(t => t.FlanschDichtung2, t => converters.Convert<string>(t.FlanschDichtung2), (t, v) => t.FlanschDichtung2 = GetFlanschDichtungEnum(converters, v));
            map.CreatePropertyMapping(t => t.FlanschDichtung3, t => converters.Convert<string>(t.FlanschDichtung3), (t, v) => t.FlanschDichtung3 = GetFlanschDichtungEnum(converters, v));
            map.CreatePropertyMapping(t => t.FlanschDichtung4, t => converters.Convert<string>(t.FlanschDichtung4), (t, v) => t.FlanschDichtung4 = GetFlanschDichtungEnum(converters, v));
            map.CreatePropertyMapping(n => n.FestgelegteHöheDachablauf);
        }

        /// <summary>
        /// Returns null for a null input or the code "0", Pvc for "1", and hands any other string
        /// to Convert&lt;FlanschDichtung&gt;; a non-null value that is not a string throws
        /// ArgumentException.
        /// </summary>
        internal static FlanschDichtung? GetFlanschDichtungEnum(ITypeConverters converters, object v)
        {
            if (v != null)
            {
                switch (v as string)
                {
                    // Reached only when v is non-null but not a string, since the as cast then
                    // yields null; the break leads to the throw below.
                    case null:
                        break;
                    case "0": // Keine Dichtung
                        return null;
                    case "1": // PVC
                        return FlanschDichtung.Pvc;
                    default:
                        // Any other text, for example "Pvc", is left to the converter, and what
                        // happens to text it cannot convert depends on that converter.
                        return converters.Convert<FlanschDichtung>(v);
                }
                throw new ArgumentException($"Ungültiges Argument in '{nameof(DachablaufMerkmaleMap)}.{nameof(AddPropertyMappings)}': '{v}'");
            }
            // A null stored value loads as no seal.
            return null;
        }
    }
}
