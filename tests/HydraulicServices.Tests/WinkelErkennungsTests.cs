/*
 * Checks bend detection on two sections built from pipes in the xy plane: an L made of two
 * perpendicular pipes and a straight run of two collinear pipes. Detection recomputes the drawn
 * bend counts from the geometry and overwrites any value set before. A fixed count set afterwards
 * takes precedence in AnzahlWinkel90Grad.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Services.TeilstreckenErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace HydraulicServices.Tests
{
    public class WinkelErkennungsTests
    {
        private static BauteilMitZweiAnschlüssen Rohr(TestNetzwerk netz, double x1, double y1, double x2, double y2)
        {
            var rohr = new BauteilMitZweiAnschlüssen();
            rohr.Anschluss1.Medium = Medium.Trinkwasserkalt;
            rohr.Anschluss2.Medium = Medium.Trinkwasserkalt;
            netz.AddObject(rohr, new PointWithMedium(x1, y1, 0, Medium.Trinkwasserkalt), new PointWithMedium(x2, y2, 0, Medium.Trinkwasserkalt));
            return rohr;
        }

        /// <summary>
        /// The connections stay null; detection only needs the parts and their points.
        /// </summary>
        private static Teilstrecke Teilstrecke(params Einbauteil[] einbauteile)
            => new Teilstrecke(einbauteile, Medium.Trinkwasserkalt, null, null, null, null);

        [Fact]
        public void ErkenneTeilstreckenWinkel_CountsTheDrawnBendsAnew_AndAFixedCountOverridesThem()
        {
            var netz = new TestNetzwerk();
            // (0,0)–(1,0) followed by (1,0)–(1,1) turns by 90° at (1,0), so one 90° bend and no
            // 45° bend.
            var l = Teilstrecke(Rohr(netz, 0, 0, 1, 0), Rohr(netz, 1, 0, 1, 1));
            // A stale preset of 3 has to end up as 0, which shows that detection replaces the
            // counts rather than adding to them.
            l.Merkmale.GezeichneteAnzahlWinkel45Grad = 3;
            // The straight pipes reuse the points (0,0) and (1,0), so a second network keeps them
            // apart from the L's pipes.
            var netz2 = new TestNetzwerk();
            var gerade = Teilstrecke(Rohr(netz2, 0, 0, 1, 0), Rohr(netz2, 1, 0, 2, 0));

            new WinkelErkennungsRegel().ErkenneTeilstreckenWinkel(new[] { l, gerade });

            Assert.Equal(1, l.Merkmale.GezeichneteAnzahlWinkel90Grad);
            Assert.Equal(0, l.Merkmale.GezeichneteAnzahlWinkel45Grad);
            Assert.Equal(0, gerade.Merkmale.GezeichneteAnzahlWinkel90Grad + gerade.Merkmale.GezeichneteAnzahlWinkel45Grad);
            // With no fixed count, the effective count is the drawn one.
            Assert.Equal(1, l.Merkmale.AnzahlWinkel90Grad);

            // A fixed 4 wins over the drawn 1 without running detection again.
            l.Merkmale.FestgelegteAnzahlWinkel90Grad = 4;
            Assert.Equal(4, l.Merkmale.AnzahlWinkel90Grad);
        }
    }
}
