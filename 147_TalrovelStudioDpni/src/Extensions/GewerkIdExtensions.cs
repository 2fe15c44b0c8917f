using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Studio.Dpni.Extensions
{
    internal static class GewerkIdExtensions
    {
        /// <summary>
        /// Returns null for any id other than heating, sanitary and ventilation instead of
        /// throwing.
        /// </summary>
        public static Trade? GewerkId2Trade(this GewerkId gewerkId)
        {
            return gewerkId switch
            {
                GewerkId.Heizung => Trade.Heating,
                GewerkId.Sanitaer => Trade.Sanitary,
                GewerkId.Lueftung => Trade.HVAC,
                _ => null
            };
        }
    }
}
