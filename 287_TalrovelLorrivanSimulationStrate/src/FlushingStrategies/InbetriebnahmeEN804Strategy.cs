/*
 * Builds a commissioning flushing table. Endpoints that are not FlushValveB valves are grouped
 * into rooms by the OKS value of their matching map component, and each room becomes one flushing
 * step. Rooms run from the one whose nearest endpoint has the shortest Dijkstra distance to the
 * one whose nearest endpoint is farthest. After all rooms, each FlushValveB valve is expanded into
 * sequences by SequenceFactory in descending order. The nested RoomInfo and EndPointInfo classes
 * only carry data between the LINQ stages, and the finished table gets fixed simulation
 * parameters.
 */
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.Messages;
using Talrovel.Lorrivan.Simulation.Strategies.Properties;
using Talrovel.Lorrivan.Simulation.Strategies.TerminationConditions;
using Talrovel.Lorrivan.Simulation.Strategies.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using Component = Talrovel.Api.Upw.HydraulicMap.Component;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies
{
    public class InbetriebnahmeEN804Strategy : FlushingStrategy
    {
        public override string Description => Resources.InbetriebnahmeNachDinEn806_4_Name;
        public override string Id => "Inbetriebnahme EN806 4";
        public override string Name => Resources.InbetriebnahmeNachDinEn806_4_Name;
        public override string Hint => Resources.InbetriebnahmeEN8064_Hint;

        /// <summary>
        /// The positional second argument is true here, which matches FlushCirculationPipes in the
        /// parameters set below; a success message is also supplied.
        /// </summary>
        public override StrategyMessageGenerator StrategyMessageGenerator =>
                    new StrategyMessageGenerator(Name, true, Resources.InbetriebnahmeEN804Strategy_SuccessMessage);

        public override FlushingTable GetFlushingTable(NetworkRoot network, Map map)
        {
            List<NetworkEndpoint> endpoints = network.Endpoints.ToList();
            List<NetworkEndpoint> toAndVentils = endpoints
                                .Where(ep => ep.EndpointType == EndpointType.FlushValveB)
                                .ToList();
            // Except subtracts the list just built from the same source, so no FlushValveB
            // endpoint reaches the room grouping.
            IEnumerable<NetworkEndpoint> oks = endpoints.Except(toAndVentils);
            // Distances are keyed by part id; a non-valve endpoint with no entry counts as
            // unreachable and is left out of every room.
            Dictionary<PartId, double> dijkstra = Dijkstra.Calculate(network);

            // Each reachable endpoint is paired with the map component whose Id equals the
            // endpoint's id value; if none matches, the component and so the OKS value are null.
            List<EndPointInfo> endPointInfos =
                oks
                .Where(ep => dijkstra.ContainsKey(ep.Id))
                .Select(endpoint =>
                new EndPointInfo(endpoint, map.Components.FirstOrDefault(mc => mc.Id == endpoint.Id.Value), dijkstra[endpoint.Id]))
                .ToList();

            // A null OKS gets the key NULL_ plus its list position, so every such endpoint forms a
            // room of its own. Example: A (R1, 5), B (R1, 12) and C (null, 3) give rooms {A, B}
            // with shortest length 5 and {C} with 3, so C's room comes first. OrderBy is stable,
            // so rooms with equal shortest length keep their order of first appearance.
            IOrderedEnumerable<RoomInfo> roomInfos = endPointInfos
                        .Select((e, index) => new { EndPoint = e, Index = index })
                        .GroupBy(x => (x.EndPoint.Oks) ?? $"NULL_{x.Index}")
                        .Select((group, groupIndex) =>
                        new RoomInfo(group.First().EndPoint.Oks,
                        group.Select(x => x.EndPoint).ToList(),
                        group.Min(x => x.EndPoint.Length))
                        {
                            GroupId = groupIndex,
                        })
                        .OrderBy(ri => ri.ShortestLength);

            var flushingSteps = new List<FlushingStep>();
            foreach (RoomInfo roomInfo in roomInfos)
            {
                IEnumerable<NetworkEndpoint> endPoints = roomInfo.EndPointInfos.Select(ei => ei.Endpoint);
                // All endpoints of the room go into a single step, timed by an
                // AllFlushedTimeCalculator.
                var flushingStep = new FlushingStep(endPoints,
                                                    new AllFlushedTimeCalculator());
                flushingSteps.Add(flushingStep);
            }

            // Valves are not filtered by the distance map. The full map is passed to
            // SequenceFactory, and their steps follow every room step.
            foreach (NetworkEndpoint ventil in toAndVentils)
            {
                IEnumerable<FlushingStep> ventilSequences = SequenceFactory.GetSequences4EndPoint(
                                                                ventil,
                                                                network,
                                                                dijkstra,
                                                                descending: true);
                flushingSteps.AddRange(ventilSequences);
            }

            // Fixed parameters for this strategy, with a target water change factor of 20. The two
            // other commissioning strategies build their tables without parameters.
            var params1 = new SimulationParams
            {
                TargetWaterChangeFactor = 20,
                FlushCirculationPipes = true,
                CloseValvesInCirculationSections = true,
                IgnoreDmb = true,
                CalculateOnlyWithAmbientTemperature = true,
            };
            var flushingTable = new FlushingTable(flushingSteps, params1);

            return flushingTable;
        }

        public override bool CanSimulate(NetworkRoot network, Map map)
        {
            // Any endpoint of any type is enough; reachability is not checked here.
            bool result = network.Endpoints.Any();

            return result;
        }

        /// <summary>
        /// One room: all endpoints sharing an OKS value, or a single endpoint without one, plus the
        /// smallest distance among them for ordering.
        /// </summary>
        private class RoomInfo
        {
            public RoomInfo(
                string oks,
                IEnumerable<EndPointInfo> endPointInfos,
                double shortestLength)
            {
                Oks = oks;
                EndPointInfos = endPointInfos;
                ShortestLength = shortestLength;
            }

            public int GroupId { get; set; }
            public string Oks { get; }
            public IEnumerable<EndPointInfo> EndPointInfos { get; }
            public double ShortestLength { get; }
        }

        private class EndPointInfo
        {
            public EndPointInfo(NetworkEndpoint endpoint, Component component, double length)
            {
                Endpoint = endpoint;
                Component = component;
                // Null when no map component matched the endpoint.
                Oks = Component?.DynamicData["OKS"];
                Length = length;
            }

            public NetworkEndpoint Endpoint { get; }
            public Component Component { get; }
            public string Oks { get; }

            /// <summary>
            /// Die Strecke von TwR bis zu diesem Endpunkt.
            /// </summary>
            public double Length { get; }
        }
    }
}
