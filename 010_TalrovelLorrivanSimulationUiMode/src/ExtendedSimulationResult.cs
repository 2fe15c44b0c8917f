/*
 * Wraps one strategy's simulation result for the UI. The constructor stores the inputs, derives
 * the summary figures, indexes the network's sections by id and converts each section's
 * temperature curve into per-point step results. The curve conversion first places the flushing
 * steps on a timeline of cumulative start times. It then tags every curve point with the steps
 * that had begun by its time. Without a network, StrategyResult is null and both dictionaries are
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies;
using Talrovel.Lorrivan.Simulation.Ui.Model.Contracts;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Ui.Model.Extensions;
using Talrovel.Lorrivan.Simulation.Ui.Model.Implementation;

namespace Talrovel.Lorrivan.Simulation.Ui.Model
{
    [System.Diagnostics.DebuggerDisplay("{Strategy.Name} Ergebnis")]
    public class ExtendedSimulationResult
    {
        /// <summary>
        /// Only ComputeStrategyResult reads this field, and only to check it for null; the section
        /// index and the curves use the constructor argument directly.
        /// </summary>
        private readonly NetworkRoot _network;

        public ExtendedSimulationResult(IFlushingStrategy strategy,
            ISimulationResult simulationResult,
            IReadOnlyDictionary<string, string>[] flushingResultsDictionaries,
            NetworkRoot network,
            string name)
        {
            _network = network;
            Strategy = strategy;
            SimulationResult = simulationResult;
            FlushingResultsDictionaries = flushingResultsDictionaries;
            Name = name;
            // Runs after _network is assigned, because ComputeStrategyResult checks that field for
            // null.
            StrategyResult = ComputeStrategyResult();
            NetworkSectionDictionary = network?.CreateNetworkSectionDictionary() ?? new Dictionary<string, NetworkSection>();
            // Must follow the dictionary assignment, because ConvertCurve looks each curve's
            // section up in NetworkSectionDictionary; a curve whose section id is missing there
            // throws KeyNotFoundException.
            TemperatureCurveResults = network == null
                ? new Dictionary<PartId, ITemperatureCurveResult>()
                : ComputeTemperatureCurveResult();
        }

        public IDictionary<string, NetworkSection> NetworkSectionDictionary { get; }

        private IReadOnlyDictionary<PartId, ITemperatureCurveResult> ComputeTemperatureCurveResult()
        {
            // Build a list of flushing steps, ordered by time
            var timeSpanSteps = new Dictionary<TimeSpan, int[]>();
            // Keys are cumulative start times. Steps 1, 2 and 3 lasting 5 min, 0 and 3 min give 0
            // → [1] and 5 min → [2, 3], since step 2 takes no time and step 3 starts at the same
            // moment.
            var t = TimeSpan.Zero;
            foreach (var stepResult in SimulationResult.FlushingResults)
            {
                // In case there are multiple flushing steps for the same time span, we merge them into a single array containing all flushing steps for this time span
                var currentSteps = timeSpanSteps.TryGetValue(t, out var steps) ? steps : [];
                timeSpanSteps[t] = currentSteps.Concat([stepResult.Number]).ToArray();
                t = t.Add(stepResult.Duration);
            }

            IReadOnlyDictionary<PartId, ITemperatureCurveResult> result = SimulationResult.SectionTemperatureCurves.ToDictionary(
                x => x.Key,
                x => ConvertCurve(x.Key.Value, NetworkSectionDictionary[x.Key.Value].Medium, x.Value, timeSpanSteps));

            return result;
        }

        private ITemperatureCurveResult ConvertCurve(string sectionId, Medium medium, TemperatureCurvePoint[] pts, Dictionary<TimeSpan, int[]> timeSpanSteps)
        {
            // The first point supplies the start temperature and is skipped here; every later
            // point becomes a step result tagged with the steps active at its time span.
            var stepResults = pts.Skip(1)
                .Select(p => new TemperatureCurveStepResult(
                    GetSteps(timeSpanSteps, p.TimeSpan),
                    p.TimeSpan,
                    p.Temperature))
                .Cast<ITemperatureCurveStepResult>()
                .ToArray();

            return new TemperatureCurveResult(
                sectionId,
                medium,
                pts.First().Temperature,
                stepResults);
        }

        private int[] GetSteps(Dictionary<TimeSpan, int[]> timeSpanSteps, TimeSpan t)
        {
            var steps = Array.Empty<int>();
            // Keys are sorted here because the dictionary has no order of its own. The loop keeps
            // the steps of the latest start time not after t: with keys 0 and 5 min, t = 4 min
            // yields [1] and t = 5 min yields [2, 3]. A t before every key yields an empty array.
            foreach (var kvp in timeSpanSteps.OrderBy(kvp => kvp.Key))
            {
                if (t < kvp.Key)
                {
                    return steps;
                }

                steps = kvp.Value;
            }
            return steps;
        }

        public IFlushingStrategy Strategy { get; }
        public ISimulationResult SimulationResult { get; }
        public IReadOnlyDictionary<string, string>[] FlushingResultsDictionaries { get; }
        public string Name { get; }
        public IStrategyResult StrategyResult { get; }
        public IReadOnlyDictionary<PartId, ITemperatureCurveResult> TemperatureCurveResults { get; }

        private StrategyResult ComputeStrategyResult()
        {
            // Without a network, StrategyResult stays null even though SimulationResult is set.
            if (_network == null)
            {
                return null;
            }

            return new StrategyResult
            {
                PipeNetworkContent = SimulationResult.NetworkVolume,
                TotalTime = SimulationResult.TotalFlushingTime,
                ReplacedPipeNetworkContent = SimulationResult.ReplacedPipeNetworkContent,
                UnchangedPipeNetworkContent = SimulationResult.UnchangedPipeNetworkContent,
                WaterWithdrawn = SimulationResult.WaterWithdrawn,
                CirculatingPipeNetworkContent = SimulationResult.CirculatingPipeNetworkContent
            };
        }
    }
}
