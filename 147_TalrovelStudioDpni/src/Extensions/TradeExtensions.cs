using System;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Studio.Dpni.Extensions
{
    public static class TradeExtensions
    {
        /// <summary>
        /// Inverse of GewerkId2Trade for the three known trades. Unlike that method, an unknown
        /// trade throws a plain Exception instead of yielding a value.
        /// </summary>
        public static GewerkId Trade2GewerkId(this Trade trade)
        {
            GewerkId result;
            switch (trade)
            {
                case Trade.Heating:
                    result = GewerkId.Heizung;
                    break;
                case Trade.Sanitary:
                    result = GewerkId.Sanitaer;
                    break;
                case Trade.HVAC:
                    result = GewerkId.Lueftung;
                    break;
                default:
                    throw new Exception($"{nameof(Trade2GewerkId)}: unbekanntes Gewerk: '{trade}'");
            }
            return result;
        }
    }
}
