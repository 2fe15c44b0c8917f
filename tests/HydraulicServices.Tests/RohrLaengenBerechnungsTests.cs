/*
 * Checks that TeilstreckenRohrLängenBerechnungsService writes RohrLänge on each section it is
 * given. One section holds two heating-water pipes drawn end to end, and the other has no parts.
 * The drawn pipe lengths must add up, and the empty section must get zero rather than stay unset.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace HydraulicServices.Tests
{
    public class RohrLaengenBerechnungsTests
    {
        private static BauteilMitZweiAnschlüssen Rohr(TestNetzwerk netz, double x1, double x2)
        {
            var rohr = new BauteilMitZweiAnschlüssen();
            rohr.Anschluss1.Medium = Medium.Heizwasser;
            rohr.Anschluss2.Medium = Medium.Heizwasser;
            netz.AddObject(rohr, new PointWithMedium(x1, 0, 0, Medium.Heizwasser), new PointWithMedium(x2, 0, 0, Medium.Heizwasser));
            return rohr;
        }

        [Fact]
        public void SetzeTeilstreckenRohrLängen_TakesTheDrawnLengthWithoutFittings_AndAnEmptySectionStaysZero()
        {
            var netz = new TestNetzwerk();
            // The pipes run from x 0 to 1.5 and from 1.5 to 2, so their lengths sum to 1.5 + 0.5 =
            // 2.0 m.
            var teilstrecke = new Teilstrecke(new Einbauteil[] { Rohr(netz, 0, 1.5), Rohr(netz, 1.5, 2) }, Medium.Heizwasser, null, null, null, null);
            var leer = new Teilstrecke(new Einbauteil[0], Medium.Heizwasser, null, null, null, null);

            // Both sections go through one call; the constructor argument is null and the flag
            // false.
            new TeilstreckenRohrLängenBerechnungsService(null).SetzeTeilstreckenRohrLängen(new[] { teilstrecke, leer }, false);

            Assert.Equal(2.0, teilstrecke.RohrLänge.Value.InMeter, 6);
            Assert.Equal(Länge.Zero, leer.RohrLänge);
        }
    }
}
