/*
 * Tests that run flushing strategies and the simulation on the small network from TestNetwork,
 * then check the step results, totals, temperature curves, messages and the UI model built on
 * them. Supply S feeds A to node N, and from there B runs to E1 and C to E2. Most tests go through
 * Run: it checks that the strategy accepts the network, asks it for a table, simulates, and
 * generates the strategy's messages. Other tests build a FlushingTable from FlushingStep objects
 * directly, to fix the steps or parameters themselves. Every test creates its own network, so no
 * test depends on what another did.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Lorrivan.Simulation;
using Talrovel.Lorrivan.Simulation.Contract.Network;
using Medium = Talrovel.Lorrivan.Simulation.Contract.Network.Medium;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.FlushingTable;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result;
using Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Lorrivan.Simulation.Strategies;
using Talrovel.Lorrivan.Simulation.Strategies.FlushingStrategies;
using Talrovel.Lorrivan.Simulation.Strategies.TerminationConditions;
using Talrovel.Lorrivan.Simulation.Ui.Model;
using Talrovel.Lorrivan.Simulation.Ui.Model.Extensions;
using Talrovel.Api.Upw.HydraulicMap;
using Xunit;

namespace Simulation.Tests
{
    public class SimulationTests
    {
        /// <summary>What the program does with a strategy: its table, the simulation, then the strategy's messages.</summary>
        private static (ISimulationResult Result, MessageResult Messages) Run(IFlushingStrategy strategy, NetworkRoot network)
        {
            // Fails the test here if the strategy rejects the network, before any table is built
            // or simulated.
            Assert.True(strategy.CanSimulate(network, TestNetwork.EmptyMap));
            // The table carries the steps and the parameters; its FlushCirculationPipes setting is
            // handed on to the message generator below.
            FlushingTable table = strategy.GetFlushingTable(network, TestNetwork.EmptyMap);
            // A new simulation instance for each run, so no instance is shared between calls.
            ISimulationResult result = new LorrivanSimulation().Simulate(network, table);
            return (result, strategy.StrategyMessageGenerator.GetMessageResult(result, table.Parameter.FlushCirculationPipes));
        }

        /// <summary>
        /// Single throws if the id is missing or repeated, so a failure here means the step result
        /// lacks or duplicates that section.
        /// </summary>
        private static ISectionResult Section(IFlushingStepResult step, string id) => step.SectionResults.Single(s => s.Id.Value == id);

        /// <summary>
        /// The section's water content in litres from its pipe geometry; the tests use it to
        /// predict step durations and volumes.
        /// </summary>
        private static double Ltr(string id, NetworkRoot network) => network.Sections.Single(s => s.Id.Value == id).GetVolume().InLtr;

        [Fact]
        public void ConsistentStrategyFlushesOneOutletAfterTheOtherUntilEveryPipeIsExchanged()
        {
            var network = TestNetwork.Create();
            var (result, messages) = Run(new ConsistentStrategy(), network);

            var steps = result.FlushingResults.ToArray();
            // Two outlets in the network, so one step per outlet.
            Assert.Equal(2, steps.Length);
            foreach (var step in steps)
            {
                // One outlet open: all its water runs through A and one branch; the other branch stands still.
                var open = step.EndPointResults.Single();
                // E1 sits at the end of B and E2 at the end of C; the other branch is the idle
                // one.
                string branch = open.Id.Value == "E1" ? "B" : "C", idle = branch == "B" ? "C" : "B";
                // Compared to 6 decimal places in l/s: continuity through A and the open branch.
                Assert.Equal(open.Volumenstrom.InLtrProSek, Section(step, "A").Volumenstrom.InLtrProSek, 6);
                Assert.Equal(open.Volumenstrom.InLtrProSek, Section(step, branch).Volumenstrom.InLtrProSek, 6);
                Assert.Equal(0, Section(step, idle).Volumenstrom.InLtrProSek, 6);
                Assert.True(Section(step, "A").Turbulent && Section(step, branch).Turbulent);
                // The step lasts until the path A + branch is exchanged once: its content over the flow.
                double pathContent = Ltr("A", network) + Ltr(branch, network);
                // Worked case: if A plus the branch hold 2 l and the outlet draws 0.2 l/s, the
                // step lasts 10 s; compared to 1 decimal.
                Assert.Equal(pathContent / open.Volumenstrom.InLtrProSek, step.Duration.TotalSeconds, 1);
                // Water withdrawn in the step equals the path content, since the path is exchanged
                // exactly once.
                Assert.Equal(pathContent, step.Volume.InLtr, 1);
                Assert.True(Section(step, branch).FullyFlushed);
            }
            Assert.Equal(new[] { "E1", "E2" }, steps.Select(s => s.EndPointResults.Single().Id.Value).OrderBy(i => i));
            // After the first step, the branch of the other outlet has not carried water yet and
            // so is not flushed.
            Assert.False(Section(steps[0], steps[0].EndPointResults.Single().Id.Value == "E1" ? "C" : "B").FullyFlushed);
            // After the second step every section, A, B and C, is flushed.
            Assert.True(steps[1].SectionResults.All(s => s.FullyFlushed));

            // The whole network content counts as replaced and none as unchanged.
            Assert.Equal(result.NetworkVolume.InLtr, result.ReplacedPipeNetworkContent.InLtr, 6);
            Assert.Equal(0, result.UnchangedPipeNetworkContent.InLtr, 6);
            // Totals are the sums over both steps: withdrawn volume and flushing time.
            Assert.Equal(steps.Sum(s => s.Volume.InLtr), result.WaterWithdrawn.InLtr, 6);
            Assert.Equal(steps[0].Duration + steps[1].Duration, result.TotalFlushingTime);
            // Exactly one global message, at Info level, whose text contains the figure 100.
            Message success = messages.GetGlobalMessages().Single();
            Assert.Equal(MessageLevel.Info, success.Level);
            Assert.Contains("100", success.Text);
        }

        [Fact]
        public void AllAtTheSameTimeSplitsTheSupplyBetweenTheOutletsAndLosesPressureAlongTheWay()
        {
            var network = TestNetwork.Create();
            var (result, _) = Run(new AllAtTheSameTimeStrategy(), network);

            // This strategy opens both outlets in a single step.
            var step = result.FlushingResults.Single();
            var a = Section(step, "A");
            // Hardy Cross balances the outlets to within 10 l/h (SimulationConstants.MaximumVolumeFlowDifference).
            Assert.InRange(Section(step, "B").Volumenstrom.InLtrProH + Section(step, "C").Volumenstrom.InLtrProH - a.Volumenstrom.InLtrProH, -10, 10);
            // B and C are identical pipes to identical outlets, so their flows match within the
            // same tolerance.
            Assert.InRange(Section(step, "B").Volumenstrom.InLtrProH - Section(step, "C").Volumenstrom.InLtrProH, -10, 10);
            // Pressure falls by each section's loss: 4 bar at S, then N, then the outlets.
            Assert.Equal(4000, a.EingangsDruck.InHPa, 3);
            // Outlet pressure is the inlet pressure less the section's total loss, to 3 decimals
            // in hPa.
            Assert.Equal(a.EingangsDruck.InHPa - a.DeltaPGesamt.InHPa, a.Ausgangsdruck.InHPa, 3);
            Assert.True(a.DeltaPGesamt > DruckVerlust.Zero);
            // The outlets run on their characteristic line: 0.3 l/s per 1000 hPa at what reaches them.
            foreach (var e in step.EndPointResults)
                Assert.InRange(e.Volumenstrom.InLtrProH - e.Fließdruck.InHPa * 0.3 / 1000 * 3600, -10, 10);
        }

        [Fact]
        public void UsageTableStagnatesThenDrawsForTheGivenTimes()
        {
            var network = TestNetwork.Create();
            // The usage table is read from Data/usage.xml beside the test binaries.
            var strategy = new EntnahmetabelleStrategy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "usage.xml"));
            var (result, messages) = Run(strategy, network);

            var steps = result.FlushingResults.ToArray();
            // Three steps: the stagnation period, then draws of 2 s and 10 s.
            Assert.Equal(3, steps.Length);
            // Stagnation: four hours pass, nothing flows and nothing is exchanged.
            Assert.True(steps[0].IsStagnant);
            Assert.Equal(TimeSpan.FromHours(4), steps[0].Duration);
            Assert.All(steps[0].SectionResults, s => Assert.Equal(Volumen.Zero, s.Spülvolumen));
            Assert.Equal(Volumen.Zero, steps[0].Volume);
            // 2 s at E1 move less than A holds: A is only partly exchanged, B not at all.
            Assert.Equal(TimeSpan.FromSeconds(2), steps[1].Duration);
            Assert.False(Section(steps[1], "A").FullyFlushed);
            // Step volume is its flow times the 2 s, in litres.
            Assert.Equal(steps[1].Volumenstrom.InLtrProSek * 2, steps[1].Volume.InLtr, 6);
            // Spülvolumen of B stays zero although water passes through it to E1.
            Assert.Equal(0, Section(steps[1], "B").Spülvolumen.InLtr, 6);
            // 10 s more exchange A and B; C stays as it was. X9 is not in the network and is reported.
            Assert.True(Section(steps[2], "A").FullyFlushed && Section(steps[2], "B").FullyFlushed);
            Assert.False(Section(steps[2], "C").FullyFlushed);
            // TotalDuration accumulates over the steps: 4 h + 2 s + 10 s.
            Assert.Equal(TimeSpan.FromHours(4) + TimeSpan.FromSeconds(12), steps[2].TotalDuration);
            Assert.Contains(messages.GetGlobalMessages(), m => m.Text.Contains("X9"));
        }

        [Fact]
        public void StrategiesRejectWhatTheyCannotFlush()
        {
            // No usage table file: the table strategy refuses.
            var noFile = new EntnahmetabelleStrategy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "missing.xml"));
            // Asking for the table, not only CanSimulate, is what triggers reading the missing
            // file.
            var error = Assert.Throws<InvalidOperationException>(() => noFile.GetFlushingTable(TestNetwork.Create(), TestNetwork.EmptyMap));
            // The exception message names the file that could not be found.
            Assert.Contains("missing.xml", error.Message);
            // Only calculation points, no outlet: no strategy can flush the network.
            var pointsOnly = TestNetwork.Create(EndpointType.MeetingPointForCalculation);
            Assert.False(new ConsistentStrategy().CanSimulate(pointsOnly, TestNetwork.EmptyMap));
            Assert.False(new AllAtTheSameTimeStrategy().CanSimulate(pointsOnly, TestNetwork.EmptyMap));
        }

        [Fact]
        public void TargetWaterChangeFactorMultipliesTheFlushingTime()
        {
            var network = TestNetwork.Create();
            // Builds a one-step table for E1 with AllFlushedTimeCalculator; only
            // TargetWaterChangeFactor varies between calls.
            TimeSpan Duration(double factor)
            {
                var step = new FlushingStep(network.Endpoints.Single(e => e.Id.Value == "E1"), new AllFlushedTimeCalculator());
                var table = new FlushingTable(new[] { step }, new SimulationParams { TargetWaterChangeFactor = factor });
                return new LorrivanSimulation().Simulate(network, table).FlushingResults.Single().Duration;
            }

            // Worked case: 20 s at factor 1 must give 60 s at factor 3, to 1 decimal.
            Assert.Equal(Duration(1).TotalSeconds * 3, Duration(3).TotalSeconds, 1);
        }

        [Fact]
        public void ALaminarSectionStopsTheStepWithAWarning()
        {
            // A wide pipe to a weak outlet: the water creeps (Re < 2320), the step is not counted.
            var weak = new NetworkEndpoint(new PartId("E1"),
                new[] { new OutletCharacteristicLineCurvePoint(Druck.Zero, Volumenstrom.Zero), new OutletCharacteristicLineCurvePoint(Druck.FromHPa(1000), Volumenstrom.FromLtrProSek(0.01)) },
                EndpointType.OutletFitting, EndPointMedium.PWC, Volumenstrom.FromLtrProSek(0.01), Länge.Zero, null);
            // One section A from S straight to E1: a 54 mm pipe, DN 50, against an outlet giving
            // 0.01 l/s at 1000 hPa.
            var network = new NetworkRoot(new NetworkStartpoint(new PartId("S"), Druck.FromBar(4)), new[] { weak },
                new[] { TestNetwork.Section("A", "S", "E1", TestNetwork.Pipe(10, 54, 50)) });
            var (result, messages) = Run(new ConsistentStrategy(), network);

            var step = result.FlushingResults.Single();
            // A is not turbulent, so the step gets zero duration, one warning naming A, and no
            // replaced content.
            Assert.False(Section(step, "A").Turbulent);
            Assert.Equal(TimeSpan.Zero, step.Duration);
            Assert.Equal(MessageLevel.Warning, step.Messages.Single().Level);
            Assert.Contains("A", step.Messages.Single().Text);
            Assert.Equal(0, result.ReplacedPipeNetworkContent.InLtr, 6);
        }

        [Fact]
        public void AZetaPartAddsItsLossOnTopOfThePipe()
        {
            // The same pipe in both sections, so the difference in loss is the zeta part alone.
            var pipe = TestNetwork.Pipe(10, 22, 20);
            var plain = TestNetwork.Section("A", "S", "N", pipe);
            var zeta = new NetworkPart(new PartId("Z"), new ZetaValue(new ZetaWert(2), Durchmesser.FromMilliMeter(20), Temperatur.FromGradC(25)), PressureLossType.Zeta);
            var withBend = new NetworkSection(new PartId("A"), new PartId("S"), new PartId("N"), pipe, new[] { zeta }, Temperatur.FromGradC(25), Temperatur.FromGradC(25));
            var flow = Volumenstrom.FromLtrProSek(0.5);
            // Every loss in this test uses the same direction, tees, pressures and temperature;
            // only the flow changes.
            DruckVerlust Loss(NetworkSection s) => s.GetPressureLoss(FlowDirection.Forward, flow, TeeFlowSituation.None, TeeFlowSituation.None, Druck.FromBar(4), Druck.FromBar(3), Temperatur.FromGradC(25));

            // zeta * rho * v^2 / 2 with v = 0.5 l/s through 20 mm and rho of water at 25 degC (997 kg/m3).
            double v = 0.5e-3 / (Math.PI * 0.01 * 0.01);
            // 2 × 997 × 1.59² / 2 ≈ 2525 Pa, accepted within ±0.1%.
            double expected = 2 * 997 * v * v / 2;
            Assert.InRange((Loss(withBend) - Loss(plain)).InPa, expected * 0.999, expected * 1.001);
            // The pipe's own loss grows faster than the flow (turbulent): double flow, more than double loss.
            var doubled = plain.GetPressureLoss(FlowDirection.Forward, flow * 2, TeeFlowSituation.None, TeeFlowSituation.None, Druck.FromBar(4), Druck.FromBar(3), Temperatur.FromGradC(25));
            // Loss proportional to flow would only double; the test requires more than three times
            // the loss at 0.5 l/s.
            Assert.True(doubled.InPa > 3 * Loss(plain).InPa);
        }

        [Fact]
        public void TheUiModelCollectsTotalsTemperaturesAndTheFlushedSectionsInFlowOrder()
        {
            var network = TestNetwork.Create();
            var strategy = new ConsistentStrategy();
            var (result, _) = Run(strategy, network);
            // No extra dictionaries, the simulated network, and the name "Netz 1".
            var ui = new ExtendedSimulationResult(strategy, result, new IReadOnlyDictionary<string, string>[0], network, "Netz 1");

            // The UI totals are taken unchanged from the simulation result.
            Assert.Equal(result.TotalFlushingTime, ui.StrategyResult.TotalTime);
            Assert.Equal(result.WaterWithdrawn, ui.StrategyResult.WaterWithdrawn);
            Assert.Equal(result.NetworkVolume, ui.StrategyResult.PipeNetworkContent);
            // Supply water of 10 degC replaces the 25 degC water: every section ends colder, none below the supply.
            Assert.Equal(new[] { "A", "B", "C" }, ui.TemperatureCurveResults.Keys.Select(k => k.Value).OrderBy(k => k));
            foreach (var curve in ui.TemperatureCurveResults.Values)
            {
                Assert.Equal(25, curve.StartTemperature.InGradC, 6);
                // One step result per flushing step; the last one's Duration equals the total
                // flushing time, so these durations are cumulative.
                Assert.Equal(2, curve.StepResults.Length);
                Assert.Equal(result.TotalFlushingTime, curve.StepResults.Last().Duration);
                // Between the 10 °C supply and just under the 25 °C start.
                Assert.InRange(curve.StepResults.Last().EndTemperature.InGradC, 10, 24.9);
                Assert.Equal(Medium.PWC, curve.Medium);
            }
            // Step of E1 along the map's flow path S-N-E1: A then B; C carried nothing.
            var first = result.FlushingResults.First(s => s.EndPointResults.Single().Id.Value == "E1");
            // The flow path lists A then B for E1; C is not on it.
            var sections = first.GetFlushedSections(ui.NetworkSectionDictionary, new[] { new Flowpath("E1", new[] { "A", "B" }) }).ToArray();
            Assert.Equal(new[] { "A", "B" }, sections.Select(s => s.Id));
        }

        [Fact]
        public void SectionTemperaturesDoNotDependOnTheOrderOfTheSections()
        {
            var network = TestNetwork.Create();
            // Same startpoint and endpoints, with the sections in reverse order.
            var reordered = new NetworkRoot(network.Startpoint, network.Endpoints, Enumerable.Reverse(network.Sections).ToArray());

            var curves = Run(new ConsistentStrategy(), network).Result.SectionTemperatureCurves;
            var reorderedCurves = Run(new ConsistentStrategy(), reordered).Result.SectionTemperatureCurves;

            foreach (var id in new[] { "A", "B", "C" })
                Assert.Equal(curves.Single(c => c.Key.Value == id).Value.Select(p => Math.Round(p.Temperature.InGradC, 6)),
                    reorderedCurves.Single(c => c.Key.Value == id).Value.Select(p => Math.Round(p.Temperature.InGradC, 6)));
        }

        [Fact]
        public void ASectionDrawnAgainstTheFlowTakesTheTemperatureOfTheWaterFlowingIn()
        {
            // B is drawn from the outlet E1 back to N; the water still runs from N to E1.
            var network = new NetworkRoot(new NetworkStartpoint(new PartId("S"), Druck.FromBar(4)), new[] { TestNetwork.Outlet("E1") },
                new[] { TestNetwork.Section("A", "S", "N", TestNetwork.Pipe(10, 22, 20), 10), TestNetwork.Section("B", "E1", "N", TestNetwork.Pipe(5, 16, 15)) });
            // A new step for the single outlet on each call, with the all-flushed time calculator.
            FlushingStep Step() => new FlushingStep(network.Endpoints.Single(), new AllFlushedTimeCalculator());
            // Default SimulationParams; two identical steps give the colder water time to get past
            // A into B.
            var result = new LorrivanSimulation().Simulate(network, new FlushingTable(new[] { Step(), Step() }, new SimulationParams()));

            // Two flushes with supply water of 10 degC: colder water has reached B.
            Assert.InRange(result.SectionTemperatureCurves.Single(c => c.Key.Value == "B").Value.Last().Temperature.InGradC, 10, 24.9);
        }

        [Fact]
        public void AJunctionWhoseOutletPipesHaveNoTeeIsSimulated()
        {
            // Only A has its tee at N; B and C, minor pipes, have none.
            var tee = new Tee("T", Durchmesser.FromMilliMeter(20), false, new ZetaWert(1), new ZetaWert(1), new ZetaWert(1), new ZetaWert(1), new ZetaWert(1), new ZetaWert(1), Temperatur.FromGradC(25));
            var network = TestNetwork.Create();
            // A rebuilt with the tee at N; B and C are taken by index, so this relies on Create
            // listing them second and third.
            var a = new NetworkSection(new PartId("A"), new PartId("S"), new PartId("N"), null, tee, TestNetwork.Pipe(10, 22, 20), new NetworkPart[0], Temperatur.FromGradC(25), Temperatur.FromGradC(10));
            var (result, _) = Run(new ConsistentStrategy(), new NetworkRoot(network.Startpoint, network.Endpoints, new[] { a, network.Sections[1], network.Sections[2] }));

            // Still one step per outlet, and A is flushed in both.
            Assert.Equal(2, result.FlushingResults.Count());
            Assert.All(result.FlushingResults, step => Assert.True(Section(step, "A").FullyFlushed));
        }

        [Fact]
        public void WithoutANetworkTheUiModelHasNoTotalsAndNoCurves()
        {
            var strategy = new ConsistentStrategy();
            var (result, _) = Run(strategy, TestNetwork.Create());
            // Passing null for the network leaves the UI model without totals, sections or curves.
            var ui = new ExtendedSimulationResult(strategy, result, new IReadOnlyDictionary<string, string>[0], null, "Netz 1");

            Assert.Null(ui.StrategyResult);
            Assert.Empty(ui.NetworkSectionDictionary);
            Assert.Empty(ui.TemperatureCurveResults);
        }

        [Fact]
        public void FlushedRingSectionsWhoseRingHeadWasNotFlushedAreStillListed()
        {
            var network = TestNetwork.Create();
            var (result, _) = Run(new ConsistentStrategy(), network);
            var step = result.FlushingResults.First(s => s.EndPointResults.Single().Id.Value == "E1");
            // A and B belong to the ring headed by C, which carried nothing in the step of E1.
            var rings = new Dictionary<string, string> { { "A", "C" }, { "B", "C" }, { "C", "C" } };

            // No dictionary in the third argument, plus the ring map.
            var sections = step.GetFlushedSections(network.CreateNetworkSectionDictionary(), new[] { new Flowpath("E1", new[] { "A", "B" }) }, null, rings).ToArray();

            Assert.Equal(new[] { "A", "B" }, sections.Select(s => s.Id));
            // Only B, the last listed section of ring C, is marked as the ring's last section.
            Assert.Equal(new[] { false, true }, sections.Select(s => s.IsLastRingSection));
        }
    }
}
