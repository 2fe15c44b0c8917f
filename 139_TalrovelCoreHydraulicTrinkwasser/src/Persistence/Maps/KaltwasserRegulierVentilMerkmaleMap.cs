/*
 * Maps KaltwasserRegulierVentilMerkmale to their data block. Two settings live on the nested
 * SpülventilMerkmale object, so they get explicit getter and setter lambdas. The Kv, setting,
 * pressure and product values map by name.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class KaltwasserRegulierVentilMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<KaltwasserRegulierVentilMerkmale, DataBlockKaltwasserRegulierVentilMerkmale_2_0> map)
        {
            // The string names the data-block field, and both lambdas go through
            // SpülventilMerkmale, so that object must be non-null whenever values are read or
            // written. The cast to bool? throws unless the stored value is a bool or null.
            map.CreatePropertyMapping("IsRegelungHinzugefügt", 
                                        (KaltwasserRegulierVentilMerkmale m) => m.SpülventilMerkmale.IsRegelungHinzugefügt,
                                        (m, v) => m.SpülventilMerkmale.IsRegelungHinzugefügt = (bool?)v);
            // The cast to string accepts null but throws for a value of any other type.
            map.CreatePropertyMapping("RegelungsTyp",
                                        (KaltwasserRegulierVentilMerkmale m) => m.SpülventilMerkmale.RegelungsTyp,
                                        (m, v) => m.SpülventilMerkmale.RegelungsTyp = (string)v);
            map.CreatePropertyMapping(nameof(KaltwasserRegulierVentilMerkmale.KvSollWert));
            map.CreatePropertyMapping(nameof(KaltwasserRegulierVentilMerkmale.KvWert));
            map.CreatePropertyMapping(nameof(KaltwasserRegulierVentilMerkmale.Einstellwert));
            map.CreatePropertyMapping(nameof(KaltwasserRegulierVentilMerkmale.Differenzdruck));
            map.CreatePropertyMapping(nameof(KaltwasserRegulierVentilMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(KaltwasserRegulierVentilMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(KaltwasserRegulierVentilMerkmale.FestgelegteBauteilId));

        }
    }
}
