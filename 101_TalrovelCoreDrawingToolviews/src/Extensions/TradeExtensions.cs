/*
 * Maps the three piping trades one-to-one to their GewerkId values.
 */
using System;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Core.Drawing.Toolviews.Extensions
{
    public static class TradeExtensions
    {
        public static GewerkId ConvertToGewerkId(this Trade trade)
        {
            switch (trade)
            {
                case Trade.PotableWater:
                    return GewerkId.TW;
                case Trade.WasteWater:
                    return GewerkId.AW;
                case Trade.Heating:
                    return GewerkId.HZ;
                // Any other Trade value throws an ArgumentException whose message names the method
                // and the value.
                default:
                    throw new ArgumentException(
                        $"{nameof(ConvertToGewerkId)}: ungültiges Argument '{trade}'");
            }
        }
    }
}
