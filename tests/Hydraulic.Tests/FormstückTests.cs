/*
 * Tests the fittings a section carries: bend and coupling groups whose counts come from the
 * section's drawn, computed or fixed counts, T-pieces that pick their branch leg from the geometry
 * of the connected pipes, reducers, and enum descriptions read from resources. Sections and pipes
 * come from the static helpers of TeilstreckenTests, imported with using static. Pressure loss is
 * checked against a value computed in the test from the summed zeta value, the density and the
 * flow speed.
 */
using System;
using System.Linq;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;
using static Hydraulic.Tests.TeilstreckenTests;

namespace Hydraulic.Tests
{
    public class FormstückTests
    {
        [Fact]
        public void The_bends_of_a_section_give_the_pressure_loss_of_their_summed_zeta_value()
        {
            var ts = Teilstrecke("w", Rohr(new Point3D(0, 0, 0), new Point3D(2, 0, 0), "R1"));
            ts.Merkmale.GezeichneteAnzahlWinkel90Grad = 3;
            ts.Merkmale.ZetaWertVon90GradWinkel = new ZetaWert(0.5);
            // A 90° bend group on this section: three drawn bends at zeta 0.5 each give a summed
            // zeta of 1.5.
            var winkel = new MultiWinkelBauteil(ts, 90);

            var wasser = new Wasser();
            var temperatur = Temperatur.FromGradC(60);
            var volumenstrom = Volumenstrom.FromM3ProH(1.0);
            var innen = Durchmesser.FromMilliMeter(25);
            var druckverlust = winkel.BerechneDruckverlust(wasser, volumenstrom, temperatur, innen, Fließrichtung.VonStartNachEnde);

            // Flow speed v = Q / (π d²/4). 1 m³/h is about 0.000278 m³/s, and the area for 25 mm
            // is about 0.000491 m², so v is about 0.566 m/s.
            var v = volumenstrom.InM3ProSec / (Math.PI * 0.025 * 0.025 / 4);
            // Expected loss Δp = ζ·ρ·v²/2, with the summed ζ = 3 × 0.5 = 1.5 and the density of
            // water at 60 °C.
            var erwartet = 1.5 * wasser.GetDichte(temperatur).InKgProM3 * v * v / 2;
            Assert.Equal(erwartet, druckverlust.InPa, 6);
            Assert.Equal(3.0, winkel.Menge);
            Assert.Equal("Winkel 90°", winkel.DisplayName);
        }

        [Fact]
        public void The_fixed_count_of_bends_and_couplings_wins_and_a_bent_pipe_has_no_bends()
        {
            var ts = Teilstrecke("k", Rohr(new Point3D(0, 0, 0), new Point3D(6, 0, 0), "R1"));
            ts.Merkmale.GezeichneteAnzahlWinkel45Grad = 4;
            ts.Merkmale.AusRohrlängeBerechneteAnzahlMuffen = 2;
            var winkel = new MultiWinkelBauteil(ts, 45);
            var muffen = new MultiKupplungsBauteil(ts);
            // Without fixed counts, the group counts follow the section: four drawn 45° bends, and
            // two couplings computed from the pipe length.
            Assert.Equal(4, winkel.Merkmale.BauteilAnzahl);
            Assert.Equal(2, muffen.Merkmale.BauteilAnzahl);

            // A fixed count set on the group is written through to the section's fixed 45° count
            // and then wins over the drawn or computed count. A fixed count of zero couplings
            // leaves no coupling parts at all.
            winkel.Merkmale.FestgelegteAnzahlWinkel = 1;
            muffen.Merkmale.FestgelegteAnzahlMuffen = 0;
            Assert.Equal(1, ts.Merkmale.FestgelegteAnzahlWinkel45Grad);
            Assert.Equal(1, winkel.Merkmale.BauteilAnzahl);
            Assert.Equal(0, muffen.Merkmale.BauteilAnzahl);
            Assert.Empty(muffen.GetTeilstreckenEinbauteile(Fließrichtung.VonStartNachEnde));

            // A bent pipe has no bend fittings: the count drops to zero even with a fixed count of
            // one, and the zeta value becomes zero.
            ts.Merkmale.IstGebogenesRohr = true;
            Assert.Equal(0, winkel.Merkmale.BauteilAnzahl);
            Assert.Equal(ZetaWert.Zero, winkel.GetZetaWert(Fließrichtung.VonStartNachEnde));
        }

        [Fact]
        public void Only_the_known_bend_angles_are_counted()
        {
            var ts = Teilstrecke("x", Rohr(new Point3D(0, 0, 0), new Point3D(1, 0, 0), "R1"));

            // 60° is no known bend angle, so building the group and reading its count must throw.
            // Assert.Throws demands exactly System.Exception, not a derived type.
            Assert.Throws<Exception>(() => new MultiWinkelBauteil(ts, 60).Merkmale.BauteilAnzahl);
        }

