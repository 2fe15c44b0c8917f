/*
 * Maps InlinerBauteilMerkmale to their data block. The zeta values are stored under different
 * field names than the model uses, while the product link and IDs map by a shared name.
 */
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Persistence.Maps
{
    public static class InlinerBauteilMerkmaleMap
    {
        public static void AddPropertyMappings(DataBlockMap<InlinerBauteilMerkmale, DataBlockInlinerBauteilMerkmale_1_0> map)
        {
            // The two-name overload takes the data-block field first and the model property
            // second, so ZetaWertPwh feeds ZetaWertVorlauf and ZetaWertPwhc feeds
            // ZetaWertRücklauf.
            map.CreatePropertyMapping(nameof(DataBlockInlinerBauteilMerkmale_1_0.ZetaWertPwh), nameof(InlinerBauteilMerkmale.ZetaWertVorlauf));
            map.CreatePropertyMapping(nameof(DataBlockInlinerBauteilMerkmale_1_0.ZetaWertPwhc), nameof(InlinerBauteilMerkmale.ZetaWertRücklauf));
            map.CreatePropertyMapping(nameof(InlinerBauteilMerkmale.FestgelegterDatanormLink));
            map.CreatePropertyMapping(nameof(InlinerBauteilMerkmale.FestgelegteProduktfolgeId));
            map.CreatePropertyMapping(nameof(InlinerBauteilMerkmale.FestgelegteBauteilId));

        }
    }
}
