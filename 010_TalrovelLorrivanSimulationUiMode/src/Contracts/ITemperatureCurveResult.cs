using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Contract.Network;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Contracts
{
    /// <summary>
    /// The temperature curve of one section over the flushing steps.
    /// </summary>
    public interface ITemperatureCurveResult
    {
        string SectionId { get; }

        Medium Medium { get; }

        Temperatur StartTemperature { get; }

        ITemperatureCurveStepResult[] StepResults { get; }
    }
}
