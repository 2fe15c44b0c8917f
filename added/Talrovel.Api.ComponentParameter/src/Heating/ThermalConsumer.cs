/*
 * Parameters of a thermal consumer (ThermischerVerbraucher): fixed flow and return temperatures in °C, the volume in l and
 * the power in W. A value that is not set keeps the value of the calculation.
 */
using System;

namespace Talrovel.Api.ComponentParameter.Heating
{
    [Serializable]
    public class ThermalConsumer : ComponentParameterObject
    {
        public ThermalConsumer(string id, double? fixFlowTemperature, double? fixReturnTemperature, double? volume, double? power) : base(id)
        {
            FixFlowTemperature = fixFlowTemperature;
            FixReturnTemperature = fixReturnTemperature;
            Volume = volume;
            Power = power;
        }

        public double? FixFlowTemperature { get; }

        public double? FixReturnTemperature { get; }

        public double? Volume { get; }

        public double? Power { get; }
    }
}
