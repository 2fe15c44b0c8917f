/*
 * Parameters of a potable-water connection part: the largest consumer and the total flow rate in l/s,
 * the minimum flow pressure in hPa. A value that is not set keeps the value of the calculation.
 */
using System;

namespace Talrovel.Api.ComponentParameter.PotableWater
{
    [Serializable]
    public class Anschlussteil : ComponentParameterObject
    {
        public Anschlussteil(string id, double? largestConsumer, double? totalFlowRate, double? minimumFlowPressure) : base(id)
        {
            LargestConsumer = largestConsumer;
            TotalFlowRate = totalFlowRate;
            MinimumFlowPressure = minimumFlowPressure;
        }

        public double? LargestConsumer { get; }

        public double? TotalFlowRate { get; }

        public double? MinimumFlowPressure { get; }
    }
}
