/*
 * Parameters of a flat station on the heating side: the fixed flow temperature in °C and the volume
 * in l. A value that is not set keeps the value of the calculation.
 */
using System;

namespace Talrovel.Api.ComponentParameter.Heating
{
    [Serializable]
    public class Wohnungsübergabestation : ComponentParameterObject
    {
        public Wohnungsübergabestation(string id, double? fixFlowTemperature, double? volume) : base(id)
        {
            FixFlowTemperature = fixFlowTemperature;
            Volume = volume;
        }

        public double? FixFlowTemperature { get; }

        public double? Volume { get; }
    }
}
