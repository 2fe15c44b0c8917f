/*
 * Maps the Trade values Heating, PotableWater and WasteWater to the GewerkId values HZ, TW and AW,
 * reversing GewerkId2Trade.
 */
using System;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Studio.Dpni.Extensions
{
    public static class TradeExtensions
    {
        public static GewerkId Trade2GewerkId(this Trade trade)
        {
            GewerkId result;
            switch (trade)
            {
                case Trade.Heating:
                    result = GewerkId.HZ;
                    break;
                case Trade.PotableWater:
                    result = GewerkId.TW;
                    break;
                case Trade.WasteWater:
                    result = GewerkId.AW;
                    break;
                default:
                    // Any other value throws a plain Exception naming the method and the value,
                    // whereas GewerkId2Trade returns null in that case.
                    throw new Exception($"{nameof(Trade2GewerkId)}: unbekanntes Gewerk: '{trade}'");
            }
            return result;
        }
    }
}