        /// <summary>
        /// A T-piece at the origin whose legs meet pipes running out to the given points.
        /// </summary>
        private static Tstück TstückMitRohrenNach(params Point3D[] ziele)
        {
            var tstück = new Tstück();
            var anschlüsse = tstück.Anschlüsse.ToArray();
            // Each of the three connections gets its own node at the origin, and a new pipe runs
            // from that node to the matching target, so leg i points towards ziele[i]. The loop
            // indexes 0 to 2, so exactly three targets are needed.
            for (var i = 0; i < 3; i++)
            {
                anschlüsse[i].ConnectTo(NetworkNode.CreateNode(new Point3D(0, 0, 0)));
                var rohr = new PipeSegment();
                rohr.Anschluss1.ConnectTo(anschlüsse[i].Node);
                rohr.Anschluss2.ConnectTo(NetworkNode.CreateNode(ziele[i]));
            }

            return tstück;
        }

        [Fact]
        public void A_T_piece_takes_the_leg_off_the_straight_run_as_its_branch()
        {
            // Leg 2 rises atan(0.1/2) ≈ 2.86° above the x axis, so legs 1 and 2 form the
            // near-straight run. The angle from leg 0 to leg 2 is 90 − 2.86 ≈ 87.14°, and to leg 1
            // it is 90°.
            var tstück = TstückMitRohrenNach(new Point3D(0, 2, 0), new Point3D(-2, 0, 0), new Point3D(2, 0.1, 0));

            tstück.BestimmeAbzweig();

            Assert.Equal(0, tstück.IndexVonAbzweig);
            // The run is 2.9° off straight, within the tolerance; the smaller of the two branch angles counts.
            Assert.Equal(87.14, tstück.Merkmale.AbzweigWinkel.Value.InGrad, 2);
            // The branch is the first fitting, which matches index 0. A leg that is not the branch
            // has no branch angle, so TryGetAbzweigWinkel gives null for the last one.
            Assert.Same(tstück.Einbauteile.First(), tstück.Abzweig);
            Assert.True(tstück.Abzweig.IstAbzweig);
            Assert.Null(tstück.TryGetAbzweigWinkel(tstück.Einbauteile.Last()));
        }

        [Fact]
        public void With_a_right_angle_and_two_acute_angles_the_leg_between_them_is_the_branch()
        {
            // The legs point up, right and diagonally. Up and right form the right angle, and the
            // diagonal leg makes 45° with each, so index 2 is the branch and 45° is its angle.
            var tstück = TstückMitRohrenNach(new Point3D(0, 2, 0), new Point3D(2, 0, 0), new Point3D(1.5, 1.5, 0));

            tstück.BestimmeAbzweig();

            Assert.Equal(2, tstück.IndexVonAbzweig);
            Assert.Equal(45.0, tstück.Merkmale.AbzweigWinkel.Value.InGrad, 6);
        }

        [Fact]
        public void A_T_piece_whose_branch_has_no_geometry_is_described_without_its_diameter()
        {
            // The branch index is set by hand, and only leg 1 gets connection geometry (DN 15).
            // The description must still be built, ending with leg 1's size and no size for the
            // branch leg 0.
            var tstück = new Tstück();
            tstück.Merkmale.IndexVonAbzweig = 0;
            tstück.Anschlüsse.ToArray()[1].GeometrieDaten = new StandardEckventilAnschlussDn15();

            Assert.EndsWith(" DN 15//", tstück.GetBeschreibung());
        }

        [Fact]
        public void A_reducer_without_an_adapter_is_lossless_unless_given_a_zeta_value_and_is_named_generically()
        {
            // Both reducers are built with no neighbouring parts and no adapter. Without a given
            // zeta value the loss factor is zero; with 0.4 it stays 0.4, checked here for the
            // opposite flow direction.
            var ohne = new Reduzierstück(Array.Empty<IRohrnetzBauteil>(), null);
            var mit = new Reduzierstück(Array.Empty<IRohrnetzBauteil>(), null, new ZetaWert(0.4));

            Assert.Equal(ZetaWert.Zero, ohne.GetZetaWert(Fließrichtung.VonStartNachEnde));
            Assert.Equal(new ZetaWert(0.4), mit.GetZetaWert(Fließrichtung.VonEndeNachStart));
            Assert.Equal("Reduzierstück/Kupplung", mit.DisplayName);
            Assert.True(mit.IstGeneriertesBauteil);
        }

        [Fact]
        public void Flow_calculation_types_are_described_from_the_assemblys_resources()
        {
            // The description attribute is read by reflection from the enum field, and its name is
            // resolved from the assembly's resources.
            var feld = typeof(DurchflussBerechnungsTyp).GetField(nameof(DurchflussBerechnungsTyp.Dauerverbraucher));
            var beschreibung = (EnumDescriptionAttribute)feld.GetCustomAttributes(typeof(EnumDescriptionAttribute), false).Single();

            Assert.Equal("Dauerverbraucher", beschreibung.GetName());
        }
    }
}
