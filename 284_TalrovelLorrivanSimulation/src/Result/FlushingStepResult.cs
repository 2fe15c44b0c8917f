/*
 * The result of one flushing step: the section and endpoint results of its Hardy Cross run, then
 * its number, duration and volumes as FlushVolumeExchanger works through the steps. A step
 * without endpoints is a stagnation: nothing flows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;

namespace Talrovel.Lorrivan.Simulation.Result
{
    [Serializable]
    public class FlushingStepResult : IFlushingStepResult
    {
        public FlushingStepResult(SectionResult[] sectionResults, EndpointResult[] endPointResults, bool isStagnant)
        {
            SectionResults = sectionResults;
            EndPointResults = endPointResults;
            IsStagnant = isStagnant;
        }

        public IEnumerable<SectionResult> SectionResults { get; }
        IEnumerable<ISectionResult> IFlushingStepResult.SectionResults => SectionResults;

        public IEnumerable<EndpointResult> EndPointResults { get; }
        IEnumerable<IEndpointResult> IFlushingStepResult.EndPointResults => EndPointResults;

        public int Number { get; set; }
        public bool IsStagnant { get; }
        public TimeSpan Duration { get; set; }
        public TimeSpan TotalDuration { get; set; }
        public Volumen TotalVolume { get; set; }

        /// <summary>Water drawn at the endpoints in this step.</summary>
        public Volumen Volume => EndPointResults.Aggregate(Volumen.Zero, (sum, e) => sum + e.Volume);

        public Volumenstrom Volumenstrom => Volumenstrom.FromLtrProH(EndPointResults.Sum(e => e.Volumenstrom.InLtrProH));

        public Message[] Messages { get; set; } = Array.Empty<Message>();

        public void SetMessages(IEnumerable<Message> message)
        {
            Messages = message.ToArray();
        }

        /// <summary>
        /// Carries the exchanged volumes of the step before over to the same sections of this step.
        /// </summary>
        public void ApplyFlushedVolumes(FlushingStepResult previous)
        {
            var previousById = previous.SectionResults.ToDictionary(s => s.Id);
            foreach (var sectionResult in SectionResults)
            {
                if (previousById.TryGetValue(sectionResult.Id, out var previousSection))
                    sectionResult.ApplyFlushedVolumes(previousSection);
            }
        }
    }
}
