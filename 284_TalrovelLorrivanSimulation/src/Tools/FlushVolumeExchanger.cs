/*
 * Walks the flushing steps in dictionary order, numbering them from 1 and carrying flushed volumes
 * forward from each step to the next. Only steps that pass the turbulent-flow endpoint check get a
 * duration, section volumes, endpoint volumes and running totals. One flushed-volume dictionary is
 * shared by all duration calculations.
 */
using System;
using System.Collections.Generic;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Result;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Lorrivan.Simulation.Tools;

internal static class FlushVolumeExchanger
{
    public static void CalculateDurations(
        this IReadOnlyDictionary<FlushingStep, FlushingStepResult> flushingResults, INetwork network)
    {
        FlushingStepResult? previousFlushingResult = null;
        var stepNumber = 1;
        var totalTimespan = TimeSpan.Zero;
        var totalVolume = Volumen.Zero;
        var flushedVolumes = new Dictionary<PartId, Volumen>();
        foreach (var flushingResult in flushingResults)
        {
            flushingResult.Value.Number = stepNumber++;
            // The first step has no predecessor to take volumes from.
            if (previousFlushingResult != null)
            {
                flushingResult.Value.ApplyFlushedVolumes(previousFlushingResult);
            }

            if (TurbulentFlowChecker.GetValidEndpoints(flushingResult.Value, network))
            {
                var duration =
                    flushingResult.Key.FlushingTimeCalculator.Calculate(flushingResult.Value,
                        network, flushingResult.Key.Parameter, flushedVolumes);
                flushingResult.Value.Duration = duration;
                totalTimespan += duration;
                flushingResult.Value.TotalDuration = totalTimespan;
                // Runs after the duration is set because it takes that duration as input.
                SectionVolumeCalculation.CalculateVolumes(flushingResult.Value, network, duration, flushingResult.Key.Parameter);
                foreach (var endpoint in flushingResult.Value.EndPointResults)
                {
                    // Each endpoint volume is its flow rate times this step's duration.
                    endpoint.Volume = endpoint.Volumenstrom * duration;
                }
                
                totalVolume += flushingResult.Value.Volume;
                flushingResult.Value.TotalVolume = totalVolume;
            }

            // A step that fails the check still becomes the predecessor of the next step.
            previousFlushingResult = flushingResult.Value;
        }
    }

}
