/*
 * Maps each supported trade to the layer names of its media and tells whether any of a given set
 * of layers belongs to a trade.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.CalHydra;

namespace CalHydraConnect.Services.Extensions
{
    public static class CalHydraTradeExtensions
    {
        /// <summary>
        /// The drawing layers of the media of each trade (the layers a Talrovel component's
        /// connections name).
        /// </summary>
        private static readonly IReadOnlyDictionary<CalHydraTrade, string[]> TradeLayers = new Dictionary<CalHydraTrade, string[]>
        {
            { CalHydraTrade.PotableWater, new[] { "DEND_TW", "DEND_TWW", "DEND_TWZ", "DEND_TWC", "DEND_TWAB", "DEND_NPW", "DEND_HYDR" } },
            { CalHydraTrade.WasteWater, new[] { "DEND_SW", "DEND_SW_G", "DEND_RW", "DEND_RW_G", "DEND_NE", "DEND_LT", "DEND_AMW", "DEND_RWDR", "DEND_NEDR", "DEND_FT", "DEND_VAC" } },
            { CalHydraTrade.Heating, new[] { "DEND_VL", "DEND_RL", "DEND_KVL", "DEND_KRL", "DEND_EH" } }
        };

        public static bool IsAnyLayerSupported(this CalHydraTrade trade, IEnumerable<string> layers)
        {
            // A null layer list gives false, and a trade missing from the table makes the indexer
            // throw KeyNotFoundException. Array Contains compares strings exactly and
            // case-sensitively, so "dend_vl" is not a Heating layer.
            return layers != null && layers.Any(l => TradeLayers[trade].Contains(l));
        }
    }
}
