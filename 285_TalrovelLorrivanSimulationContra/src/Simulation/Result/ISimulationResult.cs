/*
 * Sums up a whole run: the per-step flushing results, network volume split into replaced,
 * unchanged and circulating content, water withdrawn and total flushing time. It also holds
 * per-section temperature curves.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result
{
    public interface ISimulationResult
    {
        IEnumerable<IFlushingStepResult> FlushingResults { get; }
        Volumen NetworkVolume { get; }
        /// <summary>
        /// Keyed by section PartId, so lookups depend on PartId value equality.
        /// </summary>
        IReadOnlyDictionary<PartId, TemperatureCurvePoint[]> SectionTemperatureCurves { get; }
        System.TimeSpan TotalFlushingTime { get; }

        /// <summary>
        /// Volume of the fluid in the sections being replaced
        /// </summary>
        Volumen ReplacedPipeNetworkContent { get; }
        Volumen UnchangedPipeNetworkContent { get; }
        Volumen WaterWithdrawn { get; }
        Volumen CirculatingPipeNetworkContent { get; }
        /// <summary>
        /// Settable, so messages can be attached after the result is built.
        /// </summary>
        Message[] Messages { get; set; }
    }
}
