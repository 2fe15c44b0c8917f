using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies;
using Talrovel.Lorrivan.Simulation.Ui.Model.Contracts;
using Talrovel.Lorrivan.Simulation.Ui.Model.Implementation;

namespace Talrovel.Lorrivan.Simulation.Ui.Model.Extensions
{
    /// <summary>
    /// What the simulation report reads from a result, with the hydraulic map of the calculated
    /// network.
    /// </summary>
    public static class SimulationResultExtensions
    {
        public static ExtendedSimulationResult CreateExtendedSimulationResult(this ISimulationResult simulationResult,
            IFlushingStrategy strategy, Map map, NetworkRoot network, string name)
        {
            return new ExtendedSimulationResult(strategy, simulationResult,
                simulationResult.CreateFlushingResultsDictionaries(map), network, name);
        }

        /// <summary>
        /// One dictionary per flushing step, in step order. "Flowpaths" lists the map's flow paths
        /// that lead to an outlet opened in the step, e.g. "1, 3".
        /// </summary>
        public static IReadOnlyDictionary<string, string>[] CreateFlushingResultsDictionaries(this ISimulationResult simulationResult, Map map)
        {
            return simulationResult.FlushingResults.Select(step =>
            {
                var endpointIds = step.EndPointResults.Select(ep => ep.Id.Value).ToArray();
                var flowpaths = map?.Flowpaths
                    .Where(fp => map.GetIds4Flowpath(fp.Id).Intersect(endpointIds).Any())
                    .Select(fp => fp.Id) ?? Enumerable.Empty<string>();
                return (IReadOnlyDictionary<string, string>)new Dictionary<string, string> { { "Flowpaths", string.Join(", ", flowpaths) } };
            }).ToArray();
        }

        /// <summary>
        /// The outlets of a step with the given ids, each with its component of the map (null if the
        /// map has none of that id).
        /// </summary>
        public static IEnumerable<IUiEndpointResult> GetUiEndpointResults(this ISimulationResult simulationResult,
            string[] endpointIds, Map map, IFlushingStepResult flushingStepResult)
        {
            return flushingStepResult.EndPointResults
                .Where(ep => endpointIds.Contains(ep.Id.Value))
                .Select(ep => new UiEndpointResult(ep, map?.Components.FirstOrDefault(c => c.Id == ep.Id.Value)))
                .ToArray();
        }
    }
}
