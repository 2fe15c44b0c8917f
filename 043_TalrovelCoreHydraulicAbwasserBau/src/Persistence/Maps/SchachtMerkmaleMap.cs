/*
 * Adds property mappings to a DataBlockMap that pairs a manhole characteristics class with its
 * data block class, using one static class per variant. Each class has a single
 * AddPropertyMappings entry point. All three variants map the same shared set of properties. They
 * differ only in the number of inlet height properties: one unnumbered Eingangshöhe, or two or
 * three numbered ones.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class SchachtMerkmaleMap
    {
        /// <summary>
        /// Takes a map created elsewhere and only adds entries to it, with one
        /// CreatePropertyMapping call per property name.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<SchachtMerkmale , DataBlockSchachtMerkmale_3_0> map)
        {
            // nameof yields the plain property name as a string, so the mapping is keyed by name
            // and follows any rename of the SchachtMerkmale member at compile time.
            map.CreatePropertyMapping(nameof(SchachtMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(SchachtMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(SchachtMerkmale.FestgelegteBauteilId));
            map.CreatePropertyMapping(nameof(SchachtMerkmale.IstOffenerSchacht));
            map.CreatePropertyMapping(nameof(SchachtMerkmale.Deckelhöhe));
            // The single-inlet variant has one unnumbered Eingangshöhe, and the variants below
            // number theirs instead.
            map.CreatePropertyMapping(nameof(SchachtMerkmale.Eingangshöhe));
            map.CreatePropertyMapping(nameof(SchachtMerkmale.Freiflächenbezeichnung));
            map.CreatePropertyMapping(nameof(SchachtMerkmale.Durchmesser));
            map.CreatePropertyMapping(nameof(SchachtMerkmale.Höhe));
        }
    }

    /// <summary>
    /// Maps the same shared properties as SchachtMerkmaleMap, with Eingangshöhe1 and Eingangshöhe2
    /// in place of the single Eingangshöhe.
    /// </summary>
    public static class SchachtMit2EingängenMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<SchachtMit2EingängenMerkmale , DataBlockSchachtMit2EingängenMerkmale_1_0> map)
        {
            map.CreatePropertyMapping(nameof(SchachtMit2EingängenMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(SchachtMit2EingängenMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(SchachtMit2EingängenMerkmale.FestgelegteBauteilId));
            map.CreatePropertyMapping(nameof(SchachtMit2EingängenMerkmale.IstOffenerSchacht));
            map.CreatePropertyMapping(nameof(SchachtMit2EingängenMerkmale.Deckelhöhe));
            map.CreatePropertyMapping(nameof(SchachtMit2EingängenMerkmale.Eingangshöhe1));
            map.CreatePropertyMapping(nameof(SchachtMit2EingängenMerkmale.Eingangshöhe2));
            map.CreatePropertyMapping(nameof(SchachtMit2EingängenMerkmale.Freiflächenbezeichnung));
            map.CreatePropertyMapping(nameof(SchachtMit2EingängenMerkmale.Durchmesser));
            map.CreatePropertyMapping(nameof(SchachtMit2EingängenMerkmale.Höhe));
        }
    }

    /// <summary>
    /// The three-inlet variant repeats the list with Eingangshöhe1 to Eingangshöhe3. The three
    /// lists are independent, so a new property must be added to each variant's own map.
    /// </summary>
    public static class SchachtMit3EingängenMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<SchachtMit3EingängenMerkmale , DataBlockSchachtMit3EingängenMerkmale_1_0> map)
        {
            map.CreatePropertyMapping(nameof(SchachtMit3EingängenMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(SchachtMit3EingängenMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(SchachtMit3EingängenMerkmale.FestgelegteBauteilId));
            map.CreatePropertyMapping(nameof(SchachtMit3EingängenMerkmale.IstOffenerSchacht));
            map.CreatePropertyMapping(nameof(SchachtMit3EingängenMerkmale.Deckelhöhe));
            map.CreatePropertyMapping(nameof(SchachtMit3EingängenMerkmale.Eingangshöhe1));
            map.CreatePropertyMapping(nameof(SchachtMit3EingängenMerkmale.Eingangshöhe2));
            // This is the only mapping that the two-inlet map lacks.
            map.CreatePropertyMapping(nameof(SchachtMit3EingängenMerkmale.Eingangshöhe3));
            map.CreatePropertyMapping(nameof(SchachtMit3EingängenMerkmale.Freiflächenbezeichnung));
            map.CreatePropertyMapping(nameof(SchachtMit3EingängenMerkmale.Durchmesser));
            map.CreatePropertyMapping(nameof(SchachtMit3EingängenMerkmale.Höhe));
        }
    }
}
