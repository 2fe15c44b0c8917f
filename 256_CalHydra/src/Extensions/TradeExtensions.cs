using Talrovel.Api.CalHydra;
using Talrovel.Core.Dpni.Contracts;
using System;

namespace CalHydra.Extensions
{
    internal static class TradeExtensions
    {
        /// <summary>
        /// Each trade maps to the API's trade of the same name. Any other trade throws.
        /// </summary>
        public static CalHydraTrade ToCalHydraTrade(this Trade trade)
        {
            switch (trade)
            {
                case Trade.Heating:
                    return CalHydraTrade.Heating;
                case Trade.PotableWater:
                    return CalHydraTrade.PotableWater;
                case Trade.WasteWater:
                    return CalHydraTrade.WasteWater;
                default:
                    throw new ArgumentOutOfRangeException(nameof(trade));
            }
        }
    }
}
