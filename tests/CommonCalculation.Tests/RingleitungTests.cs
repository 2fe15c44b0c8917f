using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.HardyCross.Exceptions;
using Talrovel.Common.Ringleitungsberechnung;
using Xunit;

namespace CommonCalculation.Tests
{
    public class RingleitungTests
    {
        /// <summary>A pipe with head loss k·V·|V| hPa (V in l/s) that is turbulent from 0.05 l/s on.</summary>
        internal static RingPipeData Rohr(double k) =>
            new RingPipeData(v => DruckVerlust.FromHPa(k * v.InLtrProSek * Math.Abs(v.InLtrProSek)), v => Math.Abs(v.InLtrProSek) >= 0.05);

        /// <summary>
        /// Ring of two pipes (k = 100 each) beside a pass-through (k = 50): 200·Qr² = 50·Qd² gives Qd = 2·Qr,
        /// so 0.3 l/s downstream induces 0.1 l/s in the ring.
        /// </summary>
        [Fact]
        public void BerechneInduziertenRingVolumenstrom_SplitsByResistance()
        {
            var service = new RingBerechnungsService(HardyCrossTests.Calculation());
            var ring = new[] { Rohr(100), Rohr(100) };

            var ringVolumenstrom = service.BerechneInduziertenRingVolumenstrom(Volumenstrom.FromLtrProSek(0.3), Rohr(50), ring);

            Assert.Equal(0.1, Math.Abs(ringVolumenstrom.InLtrProSek), 3);
        }

        /// <summary>
        /// The ring flow is a third of the total, so it turns turbulent (0.05 l/s) at a total of 0.15 l/s;
        /// the bisection stops when its bounds lie within 2 % and returns its last turbulent step.
        /// </summary>
        [Fact]
        public void FindeMinimalenDurchgangsVolumenstrom_FindsTheTotalAtWhichTheRingTurnsTurbulent()
        {
            var service = new RingBerechnungsService(HardyCrossTests.Calculation());
            var ring = new[] { Rohr(100), Rohr(100) };

            var ergebnis = service.FindeMinimalenDurchgangsVolumenstromMitTurbulenterRingStrömung(Rohr(50), ring);

            Assert.InRange(ergebnis.GesamtVolumenstrom.InLtrProSek, 0.147, 0.153);
            Assert.True(ergebnis.Turbulent);
            Assert.Equal(ergebnis.GesamtVolumenstrom.InLtrProSek / 3, Math.Abs(ergebnis.RingVolumenstrom.InLtrProSek), 0.0005);

            Assert.False(service.HatRingTurbulenteStrömung(Volumenstrom.FromLtrProSek(0.14), Rohr(50), ring).Turbulent);
            Assert.True(service.HatRingTurbulenteStrömung(Volumenstrom.FromLtrProSek(0.16), Rohr(50), ring).Turbulent);
        }

        /// <summary>
        /// A root that cannot be found reaches the caller unchanged (the search for the minimal flow relies on it);
        /// any other HardyCross failure, here an infinite head loss in the ring, is wrapped.
        /// </summary>
        [Fact]
        public void BerechneInduziertenRingVolumenstrom_PassesRootNotFoundOn_AndWrapsOtherFailures()
        {
            var strict = HardyCrossTests.Calculation();
            strict.CheckForDiscontinuities = true;
            // A valve that adds 50 hPa as soon as more than 0.02 l/s pass: the loop sum jumps from -6.3 hPa
            // (0.02 l/s in the ring, 0.08 l/s through the pass-through with k = 1000) to +43.7 hPa there.
            var ventil = new RingPipeData(v => DruckVerlust.FromHPa(100 * v.InLtrProSek * Math.Abs(v.InLtrProSek) + (v.InLtrProSek > 0.02 ? 50 : 0)), v => true);
            Assert.Throws<HardyCrossRootNotFoundException>(() => new RingBerechnungsService(strict)
                .BerechneInduziertenRingVolumenstrom(Volumenstrom.FromLtrProSek(0.1), Rohr(1000), new[] { ventil, Rohr(100) }));

            var verstopft = new RingPipeData(v => DruckVerlust.FromHPa(double.PositiveInfinity), v => false);
            var e = Assert.Throws<RingBerechnungsServiceException>(() => new RingBerechnungsService(HardyCrossTests.Calculation())
                .BerechneInduziertenRingVolumenstrom(Volumenstrom.FromLtrProSek(0.1), Rohr(100), new[] { verstopft, Rohr(100) }));
            Assert.IsType<HardyCrossInfiniteVolumeFlowInLoopException>(e.InnerException);
        }
    }
}
