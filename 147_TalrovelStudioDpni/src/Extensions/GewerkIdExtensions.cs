using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;

namespace Talrovel.Studio.Dpni.Extensions
{
    internal static class GewerkIdExtensions
    {
        /// <summary>
        /// Returns null for any id other than heating, drinking water and waste water instead of
        /// throwing.
        /// </summary>
        public static Trade? GewerkId2Trade(this GewerkId gewerkId)
        {
            return gewerkId switch
            {
                GewerkId.HZ => Trade.Heating,
                GewerkId.TW => Trade.PotableWater,
                GewerkId.AW => Trade.WasteWater,
                _ => null
            };
        }
    }
}
