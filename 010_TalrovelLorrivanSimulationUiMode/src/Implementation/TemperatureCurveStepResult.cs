/*
 * One point of a section's temperature curve: the flushing step numbers active at that time, the
 * point's time span, which ConvertCurve stores as Duration, and the temperature reached there.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Ui.Model.Contracts;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Implementation
{
    public class TemperatureCurveStepResult : ITemperatureCurveStepResult
    {
        public TemperatureCurveStepResult(int[] stepNumbers, TimeSpan duration, Temperatur endTemperature)
        {
            StepNumbers = stepNumbers;
            Duration = duration;
            EndTemperature = endTemperature;
        }

        public int[] StepNumbers { get; }
        public TimeSpan Duration { get; }
        public Temperatur EndTemperature { get; }
    }
}
