using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Exceptions;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Common.HardyCross.Persistence;
using Talrovel.Common.HardyCross.Services;
using Talrovel.Common.HardyCross.Services.CalculationResult;
using Xunit;

namespace CommonCalculation.Tests
{
    public class HardyCrossTests
    {
        /// <summary>Head loss k·V·|V| in hPa with V in l/s.</summary>
        internal static Func<IDictionary<Pipe, Volumenstrom>, IDictionary<Pipe, DruckVerlust>> Quadratisch(Dictionary<string, double> k) =>
            vs => vs.ToDictionary(kv => kv.Key, kv => DruckVerlust.FromHPa(k[kv.Key.Id] * kv.Value.InLtrProSek * Math.Abs(kv.Value.InLtrProSek)));

        internal static HardyCrossCalculation Calculation() =>
            HardyCrossFactory.CreateCalculation(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "no-hardycross-config"));

        /// <summary>
        /// A feeds B directly (k = 400) and through C (k = 50 + 50). Equal losses on both paths:
        /// 400·Q1² = 100·Q2², Q1 + Q2 = 0.3 l/s, so Q1 = 0.1 l/s, Q2 = 0.2 l/s and each path loses 4 hPa.
        /// </summary>
        [Fact]
        public void Run_SplitsFlowSoThatBothPathsLoseTheSamePressure()
        {
            var k = new Dictionary<string, double> { ["AB"] = 400, ["AC"] = 50, ["CB"] = 50 };
            var network = new Network(Quadratisch(k));
            var a = network.CreateNode("A");
            var b = network.CreateNode("B");
            var c = network.CreateNode("C");
            a.ExternalVolumeFlow = Volumenstrom.FromLtrProSek(0.3);
            b.ExternalVolumeFlow = Volumenstrom.FromLtrProSek(-0.3);
            network.CreatePipe(a, b, "AB");
            network.CreatePipe(a, c, "AC");
            network.CreatePipe(c, b, "CB");
            network.Loops = network.GetLoops().ToArray();

            var result = Calculation().Run(network, w => { });

            Assert.IsType<HardyCrossCalculationResultSuccess>(result);
            Assert.Equal(0.1, network.GetPipe("AB").Volumenstrom.InLtrProSek, 3);
            Assert.Equal(0.2, network.GetPipe("AC").Volumenstrom.InLtrProSek, 3);
            Assert.Equal(0.2, network.GetPipe("CB").Volumenstrom.InLtrProSek, 3);
            Assert.Equal(4.0, network.GetPipe("AB").Druckverlust.InHPa, 1);
        }

        /// <summary>
        /// A check valve on the direct path loses 50 hPa in either direction whatever the flow, so the loop sum
        /// jumps over zero: with CheckForDiscontinuities the run fails with a root-not-found error, otherwise the
        /// loop is given up and the run ends.
        /// </summary>
        [Fact]
        public void Run_WithDiscontinuousHeadLoss_FailsOrGivesUpTheLoop()
        {
            Network CreateNetwork()
            {
                var network = new Network(vs => vs.ToDictionary(kv => kv.Key, kv => kv.Key.Id == "AB"
                    ? DruckVerlust.FromHPa(50 * Math.Sign(kv.Value.InLtrProSek))
                    : DruckVerlust.FromHPa(100 * kv.Value.InLtrProSek * Math.Abs(kv.Value.InLtrProSek))));
                var a = network.CreateNode("A");
                var b = network.CreateNode("B");
                var c = network.CreateNode("C");
                a.ExternalVolumeFlow = Volumenstrom.FromLtrProSek(0.1);
                b.ExternalVolumeFlow = Volumenstrom.FromLtrProSek(-0.1);
                network.CreatePipe(a, b, "AB");
                network.CreatePipe(a, c, "AC");
                network.CreatePipe(c, b, "CB");
                network.Loops = network.GetLoops().ToArray();
                return network;
            }

            var strict = Calculation();
            strict.CheckForDiscontinuities = true;
            Assert.Throws<HardyCrossRootNotFoundException>(() => strict.Run(CreateNetwork(), w => { }));

            var lenient = Calculation();
            Assert.IsType<HardyCrossCalculationResultSuccess>(lenient.Run(CreateNetwork(), w => { }));
        }

