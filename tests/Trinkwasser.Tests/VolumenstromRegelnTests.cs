/*
 * Tests the DIN 1988 peak-flow rules on sections built with Anschlussleitung and combined with
 * Sum. It covers the usage-unit rule, the floor at the largest draw-off point, continuous and
 * ignored consumers, the blending of several usage types, hydrants and the residential formula
 * itself. Expected values come from the local Wohnen formula or from sums worked out by hand.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Hydranten;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Xunit;
using static Trinkwasser.Tests.SpitzendurchflussTests;

namespace Trinkwasser.Tests
{
    public class VolumenstromRegelnTests
    {
        /// <summary>
        /// Residential peak formula 0.7·Σ^0.48 − 0.13 in l/s, used to derive expected values. For
        /// example, Wohnen(0.57) ≈ 0.404, Wohnen(0.64) ≈ 0.435, Wohnen(0.3) ≈ 0.263 and Wohnen(2.0)
        /// ≈ 0.846.
        /// </summary>
        private static double Wohnen(double summe) => 0.7 * Math.Pow(summe, 0.48) - 0.13;

        [Fact]
        public void A_single_usage_unit_counts_only_its_largest_fixtures()
        {
            // Every line built by the local Leitung function is assigned to this single unit WE 1.
            var wohnung = new INutzungseinheit[] { new NutzungseinheitOptionen("WE 1", 2, false) };
            TeilstreckenVolumenstromNachDin1988 Leitung(VerbraucherVariante variante, double lProS) =>
                Anschlussleitung(Zapfstelle(nutzungseinheitId: "WE 1", variante: variante), lProS, wohnung);

            var strang = new[]
            {
                Leitung(VerbraucherVariante.Waschtisch, 0.07),
                Leitung(VerbraucherVariante.Waschtisch, 0.07),
                Leitung(VerbraucherVariante.Dusche, 0.15),
                Leitung(VerbraucherVariante.Badewanne, 0.15),
                Leitung(VerbraucherVariante.WC, 0.13),
            }.Sum(Verhältnis.Eins, 2, 1);

            // Of the washbasins and of shower and bath only the largest one each competes; the two
            // largest of what is left (0.15 + 0.13 l/s) replace the usage-type peak of the 0.57 l/s sum.
            Assert.Equal(0.57, strang.SummenVolumenstromAllerVerbraucher.InLtrProSek, 6);
            Assert.Equal(0.28, strang.SummenVolumenstromAllerNutzungseinheiten.InLtrProSek, 6);
            // Wohnen(0.57) ≈ 0.404 lies above 0.28, so the asserted 0.28 can only come from the
            // unit rule and not from the formula.
            Assert.True(Wohnen(0.57) > 0.28);
            Assert.Equal(0.28, strang.SpitzenVolumenstrom.InLtrProSek, 6);

            // A draw-off point outside any unit switches the unit rule off.
            var mitFremdverbraucher = new[] { strang, Anschlussleitung(Zapfstelle(), 0.07) }.Sum(Verhältnis.Eins, 2, 1);
            // Without the unit rule the peak is the formula over the full 0.57 + 0.07 = 0.64 l/s
            // sum, about 0.435 l/s.
            Assert.Equal(Wohnen(0.64), mitFremdverbraucher.SpitzenVolumenstrom.InLtrProSek, 6);
        }

        [Fact]
        public void The_peak_flow_never_falls_below_the_largest_draw_off_point_and_adds_continuous_consumers()
        {
            var groß = Anschlussleitung(Zapfstelle(), 0.3);
            // Wohnen(0.3) ≈ 0.263 is below the single 0.3 l/s point, so an asserted 0.3 shows the
            // floor at the largest draw-off point.
            Assert.True(Wohnen(0.3) < 0.3);
            Assert.Equal(0.3, groß.SpitzenVolumenstrom.InLtrProSek, 6);

            var dauer = Anschlussleitung(Zapfstelle(typ: DurchflussBerechnungsTyp.Dauerverbraucher), 0.1);
            var ignoriert = Anschlussleitung(Zapfstelle(typ: DurchflussBerechnungsTyp.Ignorieren), 0.5);
            // The section combines one normal 0.07 l/s point, one 0.1 l/s continuous consumer and
            // one 0.5 l/s ignored point.
            var strang = new[] { Anschlussleitung(Zapfstelle(), 0.07), dauer, ignoriert }.Sum(Verhältnis.Eins, 2, 1);

            Assert.Equal(0.1, strang.VolumenstromAllerDauerVerbraucher.InLtrProSek, 6);
            // Only the normal point enters the usage-type sum; the continuous consumer is counted
            // apart and the ignored point not at all.
            Assert.Equal(0.07, strang.SummenVolumenstromAllerNutzungsarten.InLtrProSek, 6);
            // The ignored point adds no demand but still stands as largest draw-off point.
            Assert.Equal(0.5 + 0.1, strang.AuslegungsVolumenstrom.InLtrProSek, 6);
        }

        [Fact]
        public void Several_usage_types_blend_their_peaks_by_the_usage_type_factor()
        {
            // A linear usage type with factor one and zero offset; the asserted values below count
            // its 0.2 l/s in full as its peak.
            var linear = new LineareNutzungsartOptionen("Linear", false, "Linear", "", Verhältnis.Eins, Volumenstrom.Zero);
            var arten = new INutzungsart[] { Wohngebäude, linear };
            // With a null art the point has no usage type of its own, and the Wohngebäude id
            // passed as default applies; the assertions count the two null lines as residential.
            TeilstreckenVolumenstromNachDin1988 Leitung(string art, double lProS) =>
                new TeilstreckenVolumenstromNachDin1988(Zapfstelle(nutzungsartId: art), Volumenstrom.FromLtrProSek(lProS), arten,
                    Wohngebäude.NutzungsartId, new INutzungseinheit[0], Verhältnis.FromProzent(50), 2, 1);

            var strang = new[] { Leitung(null, 0.15), Leitung(null, 0.15), Leitung("Linear", 0.2) }.Sum(Verhältnis.FromProzent(50), 2, 1);

            var wohnen = Wohnen(0.3);
            // The result is the residential peak Wohnen(0.15 + 0.15) ≈ 0.263 plus half of the 0.2
            // l/s linear peak, so the second usage type enters with the 50 % factor.
            Assert.Equal(wohnen + 0.2 * 0.5, strang.SpitzenVolumenstromAllerNutzungsarten.InLtrProSek, 6);
            // Summing the result again with factor one adds the linear peak in full, giving about
            // 0.263 + 0.2 = 0.463 l/s.
            var ungemischt = new[] { strang }.Sum(Verhältnis.Eins, 2, 1);
            Assert.Equal(wohnen + 0.2, ungemischt.SpitzenVolumenstromAllerNutzungsarten.InLtrProSek, 6);
        }

        [Fact]
        public void Hydrants_count_only_without_drinking_water_demand_and_only_up_to_the_allowed_number()
        {
            var f1 = Anschlussleitung(new HydrantTypF(), 1.0);
            var f2 = Anschlussleitung(new HydrantTypF(), 2.0);
            var s = Anschlussleitung(new HydrantTypSPwc(), 0.5);

            var löschwasser = new[] { f1, f2, s }.Sum(Verhältnis.Eins, 2, 1);
            // Of the two type-F hydrants only the larger, 2.0 l/s, remains.
            Assert.Equal(2.0, löschwasser.HydrantenVolumenstromTypF.InLtrProSek, 6);
            // The design flow adds the 0.5 l/s S hydrant to the 2.0 l/s type F: 2.0 + 0.5 = 2.5
            // l/s.
            Assert.Equal(2.5, löschwasser.AuslegungsVolumenstrom.InLtrProSek, 6);

            var gemischt = new[] { löschwasser, Anschlussleitung(Zapfstelle(), 0.07) }.Sum(Verhältnis.Eins, 2, 1);
            // Once a drinking-water draw-off point is present, the hydrants drop out of the design
            // flow and only the 0.07 l/s point is left.
            Assert.Equal(0.07, gemischt.AuslegungsVolumenstrom.InLtrProSek, 6);
        }

        [Fact]
        public void The_din_formula_passes_small_sums_through_and_never_exceeds_the_sum()
        {
            // A small sum of 0.15 l/s passes unchanged, and the formula would give less for it.
            Assert.Equal(0.15, Wohngebäude.BerechneSpitzenVolumenstrom(Volumenstrom.FromLtrProSek(0.15)).InLtrProSek, 6);
            // A negative sum yields zero, not a negative flow.
            Assert.Equal(Volumenstrom.Zero, Wohngebäude.BerechneSpitzenVolumenstrom(Volumenstrom.FromLtrProSek(-1)));
            Assert.Equal(Wohnen(2.0), Wohngebäude.BerechneSpitzenVolumenstrom(Volumenstrom.FromLtrProSek(2.0)).InLtrProSek, 6);

            // A custom DIN usage type whose result for 0.5 l/s is checked against the cap at the
            // sum itself.
            var steil = new NutzungsartNachDinOptionen("X", false, "X", "", 5, 1, 0);
            Assert.Equal(0.5, steil.BerechneSpitzenVolumenstrom(Volumenstrom.FromLtrProSek(0.5)).InLtrProSek, 6);
        }
    }
}
