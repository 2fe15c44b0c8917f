/*
 * Holds one section's temperature curve, built by ExtendedSimulationResult.ConvertCurve: the
 * section id, its medium, the temperature of the curve's first point and the step results for the
 * points after it.
 */
using System.Linq;
using Talrovel.Lorrivan.Simulation.Ui.Model.Contracts;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Implementation
{
    public class TemperatureCurveResult : ITemperatureCurveResult
    {
        public TemperatureCurveResult(string sectionId,
            Medium medium,
            Temperatur startTemperature,
            ITemperatureCurveStepResult[] stepResults)
        {
            SectionId = sectionId;
            Medium = medium;
            StartTemperature = startTemperature;
            StepResults = stepResults;
        }

        public string SectionId { get; }

        public Medium Medium { get; }

        public Temperatur StartTemperature { get; }

        public ITemperatureCurveStepResult[] StepResults { get; private set; }

        /// <summary>
        /// Appends by building a new array, so each call copies all existing steps, and arrays
        /// handed out earlier keep their old contents.
        /// </summary>
        public void AddStep(TemperatureCurveStepResult stepResult)
        {
            StepResults = StepResults
                .Concat([stepResult])
                .ToArray();
        }
    }
}
