/*
 * The result of a whole simulation, as LorrivanSimulation.CreateSimulationResult sums it up.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;

namespace Talrovel.Lorrivan.Simulation.Result
{
    /// <summary>
    /// The attribute lets LorrivanSimulationResultPersistor find this type, since it collects every
    /// type marked [Serializable] in the simulation's assembly as a known type for its XML
    /// serializer.
    /// </summary>
    [Serializable]
    public class SimulationResult : ISimulationResult
    {
        /// <summary>
        /// Stores each argument unchanged and without checks, so a null argument becomes a null
        /// property.
        /// </summary>
        public SimulationResult(IFlushingStepResult[] flushingResults, Volumen networkVolume, TimeSpan totalFlushingTime,
            Volumen replacedPipeNetworkContent, Volumen unchangedPipeNetworkContent, Volumen waterWithdrawn,
            Volumen circulatingPipeNetworkContent, IReadOnlyDictionary<PartId, TemperatureCurvePoint[]> sectionTemperatureCurves)
        {
            FlushingResults = flushingResults;
            NetworkVolume = networkVolume;
            TotalFlushingTime = totalFlushingTime;
            ReplacedPipeNetworkContent = replacedPipeNetworkContent;
            UnchangedPipeNetworkContent = unchangedPipeNetworkContent;
            WaterWithdrawn = waterWithdrawn;
            CirculatingPipeNetworkContent = circulatingPipeNetworkContent;
            SectionTemperatureCurves = sectionTemperatureCurves;
        }

        /// <summary>
        /// Keeps the array passed in behind an IEnumerable, so callers such as LorrivanSelection
        /// copy it with ToArray before indexing.
        /// </summary>
        public IEnumerable<IFlushingStepResult> FlushingResults { get; }
        public Volumen NetworkVolume { get; }
        public IReadOnlyDictionary<PartId, TemperatureCurvePoint[]> SectionTemperatureCurves { get; }
        public TimeSpan TotalFlushingTime { get; }
        public Volumen ReplacedPipeNetworkContent { get; }
        public Volumen UnchangedPipeNetworkContent { get; }
        public Volumen WaterWithdrawn { get; }
        public Volumen CirculatingPipeNetworkContent { get; }
        /// <summary>
        /// The only member set after construction; it starts as an empty array, so readers need no
        /// null check unless null is assigned.
        /// </summary>
        public Message[] Messages { get; set; } = Array.Empty<Message>();
    }
}
