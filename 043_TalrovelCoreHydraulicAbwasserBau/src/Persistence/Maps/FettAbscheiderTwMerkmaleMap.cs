/*
 * Registers the same ten mappings as FettAbscheiderMerkmaleMap, in the same order, but against
 * DataBlockFettAbscheiderTwMerkmale_1_0. Both data block types are therefore mapped onto one
 * FettAbscheiderMerkmale.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Persistence.Maps
{
    public static class FettAbscheiderTwMerkmaleMap
    {
        /// <summary>
        /// Takes no converters because no member here is given a type change. A member whose stored
        /// type differs would need the getter-and-setter form used for FestgelegterAnschlusswert in
        /// the other maps.
        /// </summary>
        public static void AddPropertyMappings(DataBlockMap<FettAbscheiderMerkmale, DataBlockFettAbscheiderTwMerkmale_1_0> map)
        {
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
