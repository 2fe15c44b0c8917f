/*
 * Parameters of a wastewater connection part (AnschlussteilAw), in l/s: the largest single consumer,
 * the sum of the drainage units and the volume flow of a pump. A value that is not set keeps the
 * value of the calculation.
 */
using System;

namespace Talrovel.Api.ComponentParameter.WasteWater
{
    [Serializable]
    public class AnschlussteilAW : ComponentParameterObject
    {
        public AnschlussteilAW(string id, double? largestConsumer, double? totalDu, double? pumpVolumeFlow) : base(id)
        {
            LargestConsumer = largestConsumer;
            TotalDu = totalDu;
            PumpVolumeFlow = pumpVolumeFlow;
        }

        public double? LargestConsumer { get; }

        public double? TotalDu { get; }

        public double? PumpVolumeFlow { get; }
    }
}
