using System;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Contracts
{
    /// <summary>
    /// One point of a section's temperature curve.
    /// </summary>
    public interface ITemperatureCurveStepResult
    {
        int[] StepNumbers { get; }

        TimeSpan Duration { get; }

        Temperatur EndTemperature { get; }
    }
}
