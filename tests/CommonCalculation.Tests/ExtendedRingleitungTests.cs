/*
 * ExtendedRingBerechnungsService computes the flow induced in a ring and reports progress through
 * a ProgressManager. A handler that sets IsCanceled aborts the calculation with
 * OperationCanceledByUserException. Run retries a failing HardyCross calculation with raised
 * losses while the static SolveRootNotFoundProblem flag is on, and it restores the network's
 * head-loss function afterwards. That flag is shared by the whole process, so the test switches it
 * back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.ExtendedRingleitung;
using Talrovel.Common.HardyCross.Exceptions;
using Talrovel.Common.HardyCross.Model;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Progress;
using Xunit;

namespace CommonCalculation.Tests
{
    public class ExtendedRingleitungTests
    {
        /// <summary>The ring of RingleitungTests (2 × k = 100 beside k = 50): 0.3 l/s induce 0.1 l/s, reported as progress over the two ring pipes.</summary>
        [Fact]
        public void BerechneInduziertenRingVolumenstrom_RechnetUndMeldetFortschritt()
        {
            var progressManager = new ProgressManager();
            var events = new List<ProgressEvent>();
            // Every progress event is collected so that its descriptions and final maximum can be
            // checked.
            progressManager.Progress += (s, e) => events.Add(e);
            var service = new ExtendedRingBerechnungsService(progressManager);

            var ring = service.BerechneInduziertenRingVolumenstrom(Volumenstrom.FromLtrProSek(0.3), RingleitungTests.Rohr(50),
                new[] { RingleitungTests.Rohr(100), RingleitungTests.Rohr(100) }, "Ringleitung");

            // The absolute value is checked because the sign depends on the direction in which the
            // ring is traversed.
            Assert.Equal(0.1, Math.Abs(ring.InLtrProSek), 3);
            Assert.NotEmpty(events);
            Assert.All(events, e => Assert.Equal("Ringleitung", e.Description));
            // The progress maximum equals the number of ring pipes, here two.
            Assert.Equal(2, events.Last().ProgressMaximum);
        }

        [Fact]
        public void Abbruch_DurchDenBenutzer_BeendetDieBerechnung()
        {
            var progressManager = new ProgressManager();
            // Cancelling on the first event is enough to abort the whole calculation.
            progressManager.Progress += (s, e) => e.IsCanceled = true;
            var service = new ExtendedRingBerechnungsService(progressManager);

            Assert.Throws<OperationCanceledByUserException>(() => service.BerechneInduziertenRingVolumenstrom(Volumenstrom.FromLtrProSek(0.3), RingleitungTests.Rohr(50),
                new[] { RingleitungTests.Rohr(100), RingleitungTests.Rohr(100) }, "Ringleitung"));
        }

        /// <summary>
        /// A HardyCross failure is retried with the first pipe's loss raised in 0.1 hPa steps up to 20 hPa; an infinite
        /// loss never recovers, so the failure comes through in the end, and the network keeps its own head-loss function.
        /// </summary>
        [Fact]
        public void Run_WiederholtBisZurGrenze_UndStelltDieDruckverlustfunktionWiederHer()
        {
            // AB loses infinite pressure at any flow, so no raised loss can ever make the loop
            // solvable.
            var network = new Network(vs => vs.ToDictionary(kv => kv.Key, kv => kv.Key.Id == "AB"
                ? DruckVerlust.FromHPa(double.PositiveInfinity)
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
            // The network's own function is wrapped in a counter. The wrapper is kept so the test
            // can check that Run restores exactly this delegate.
            var eigeneFunktion = network.CalculateHeadLossFunc;
            int aufrufe = 0;
            network.CalculateHeadLossFunc = vs => { aufrufe++; return eigeneFunktion(vs); };
            var gezählteFunktion = network.CalculateHeadLossFunc;

            var service = new ExtendedRingBerechnungsService(new ProgressManager());
            // With retries on, the failure still comes through once every offset has been tried.
            Assert.Throws<HardyCrossInfiniteVolumeFlowInLoopException>(() => service.Run(network, w => { }));
            var aufrufeMitWiederholung = aufrufe;

            // Turning retries off gives a single-run baseline for the call count.
            ExtendedRingBerechnungsService.SolveRootNotFoundProblem = false;
            try
            {
                aufrufe = 0;
                Assert.Throws<HardyCrossInfiniteVolumeFlowInLoopException>(() => service.Run(network, w => { }));
            }
            finally
            {
                // The static flag is restored even if the assertion fails, so other tests still
                // see retries turned on.
                ExtendedRingBerechnungsService.SolveRootNotFoundProblem = true;
            }

            // Offsets 0, 0.1, ..., 20 hPa: about 200 runs instead of one.
            Assert.InRange(aufrufeMitWiederholung / aufrufe, 195, 205);
            // Run replaced the head-loss function only temporarily and put back the same instance
            // it found.
            Assert.Same(gezählteFunktion, network.CalculateHeadLossFunc);
        }
    }
}