        /// <summary>
        /// The network written by ExtractNetwork (head-loss curves sampled every 20 l/h from -10000 to 10000 l/h) and read back
        /// by LoadNetwork (linear between the samples, continued linearly beyond them) splits the flow as the original:
        /// 360 l/h direct, 720 l/h through C; beyond the last sample the curve goes on with the slope of its last segment.
        /// </summary>
        [Fact]
        public void ExtractAndLoadNetwork_KeepsTheCalculation()
        {
            var k = new Dictionary<string, double> { ["AB"] = 400, ["AC"] = 50, ["CB"] = 50 };
            var network = new Network(Quadratisch(k));
            var a = network.CreateNode("A");
            var b = network.CreateNode("B");
            var c = network.CreateNode("C");
            a.ExternalVolumeFlow = Volumenstrom.FromLtrProH(1080);
            b.ExternalVolumeFlow = Volumenstrom.FromLtrProH(-1080);
            network.CreatePipe(a, b, "AB");
            network.CreatePipe(a, c, "AC");
            network.CreatePipe(c, b, "CB");
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "triangle-network.xml");

            HardyCrossPersistor.ExtractNetwork(network, file);
            var loaded = HardyCrossPersistor.LoadNetwork(file);
            var result = Calculation().Run(loaded, w => { });

            Assert.IsType<HardyCrossCalculationResultSuccess>(result);
            Assert.Equal(360, loaded.GetPipe("AB").Volumenstrom.InLtrProH, 0);
            Assert.Equal(720, loaded.GetPipe("AC").Volumenstrom.InLtrProH, 0);
            Assert.Equal(400 * 0.01, loaded.GetPipe("AB").Druckverlust.InHPa, 1);
            // Beyond the last sample (9980 l/h) the last segment's slope continues the curve.
            var aussen = loaded.CalculateHeadLossFunc(new Dictionary<Pipe, Volumenstrom> { [loaded.GetPipe("AC")] = Volumenstrom.FromLtrProH(12000) }).Single().Value;
            double v1 = 9960 / 3600.0, v2 = 9980 / 3600.0;
            double steigung = 50 * (v2 * v2 - v1 * v1) / 20;
            Assert.Equal(50 * v2 * v2 + steigung * (12000 - 9980), aussen.InHPa, 6);
        }

        /// <summary>
        /// A pipe AB2 parallel to AB, created after it and left out of the loop search (a closed valve), does not
        /// close the loop A-C-B: AB does.
        /// </summary>
        [Fact]
        public void GetLoops_LeavesOutAnExcludedParallelPipe()
        {
            var network = new Network(Quadratisch(new Dictionary<string, double>()));
            var a = network.CreateNode("A");
            var b = network.CreateNode("B");
            var c = network.CreateNode("C");
            network.CreatePipe(a, b, "AB");
            network.CreatePipe(a, c, "AC");
            network.CreatePipe(c, b, "CB");
            var ventil = network.CreatePipe(a, b, "AB2");

            var loop = Assert.Single(network.GetLoops(new[] { ventil }));

            Assert.Equal(new[] { "AB", "AC", "CB" }, loop.Pipes.Select(p => p.Id).OrderBy(id => id));
        }

        [Fact]
        public void CreateCalculation_ReadsSettingsFromConfigFile()
        {
            var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hardycross-config");
            Directory.CreateDirectory(dir);
            File.WriteAllLines(Path.Combine(dir, "config.txt"), new[] { "; comment", "CheckForDiscontinuities=1", "ErrorThresholdInHPa=2.5", "DebugMode=no" });

            var calculation = HardyCrossFactory.CreateCalculation(dir);

            Assert.True(calculation.CheckForDiscontinuities);
            Assert.Equal(2.5, calculation.ErrorThresholdInHPa);
            Assert.Equal(1.0, calculation.WarningThresholdInHPa);
            Assert.False(calculation.DebugMode);
        }
    }
}
