/*
 * Registers ten property mappings between FettAbscheiderMerkmale and
 * DataBlockFettAbscheiderMerkmale_1_0. Unlike the hydraulic object maps, AddPropertyMappings takes
 * no ITypeConverters. Every member is mapped by its name alone, with no getter, setter or
 * converter supplied.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class FettAbscheiderMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<FettAbscheiderMerkmale, DataBlockFettAbscheiderMerkmale_1_0> map)
        {
            // The one-argument form is used here, as elsewhere in these maps, where a member is
            // named the same on both types. The two-name form is used only where the names differ.
            map.CreatePropertyMapping(nameof(FettAbscheiderMerkmale.GemessenerQs));
            map.CreatePropertyMapping(nameof(FettAbscheiderMerkmale.BetriebsstundenProTag));
            map.CreatePropertyMapping(nameof(FettAbscheiderMerkmale.MahlzeitenProTag));
            map.CreatePropertyMapping(nameof(FettAbscheiderMerkmale.ErschwernisFaktorDichteFdId));
            map.CreatePropertyMapping(nameof(FettAbscheiderMerkmale.ErschwernisFaktorTemperaturFtId));
            map.CreatePropertyMapping(nameof(FettAbscheiderMerkmale.ErschwernisFaktorReinigungFrId));
            map.CreatePropertyMapping(nameof(FettAbscheiderMerkmale.KüchenArtId));
            map.CreatePropertyMapping(nameof(FettAbscheiderMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(FettAbscheiderMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(FettAbscheiderMerkmale.FestgelegteBauteilId));
        }
    }
}
