/*
 * Walks a pipe network upstream from each endpoint of a flushing step and books, per section, how
 * much dirty and clean water passes during the step. FlushNode recurses from a node into every
 * section that FlowTo reports as delivering water into it, and returns how long it takes until
 * fresh water has passed. The slowest upstream branch decides when clean water arrives, so each
 * section is flushed with dirty water for that time and with clean water for the rest of the step.
 * GetMischtemperatur supplies the flow-weighted inflow temperature for each flush.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Lorrivan.Simulation.Result;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;

namespace Talrovel.Lorrivan.Simulation.Tools
{
    internal static class SectionVolumeCalculation
    {
        /// <summary>
        /// Only the side effects on the section results matter; the time returned by each root walk
        /// is discarded.
        /// </summary>
        public static void CalculateVolumes(FlushingStepResult flushingStepResult, INetwork network, TimeSpan timeSpan, SimulationParams parameter)
        {
            var endpointResults =
                flushingStepResult.EndPointResults.Select(e => network.Endpoints.Single(ep => ep.Id == e.Id));
            foreach (var endpointResult in endpointResults)
            { 
                // A fresh memo per endpoint, so sections shared by several endpoints are walked
                // and flushed again for each endpoint.
                var visitedSections = new Dictionary<PartId, TimeSpan>();

                FlushNode(network, flushingStepResult, endpointResult.Id, visitedSections, timeSpan, parameter);
                
            }
        }

        /// <summary>
        /// Represents all INetworkSections that FlowTo a given node (given a ton of endpoint results and flow directions).
        /// </summary>
        private static IEnumerable<INetworkSection> FlowTo(PartId output, INetwork network,
            FlushingStepResult flushingStepResult)
        {
            var sections = network.Sections.Where(s => Equals(s.EndingPart, output) || Equals(s.StartingPart, output));
            foreach (var networkSection in sections)
            {
                var flushingSection = flushingStepResult.SectionResults.Single(fs => fs.Id == networkSection.Id);
                // Keeps a section only if its flow runs into output: a backward flow enters at the
                // starting part, a forward flow at the ending part.
                if ((networkSection.StartingPart == output && flushingSection.Direction == FlowDirection.Backward)
                    || (networkSection.EndingPart == output &&
                        flushingSection.Direction == FlowDirection.Forward))
                {
                    yield return networkSection;
                }
            }
        }

        /// <summary>
        /// Flushes the sections flowing towards <paramref name="startingPart"/> and returns the time after which
        /// fresh water has passed the given section.
        /// </summary>
        private static TimeSpan FlushNode(INetwork network, FlushingStepResult flushingStepResult, PartId startingPart,
            Dictionary<PartId, TimeSpan> visitedSections, TimeSpan timeSpan,
            SimulationParams simulationParams, FlowDirection? flowDirection = null,
            SectionResult flushingSection = null, PartId prevConnection = null)
        {
            // A section carrying less than the minimum flow ends this branch with zero time and is
            // neither flushed nor memoized.
            if (flushingSection?.Volumenstrom < SimulationConstants.MinimumSectionVolumeFlow)
                return TimeSpan.Zero;

            var networkSections = FlowTo(startingPart, network, flushingStepResult);
            var maxTimeToNextEdge = TimeSpan.Zero;
             
            foreach (var networkSection in networkSections)
            {
                var networkFlushingSection = flushingStepResult.SectionResults.OfType<SectionResult>()
                    .Single(fs => fs.Id == networkSection.Id);

                var time = TimeSpan.Zero;
                // Reuses the time already computed for a section during this endpoint's walk
                // instead of flushing it twice.
                if (visitedSections.ContainsKey(networkFlushingSection.Id))
                {
                    time = visitedSections[networkFlushingSection.Id];
                }
                else
                {
                    PartId otherStartPart;
                    PartId otherEndPart;
                    FlowDirection direction;
                    // Since FlowTo only yields sections flowing into startingPart, the upstream
                    // node is the opposite end, and the direction follows from which end
                    // startingPart is.
                    if (networkSection.StartingPart == startingPart)
                    {
                        otherStartPart = networkSection.EndingPart;
                        otherEndPart = startingPart;
                        direction = FlowDirection.Backward;
                    }
                    else
                    {
                        otherStartPart = networkSection.StartingPart;
                        otherEndPart = networkSection.EndingPart;
                        direction = FlowDirection.Forward;
                    }

                    // Skips a section leading straight back to the node this call was entered
                    // from.
                    if (prevConnection != null && otherStartPart == prevConnection)
                    {
                        continue;
                    }

                    time = FlushNode(network, flushingStepResult, otherStartPart, visitedSections, timeSpan,
                        simulationParams,
                        direction, networkFlushingSection, otherEndPart);
                }

                if (time > maxTimeToNextEdge)
                {
                    maxTimeToNextEdge = time;
                }
            }

            TimeSpan residualTimeToFlush;
            // Only recursive calls carry a section; the root call at the endpoint skips flushing
            // and returns the upstream maximum.
            if (flushingSection != null && flowDirection.HasValue)
            {
                var sections = networkSections.Select(s =>
                    flushingStepResult.SectionResults.OfType<SectionResult>().Single(fs => fs.Id == s.Id));
                var mischtemperatur = GetMischtemperatur(sections);

                var timeToNext = maxTimeToNextEdge;
                var restTime = timeSpan - maxTimeToNextEdge;

                
                // Until fresh water arrives from upstream the section passes dirty water, so that
                // volume is flow times the waiting time.
                var numerator = flushingSection.Volumenstrom * timeToNext;
                
                flushingSection.Flush(flowDirection.Value, numerator, WaterType.Dirty ,simulationParams, mischtemperatur);

                var denumerator = flushingSection.Volumenstrom * restTime;

                var vol = denumerator;
                
                // For the time calculation only, the clean volume is capped at what is still
                // missing to reach Inhalt times TargetWaterChangeFactor, given the volume counted
                // for this direction as read after the dirty flush; the clean flush below still
                // gets the full denumerator.
                if (flowDirection == FlowDirection.Forward)
                {
                    if (vol > flushingSection.Inhalt * simulationParams.TargetWaterChangeFactor - flushingSection.SpülvolumenInOut)
                        vol = flushingSection.Inhalt * simulationParams.TargetWaterChangeFactor - flushingSection.SpülvolumenInOut;
                }
                else
                    if (vol > flushingSection.Inhalt * simulationParams.TargetWaterChangeFactor - flushingSection.SpülvolumenOutIn)
                        vol = flushingSection.Inhalt * simulationParams.TargetWaterChangeFactor - flushingSection.SpülvolumenOutIn;
                
                // Example: 10 L/min over a remaining 3 min gives 30 L; with Inhalt 10 L, factor 2
                // and 5 L counted, the cap is 15 L, so 1.5 min, plus 2 min upstream wait gives 3.5
                // min.
                residualTimeToFlush = flushingSection.Volumenstrom == Volumenstrom.Zero ? TimeSpan.Zero : vol / flushingSection.Volumenstrom;
                // Read before the clean flush, so a section already fully flushed is told apart
                // from one this flush completes.
                var wasFullyFlushedBefore = flushingSection.FullyFlushed;

                    flushingSection.Flush(flowDirection.Value, denumerator, WaterType.Clean, simulationParams,
                        mischtemperatur);
                residualTimeToFlush += maxTimeToNextEdge;

                // Memoized before the early return below, so later visits reuse this time even
                // when this call returns zero.
                visitedSections.Add(flushingSection.Id, residualTimeToFlush);

                // Clean volume drawn through a non-circulating section is also booked on the first
                // circulating section feeding the same node.
                if (!flushingSection.IsCirculating)
                {
                    var circulatingTube = networkSections.Where(s => s.IsCirculating)
                        .Select(s => flushingStepResult.SectionResults.Single(fs => fs.Id == s.Id)).FirstOrDefault();

                    if (circulatingTube != null)
                        circulatingTube.CirculationSystemTakingOutVolume += denumerator;
                }

                // Zero means this branch does not delay downstream sections: circulation pipes not
                // to be flushed, or sections fully flushed before this step.
                if ((flushingSection.IsCirculating && !simulationParams.FlushCirculationPipes) || wasFullyFlushedBefore)
                    return TimeSpan.Zero;
                    

                return residualTimeToFlush;
            }
            return maxTimeToNextEdge;
        }

    

        /// <summary>
        /// Gets Temperature of fluid created by mixing of multiple fluids together, weighted by their volume flow.
        /// </summary>
        private static Temperatur GetMischtemperatur(IEnumerable<SectionResult> sections)
        {
            var sum = 0.0;
            var volSum = Volumenstrom.Zero;
            foreach (var sectionResult in sections)
            {
                volSum += sectionResult.Volumenstrom;
                sum += sectionResult.MediumTemperature.InGradC * sectionResult.Volumenstrom.InLtrProMin;
            }

            // Example: 10 L/min at 60 °C and 5 L/min at 30 °C give (600 + 150) / 15 = 50 °C; a
            // zero total makes the double division yield NaN or infinity.
            return Temperatur.FromGradC(sum / volSum.InLtrProMin);
        }
    }
}
