using Talrovel.Api.CalHydra;
using Talrovel.Core.Dpni.Contracts;
using System;

namespace CalHydra.Extensions
{
    internal static class TradeExtensions
    {
        /// <summary>
        /// HeatingAndCooling maps to Heating. Any other trade throws.
        /// </summary>
        public static CalHydraTrade ToCalHydraTrade(this Trade trade)
        {
            switch (trade)
            {
                case Trade.HeatingAndCooling:
                    return CalHydraTrade.Heating;
                case Trade.PotableWater:
                    return CalHydraTrade.Potablewater;
                case Trade.Wastewater:
                    return CalHydraTrade.Wastewater;
                default:
                    throw new ArgumentOutOfRangeException(nameof(trade));
            }
        }
    }
}
