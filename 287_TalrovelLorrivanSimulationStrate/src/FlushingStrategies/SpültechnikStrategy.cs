/*
 * Builds a flushing table by ranking endpoints and turning each ranked entry into one flushing
 * step. GetFlushingTable first condenses the map's flowpaths into FließwegInfo records, then
 * builds EndPointInfos from the reachable endpoints. Building them also links each matched
 * flowpath back to its EndPointInfo, and only after that can CreateLwüInfos mark endpoints as
 * LWÜ-flushing through those links. The message generator field is replaced on every call, so
 * StrategyMessageGenerator reflects the last network processed and is null before the first call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Api.Upw.HydraulicMap;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies.Spültechnik;
using Talrovel.Lorrivan.Simulation.Strategies.Messages;
using Talrovel.Lorrivan.Simulation.Strategies.TerminationConditions;
using Talrovel.Lorrivan.Simulation.Strategies.Tools;
using ShutOffValveType = Talrovel.Lorrivan.Simulation.Contract.Network.ShutOffValveType;
using EndpointType = Talrovel.Lorrivan.Simulation.Network.EndpointType;

namespace Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies
{
	public class SpültechnikStrategy : FlushingStrategy
	{
        private const string LwüDeaKey = "LWUE_DEA";
        private const string SpülgruppeCKey = "SPUELGRUPPE_C";
        private StrategyMessageGenerator _strategyMessageGenerator;

        public override string Description => Properties.Resources.SpültechnikName;

        public override string Id => nameof(SpültechnikStrategy);

        public override string Name => Properties.Resources.SpültechnikName;

        public override string Hint => null;

        public override StrategyMessageGenerator StrategyMessageGenerator => _strategyMessageGenerator;
        

        public override FlushingTable GetFlushingTable(NetworkRoot network, Map map)
		{
            INetwork inetwork = network;
            // Its keys decide which endpoints CreateEndPointInfos considers at all.
            var dijkstra = Dijkstra.Calculate(network);
            // ToDictionary throws ArgumentException on a duplicate id, so ids must be unique
            // within each collection.
            var sectionDict = map.Sections.ToDictionary(s => s.Id);
            var componentsDict = map.Components.ToDictionary(c => c.Id);
            var endPointsDict = inetwork.Endpoints.ToDictionary(e => e.Id.Value);
            var networkSectionDict = inetwork.Sections.ToDictionary(s => s.Id.Value);

            var fließwegInfos = CreateFließwegInfos(map.Flowpaths, endPointsDict, networkSectionDict, sectionDict, componentsDict);
            // Must run before CreateLwüInfos, because the EndPointInfo constructors fill
            // FließwegInfo.EndPointInfo, which CalculateIsLwüSpülend dereferences.
            var endPointInfos = CreateEndPointInfos(network, fließwegInfos, dijkstra, networkSectionDict, componentsDict);

            var lwüInfos = CreateLwüInfos(fließwegInfos);
            _strategyMessageGenerator = new SpültechnikMessageGenerator(Name, network, lwüInfos);

           
            // LWÜ-flushing entries come first, then cool-flow A-valve sections, then by medium
            // OrderIndex. Since false sorts before true, entries without an apartment meter and
            // without a flow divider come earlier, and among flow-divider entries Abgang precedes
            // Durchgang. Remaining ties go to the larger withdrawal flow, then the shorter
            // SortLength.
            var orderedEndPointInfos = endPointInfos
                .OrderByDescending(x => x.IsLwüSpülend)
                .ThenByDescending(x => x.IsCoolFlowSection)
                .ThenBy(x => x.OrderIndex)
                .ThenBy(x => x.HasWohnungszähler)
                .ThenBy(x => x.StrömungsteilerAbgang || x.StrömungsteilerDurchgang)
                .ThenByDescending(x => x.StrömungsteilerAbgang)
                .ThenByDescending(x => x.EntnahmeVolumenstrom)
                .ThenBy(x => x.SortLength)
                .ToArray();

            var steps = CreateFlushingSteps(orderedEndPointInfos);
            return new FlushingTable(steps);
		}

        /// <summary>
        /// Produces one step per entry, in the given order, each with its own
        /// AllFlushedTimeCalculator.
        /// </summary>
        private List<FlushingStep> CreateFlushingSteps(EndPointInfo[] orderedEndPointInfos)
        {
            var steps = new List<FlushingStep>();
            foreach (var item in orderedEndPointInfos)
            {
                FlushingStep step;
                // The A-valve case is checked first, so an LWÜ-flushing entry that carries a valve
                // section gets the circulation setting but not TargetWaterChangeFactor.
                if (item.OpenAvalveSection != null)
                {
                    // Opens the entry's A-valve section alongside the endpoint; circulation pipes
                    // are flushed only for PWC_C sections.
                    var simParams = new SimulationParams
                    {
                        FlushCirculationPipes = item.IsCoolFlowSection
                    };
                    step = new FlushingStep(new[] { item.Endpoint }, new AllFlushedTimeCalculator(), new[] { item.OpenAvalveSection.Id }, simParams);
                }
                else
                {
                    if(item.IsLwüSpülend)
                    {
                        var simParams = new SimulationParams
                        {
                            TargetWaterChangeFactor = 3
                        };
                        step = new FlushingStep(item.Endpoint, new AllFlushedTimeCalculator(), null, simParams);
                    }
                    else
                        step = new FlushingStep(item.Endpoint, new AllFlushedTimeCalculator());
                }
                
                steps.Add(step);
            }
            return steps;
        }

        private List<EndPointInfo> CreateEndPointInfos(
            NetworkRoot network,
            List<FließwegInfo> fließwegInfos,
            Dictionary<PartId, double> dijkstra,
            Dictionary<string, INetworkSection> networkSectionDict,
            Dictionary<string, Component> componentsDict)
        {
            // Skips endpoints of Undefined type and those without an entry in the Dijkstra result.
            var endPoints = network.Endpoints
                .Where(ep => ep.EndpointType != EndpointType.Undefined && dijkstra.ContainsKey(ep.Id));

            var endPointInfos = new List<EndPointInfo>();
           
            foreach (var ep in endPoints)
            {
                // A FlushValveB endpoint yields one EndPointInfo per A-valve section whose
                // CorrespondingEndpoint is this endpoint, and none if no section names it; the
                // static object.Equals returns true for two nulls and false when only one side is
                // null.
                if (ep.EndpointType == EndpointType.FlushValveB)
                {
                    var sections = network.Sections
                        .Where(section =>
                            section.ShutOffValve.Type == ShutOffValveType.A_Valve &&
                            object.Equals(section.ShutOffValve.CorrespondingEndpoint, ep.Id));
                    foreach (var section in sections)
                    {
                        var epInfo = new EndPointInfo(ep, fließwegInfos, networkSectionDict, section);
                        endPointInfos.Add(epInfo);
                    }
                }
                else
                {
                    var epInfo = new EndPointInfo(ep, fließwegInfos, networkSectionDict);
                    endPointInfos.Add(epInfo);
                }
            }

            return endPointInfos;
        }

        /// <summary>
        /// Pairs each flowpath that holds an LWUE_DEA component with every other flowpath that
        /// holds a SPUELGRUPPE_C component and shares at least one section id; LWÜ flowpaths
        /// without such partners produce no LwüInfo.
        /// </summary>
        private List<LwüInfo> CreateLwüInfos(List<FließwegInfo> fließwegInfos)
        {
            var lwüInfos = new List<LwüInfo>();
            var lwüFließwege = fließwegInfos
                .Where(fw => fw.LwüComponentInfo != null)
                .ToArray();
            foreach (var lwüFließweg in lwüFließwege)
            {
                var lwüSections = lwüFließweg.Fließweg.SectionIds;
                var fließwegeWithSharedLwüSections = new List<FließwegInfoAndSharedSections>();
                foreach (var fließwegInfo in fließwegInfos)
                {
                    if(fließwegInfo.Fließweg.Id == lwüFließweg.Fließweg.Id)
                        continue;
                    if(fließwegInfo.SpülgruppeCComponentInfo == null)
                        continue;
                    // Intersect yields distinct ids in the LWÜ flowpath's order, so a section
                    // listed twice counts once.
                    var sharedSections = lwüSections.Intersect(fließwegInfo.Fließweg.SectionIds).ToList();
                    if (!sharedSections.Any())
                        continue;
                    fließwegInfo.SharedSections = sharedSections;
                    fließwegeWithSharedLwüSections.Add(new FließwegInfoAndSharedSections(fließwegInfo, sharedSections));
                }
                var lwüComponentInfo = lwüFließweg.LwüComponentInfo;
                if (fließwegeWithSharedLwüSections.Any())
                {
                    lwüInfos.Add(new LwüInfo(lwüComponentInfo, fließwegeWithSharedLwüSections));
                }
            }
            CalculateIsLwüSpülend(lwüInfos);
            return lwüInfos;
        }

        /// <summary>
        /// For each LwüInfo, picks the partner with the most shared sections and marks its endpoint
        /// as LWÜ-flushing. OrderByDescending is stable, so on a tie the earliest in the collection
        /// wins; for example, counts 2, 4, 4 pick the first 4.
        /// </summary>
        private void CalculateIsLwüSpülend(List<LwüInfo> lwüInfos)
        {
            foreach (var lwüInfo in lwüInfos)
            {
                if(lwüInfo.CVentilFließwegeWithSharedLwüSections == null)
                    continue;
                var lwüInfoCvFließweg = lwüInfo.CVentilFließwegeWithSharedLwüSections.OrderByDescending(x => x.SharedSections.Count).FirstOrDefault();
                if (lwüInfoCvFließweg == null)
                    continue;
                lwüInfoCvFließweg.FließwegInfo.EndPointInfo.IsLwüSpülend = true;
            }

        }

        /// <summary>
        /// Condenses each map flowpath into a FließwegInfo and keeps only those for which an
        /// endpoint component was found; section ids missing from the map are ignored.
        /// </summary>
        private List<FließwegInfo> CreateFließwegInfos(Flowpath[] flowpaths, Dictionary<string, INetworkEndpoint> endPointsDict, Dictionary<string, INetworkSection> networkSectionDict, Dictionary<string, Section> sectionDict, Dictionary<string, Component> componentsDict)
        {
            var fließwegInfos = new List<FließwegInfo>();
            foreach (var fließweg in flowpaths)
            {
                var fließwegInfo = new FließwegInfo();
                fließwegInfo.Fließweg = fließweg;
                Component endPointComponent = null;
                
                foreach (var fließwegSectionId in fließweg.SectionIds)
                {
                    if (sectionDict.TryGetValue(fließwegSectionId, out var section))
                    {
                        if (networkSectionDict.TryGetValue(section.Id, out var networkSection))
                        {
                            // If several sections carry an A-valve, the last one in the flowpath's
                            // order is kept; the as-cast gives null for INetworkSection
                            // implementations other than NetworkSection.
                            if (networkSection.ShutOffValve != null && networkSection.ShutOffValve.Type == ShutOffValveType.A_Valve)
                            {
                                fließwegInfo.OpenAvalveSection = networkSection as NetworkSection;
                            }
                        }
                        foreach (var componentId in section.ComponentIds)
                        {
                            if (componentsDict.TryGetValue(componentId, out var component))
                            {
                                // The endpoint check runs before deduplication, so a later
                                // matching component replaces an earlier endPointComponent,
                                // including one set from an LWUE_DEA component.
                                if (endPointsDict.TryGetValue(component.Id, out var networkEndpoint))
                                {
                                    endPointComponent = component;
                                }
                                // A component seen again in a later section keeps its first
                                // ComponentInfo and is not checked again for the LWUE_DEA or
                                // SPUELGRUPPE_C symbols.
                                if (!fließwegInfo.ComponentInfoDict.TryGetValue(component.Id, out var componentInfo))
                                {
                                    componentInfo = new ComponentInfo(component);
                                    
                                    if (componentInfo.SymbolId == LwüDeaKey)
                                    {
                                        fließwegInfo.LwüComponentInfo = componentInfo;
                                        endPointComponent = component;
                                    }
                                    else if (componentInfo.SymbolId == SpülgruppeCKey)
                                    {
                                        fließwegInfo.SpülgruppeCComponentInfo = componentInfo;
                                    }
                                    fließwegInfo.ComponentInfoDict.Add(component.Id, componentInfo);
                                }
                            }
                        }
                    }
                }
                if (endPointComponent != null)
                {
                    fließwegInfo.EndPointComponent = endPointComponent;
                    fließwegInfos.Add(fließwegInfo);
                }
            }
            return fließwegInfos;
        }
    }
}
