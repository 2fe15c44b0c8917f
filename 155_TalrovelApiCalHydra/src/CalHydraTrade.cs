/*
 * Lists the three trades a network or result belongs to. Each value carries a fixed German
 * Description and an EnumDescription key that ApiCalHydraResourceLoader resolves into a localized
 * name.
 */
using Talrovel.Api.CalHydra.Properties;
using Talrovel.Common.Utilities.Attributes;
using System.ComponentModel;

namespace Talrovel.Api.CalHydra
{
    public enum CalHydraTrade
    {
        [Description("Trinkwasser")]
        [EnumDescription(nameof(ApiCalHydraResxKeys.CalHydraTrade_PotableWater), typeof(ApiCalHydraResourceLoader))]
        PotableWater = 0,
        [Description("Abwasser")]
        [EnumDescription(nameof(ApiCalHydraResxKeys.CalHydraTrade_WasteWater), typeof(ApiCalHydraResourceLoader))]
        WasteWater = 1,
        [Description("Heizung")]
        [EnumDescription(nameof(ApiCalHydraResxKeys.CalHydraTrade_Heating), typeof(ApiCalHydraResourceLoader))]
        Heating = 2
    }
}
