/*
 * Finds steady flows in a pipe network for one flushing step by repeatedly solving it with a Hardy
 * Cross calculation and adjusting what each endpoint draws. SimulateFlushingSequence seeds the
 * endpoint and start-node flows, then loops: it solves the network, computes node pressures, and
 * lets SetVolumeFlows4Consumer move one endpoint's flow towards the flow its outlet gives at those
 * pressures. The loop stops once no endpoint differs by more than
 * SimulationConstants.MaximumVolumeFlowDifference. The solver's network nodes, the container's
 * CalculationSections and the INetwork endpoints are linked by matching Id values, and the final
 * flows and pressures are turned into a FlushingStepResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Common.HardyCross.Services;
using Talrovel.Common.HardyCross.Services.CalculationResult;
using Talrovel.Common.HardyCross.Warnings;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Result;
using Serilog;

namespace Talrovel.Lorrivan.Simulation.Tools
{
    using Network = Talrovel.Common.HardyCross.Model.Network;

    internal static class HardyCrossEngine
    {
        /// <summary>
        /// Pressure threshold in hPa handed to the solver as its warning threshold.
        /// </summary>
        public const double WarningThresholdInHPa = 0.5;

        /// <summary>
        /// Mutates the container's network and sections in place. Every pass re-solves with the
        /// current endpoint flows, so the loop runs until SetVolumeFlows4Consumer finds nothing
        /// left to correct.
        /// </summary>
        public static FlushingStepResult SimulateFlushingSequence(HardyCrossNetworkContainer hardyCrossNetworkContainer, FlushingStep flushingStep, INetwork network, Serilog.Core.Logger logger)
        {
            var hc = CreateHardyCrossCalculation(logger);
            InitVolumeFlows4Consumer(hardyCrossNetworkContainer.FlushingStep, network, hardyCrossNetworkContainer.Network);
            do
            {
                hardyCrossNetworkContainer.OpenClosedSections = true;
                // Loops are rebuilt after each exclusion, because the solver is created with its
                // own loop preparation turned off.
                hardyCrossNetworkContainer.ExcludePressureReducerPipes();
                hardyCrossNetworkContainer.CreateLoops();
                // Warnings raised during the run are discarded by the empty handler.
                var result = hc.Run(hardyCrossNetworkContainer.Network, w => { });
                ThrowOnError(result);

                // When ExcludeRskPipes returns true, the network is solved a second time with
                // closed sections left closed and the loops rebuilt.
                if (hardyCrossNetworkContainer.ExcludeRskPipes())
                {
                    hardyCrossNetworkContainer.OpenClosedSections = false;
                    hardyCrossNetworkContainer.CreateLoops();
                    result = hc.Run(hardyCrossNetworkContainer.Network, w => { });
                    ThrowOnError(result);
                }

                // Runs after the solve(s) and before SetVolumeFlows4Consumer, which reads section
                // pressures for the next flow correction.
                NodePressureCalculator.CalculateNodePressure(hardyCrossNetworkContainer, network.Startpoint.Id.Value, GetInputPressure(network, hardyCrossNetworkContainer.Network), hardyCrossNetworkContainer.FlushingStep, true);
            } while (SetVolumeFlows4Consumer(hardyCrossNetworkContainer.FlushingStep, network, hardyCrossNetworkContainer.Network, hardyCrossNetworkContainer.CalculationSections));

            return HardyCrossNetwork2FlushingResult(hardyCrossNetworkContainer.FlushingStep, hardyCrossNetworkContainer.CalculationSections, network, hardyCrossNetworkContainer.Network);
        }

        /// <summary>
        /// The error threshold of double.MaxValue is passed together with an 8192-iteration cap,
        /// and range restriction is turned off.
        /// </summary>
        private static HardyCrossCalculation CreateHardyCrossCalculation(Serilog.Core.Logger logger)
        {
            var result = HardyCrossFactory.CreateCalculation(null);
            result.EnableLoopPreparation = false;
            result.EnableInvalidationOfLoops = false;
            result.MaxIterationCount = 8192;
            result.EnableRangeRestriction = false;
            result.ErrorThresholdInHPa = double.MaxValue;
            result.WarningThresholdInHPa = WarningThresholdInHPa;
            result.Callback = (HardyCrossCalculationInfo _) => true;
            result.Logger = logger;
            return result;
        }

        private static Druck GetInputPressure(INetwork network, Network hardyCrossNetwork)
        {
            // Takes the flow currently fed in at the start node, which is kept at the negated sum
            // of the endpoint flows.
            var volumeFlow = hardyCrossNetwork.Nodes.Single(n => n.Id == network.Startpoint.Id.Value).ExternalVolumeFlow;
            // If the start flow is NaN, 10 l/min is used instead so the start point can still give
            // a pressure.
            if (double.IsNaN((volumeFlow.InLtrProH)))
                volumeFlow = Volumenstrom.FromLtrProMin(10);
            return network.Startpoint.GetPressure(volumeFlow);
        }

        /// <summary>
        /// Averages the collected pressures in hPa. If no Default section can be reached, the list
        /// stays empty and LINQ Average throws InvalidOperationException.
        /// </summary>
        private static Druck GetInputPressure4Consumer(string consumerId, SectionCalculationModell[] sections, SectionCalculationModell? prevSectionCalculationModell = null)
        {
            var inputPressures = new List<Druck>();
            GetInputPressure4Consumer(consumerId, sections, prevSectionCalculationModell, inputPressures);
            return Druck.FromHPa(inputPressures.Average(r => r.InHPa));
        }

        /// <summary>
        /// Walks outward from a node. Each adjacent Default section adds its OutputPressure and
        /// ends the walk there. Any other section type is passed through by recursing from its far
        /// node, skipping the section just arrived by, so that the walk does not step straight
        /// back.
        /// </summary>
        private static void GetInputPressure4Consumer(string consumerId, SectionCalculationModell[] sections, SectionCalculationModell? prevSectionCalculationModell, List<Druck> results)
        {
            IEnumerable<SectionCalculationModell> nextSections = 
                sections.Where(s => s.EndNode == consumerId)
                .Concat(sections.Where(s => s.StartNode == consumerId));
            foreach (var networkSection in nextSections)
            {
                var lastNodeId = networkSection.StartNode == consumerId ? networkSection.EndNode : networkSection.StartNode;
                if (networkSection == prevSectionCalculationModell)
                    continue;

                if (networkSection.NetworkSection.SectionType == SectionType.Default)
                {
                    results.Add(networkSection.OutputPressure);
                }
                else
                {
                    GetInputPressure4Consumer(lastNodeId, sections, networkSection, results);
                }
            }
        }

        /// <summary>
        /// Hands every pressure found around the endpoint, without averaging, to the endpoint's
        /// outlet model, which gives the flow it would deliver.
        /// </summary>
        private static Volumenstrom GetVolumeFlow4Consumer(SectionCalculationModell[] sections, INetworkEndpoint endPoint, bool ignoreDmb)
        {
            var inputPressures = new List<Druck>();
            GetInputPressure4Consumer(endPoint.Id.Value, sections, null, inputPressures);
            var volumeFlow = endPoint.GetOutletVolumeFlow(inputPressures.ToArray(), ignoreDmb);
            return volumeFlow;
        }

        private static FlushingStepResult HardyCrossNetwork2FlushingResult(FlushingStep flushingStep, SectionCalculationModell[] sections, INetwork network, Network hardyCrossNetwork)
        {
            // An endpoint list that is null or empty marks the step as a dead end. In that case
            // every section is reported with zero flow and zero losses.
            var isDeadEnd = flushingStep.EndPoints is null || flushingStep.EndPoints.Any() == false;
            var sectionResults = new List<SectionResult>();
            var tsh = new TeeHelper(network.Sections, hardyCrossNetwork.Pipes);
            foreach (var section in sections)
            {
                // Sections without a solver pipe, such as excluded pressure reducers, also get the
                // zeroed result.
                if (section.HardyCrossPipe is null || isDeadEnd)
                {
                    // Druckminderer verlieren 
                    sectionResults.Add(new SectionResult(section.NetworkSection.Id, Volumenstrom.Zero, true, FlowDirection.Forward, section.NetworkSection.GetVolume(), DruckVerlust.Zero, DruckVerlust.Zero, DruckVerlust.Zero, DruckVerlust.Zero, DruckVerlust.Zero, Druck.Zero, Druck.Zero, Druck.Zero, section.NetworkSection.IsCirculating, 0, section.CalculationTemperature, null));
                    continue;
                }

                var volumenstrom = section.Volumenstrom;
                var flowDirection = FlowDirection.Forward;

                // Solver flows are signed. A negative flow is reported as its magnitude with
                // Backward direction, e.g. -12 l/h becomes 12 l/h Backward.
                if (volumenstrom < Volumenstrom.Zero)
                {
                    flowDirection = FlowDirection.Backward;
                    volumenstrom = volumenstrom * -1;
                }

                // Tee situations at both ends feed the fitting (Z) loss and the total loss.
                var teeSituationAnfang = tsh.GetTeeSituation(section.NetworkSection, section.NetworkSection.StartingPart);
                var teeSituationEnde = tsh.GetTeeSituation(section.NetworkSection, section.NetworkSection.EndingPart);

                var sectionResult = new SectionResult(section.NetworkSection.Id, volumenstrom, section.NetworkSection.GetIsTurbulent(volumenstrom, section.CalculationTemperature),
                    flowDirection, section.NetworkSection.GetVolume(),
                    section.NetworkSection.GetPressureLossLxR(flowDirection, volumenstrom, section.InputPressure, section.OutputPressure, section.CalculationTemperature),
                    section.NetworkSection.GetPressureLossZ(flowDirection, volumenstrom, teeSituationAnfang, teeSituationEnde, section.InputPressure, section.OutputPressure, section.CalculationTemperature),
                    section.NetworkSection.GetPressureLossApparte(flowDirection, volumenstrom, section.InputPressure, section.OutputPressure, section.CalculationTemperature),
                    section.NetworkSection.GetPressureLoss4DruckmindererDea(flowDirection, volumenstrom, section.InputPressure, section.OutputPressure, section.CalculationTemperature),
                    section.NetworkSection.GetPressureLoss(flowDirection, volumenstrom, teeSituationAnfang, teeSituationEnde, section.InputPressure, section.OutputPressure, section.CalculationTemperature),
                    section.NetworkSection.GetOutputSetting4DruckmindererDea(flowDirection)!,
                    section.InputPressure, section.OutputPressure, section.NetworkSection.IsCirculating, section.NetworkSection.NetworkPipe.GetReynoldszahl(volumenstrom, section.CalculationTemperature), section.CalculationTemperature,
                    section.NetworkSection.FixOutputTemperature);
                sectionResults.Add(sectionResult);
            }

            var endpointResults = new List<EndpointResult>();
            foreach (var endpoint in flushingStep.EndPoints!)
            {
                var hardyCrossEndpoint = hardyCrossNetwork.Nodes.Single(n => n.Id == endpoint.Id.Value);
                // Endpoint nodes carry consumption as negative external flow, so it is negated to
                // give a positive outlet flow.
                var volumenstrom = hardyCrossEndpoint.ExternalVolumeFlow * -1;
                // This is the averaged pressure around the endpoint, found the same way as in the
                // flow correction.
                var druckverlust = GetInputPressure4Consumer(endpoint.Id.Value, sections);
                endpointResults.Add(new EndpointResult(endpoint.Id, endpoint.GeodätischeHöhe, druckverlust, volumenstrom));
            }

            var sectionResultsArray = sectionResults.ToArray();
            var endPointsResultsArray = endpointResults.ToArray();
            var result = new FlushingStepResult(sectionResultsArray, endPointsResultsArray, isDeadEnd);

            return result;
        }

        /// <summary>
        /// Every endpoint starts at -10 l/h. The start node gets the negated sum, so the external
        /// flows sum to zero, e.g. three endpoints give the start node +30 l/h.
        /// </summary>
        private static void InitVolumeFlows4Consumer(FlushingStep flushingStep, INetwork network, Network hcNetwork)
        {
            foreach (var endPoint in flushingStep.EndPoints!)
            {
                var coNode = hcNetwork.Nodes.Single(n => n.Id == endPoint.Id.Value);
                coNode.ExternalVolumeFlow = Volumenstrom.FromLtrProH(-10);
            }

            var startNode = hcNetwork.Nodes.Single(n => n.Id == network.Startpoint.Id.Value);
            startNode.ExternalVolumeFlow = flushingStep.EndPoints.Select(ep => hcNetwork.Nodes.Single(n => n.Id == ep.Id.Value)).Select(ep => ep.ExternalVolumeFlow).Sum() * -1;
        }

        /// <summary>
        /// Returns true when one endpoint flow was changed and another pass is needed.
        /// </summary>
        private static bool SetVolumeFlows4Consumer(FlushingStep flushingStep, INetwork network, Network hcNetwork, SectionCalculationModell[] sections)
        {
            var maxDifference = Volumenstrom.Zero;
            Talrovel.Common.HardyCross.Model.Node? nodeWithMaxDiff = null;
            var nodeDiff = Volumenstrom.Zero;

            foreach (var endPoint in flushingStep.EndPoints!)
            {
                var coNode = hcNetwork.Nodes.Single(n => n.Id == endPoint.Id.Value);
                // Negated to match the node sign convention, where consumption is negative.
                var volumeFlow = GetVolumeFlow4Consumer(sections, endPoint, flushingStep.Parameter.IgnoreDmb) * -1;
                // Halving damps the step. For example, current -10 l/h and computed -50 l/h give
                // diff -20, so the next value is -30 l/h.
                var diff = (volumeFlow - coNode.ExternalVolumeFlow) / 2;

                // If the endpoint has a Dmb flow lying between the computed and current flows, the
                // step goes straight to it. With Dmb 25 l/h (-25), computed -50 and current -10,
                // diff becomes -15 and the node lands on -25.
                if(endPoint.DmbVolumeFlow is not null)
                {
                    var dmbVolumeFlow = endPoint.DmbVolumeFlow.Value * -1;
                    if ((dmbVolumeFlow >= volumeFlow && dmbVolumeFlow < coNode.ExternalVolumeFlow) ||
                        (dmbVolumeFlow <= volumeFlow && dmbVolumeFlow > coNode.ExternalVolumeFlow))
                        diff = dmbVolumeFlow - coNode.ExternalVolumeFlow;
                }

                var absDiff = Volumenstrom.FromLtrProSek(Math.Abs(diff.InLtrProSek));

                if(absDiff > maxDifference)
                    maxDifference = absDiff;

                // Only the endpoint with the largest difference above the limit is kept. Because
                // the comparison is strict, the first endpoint in order wins a tie.
                if (absDiff > SimulationConstants.MaximumVolumeFlowDifference && Math.Abs(nodeDiff.InLtrProSek) < absDiff.InLtrProSek)
                {
                    nodeWithMaxDiff = coNode;
                    nodeDiff = diff;
                }
            }

            if (nodeWithMaxDiff != null)
            {
                // Only that one node is corrected per pass. The start node is then rebalanced so
                // the external flows still sum to zero.
                nodeWithMaxDiff.ExternalVolumeFlow += nodeDiff;
                var startNode = hcNetwork.Nodes.Single(n => n.Id == network.Startpoint.Id.Value);
                startNode.ExternalVolumeFlow = flushingStep.EndPoints.Select(ep => hcNetwork.Nodes.Single(n => n.Id == ep.Id.Value)).Select(ep => ep.ExternalVolumeFlow).Sum() * -1;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Error results become an ArgumentException carrying the solver's error code. Other result
        /// types pass through unchanged.
        /// </summary>
        private static void ThrowOnError(HardyCrossCalculationResult result)
        {
            if (result is HardyCrossCalculationResultError errorResult)
            {
                throw new ArgumentException($"Hardy cross error: {errorResult.ErrorCode}");
            }
        }
    }
}
