/*
 * Checks the DIN 1988-300 flow model for residential use on connecting sections and on their sums,
 * and provides helpers that the other test classes import statically. Zapfstelle builds a draw-off
 * point, and Anschlussleitung wraps it with its flow into a connecting-section result under the
 * residential usage type. Sum combines such results upstream, so a run, and the house connection
 * after it, carry the sum of what lies behind them.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Nutzungsarten;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Xunit;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// A small system: the house connection feeds one pipe run with two cold-water draw-off points.
    /// Each draw-off point gives the flow of its own connecting section; the run and the house
    /// connection carry the sum of what lies behind them.
    /// </summary>
    public class SpitzendurchflussTests
    {
        // The residential usage type as the drinking-water defaults set it up.
        internal static readonly NutzungsartNachDinOptionen Wohngebäude =
            new NutzungsartNachDinOptionen(StandardNutzungsart.Wohngebäude.ToString(), true, "", "", 0.7, 0.48, 0.13);

        /// <summary>
        /// This is the only usage type the helpers pass, so a draw-off point with any other
        /// usage-type id has nothing to match.
        /// </summary>
        internal static readonly INutzungsart[] Nutzungsarten = { Wohngebäude };

        /// <summary>
        /// Every property is set even when its argument is null, so a call without arguments gives
        /// a washbasin with no usage type, usage unit or flow calculation type of its own.
        /// </summary>
        internal static EinzelVerbraucherPwc Zapfstelle(string nutzungsartId = null, string nutzungseinheitId = null,
            VerbraucherVariante variante = VerbraucherVariante.Waschtisch, DurchflussBerechnungsTyp? typ = null)
        {
            var zapfstelle = new EinzelVerbraucherPwc();
            zapfstelle.Merkmale.NutzungsartId = nutzungsartId;
            zapfstelle.Merkmale.NutzungseinheitId = nutzungseinheitId;
            zapfstelle.Merkmale.VerbraucherVariante = variante;
            zapfstelle.Merkmale.DurchflussBerechnungsTyp = typ;
            return zapfstelle;
        }

        /// <summary>
        /// The residential id is passed as the default usage type, together with a factor of one
        /// unless another is given and the same trailing 2 and 1 that every Sum call here uses.
        /// </summary>
        internal static TeilstreckenVolumenstromNachDin1988 Anschlussleitung(IEinzelVerbraucher verbraucher, double lProS,
            INutzungseinheit[] nutzungseinheiten = null, Verhältnis? faktor = null)
        {
            return new TeilstreckenVolumenstromNachDin1988(verbraucher, Volumenstrom.FromLtrProSek(lProS), Nutzungsarten,
                Wohngebäude.NutzungsartId, nutzungseinheiten ?? new INutzungseinheit[0], faktor ?? Verhältnis.Eins, 2, 1);
        }

        [Fact]
        public void The_house_connection_carries_the_peak_flow_of_both_draw_off_points()
        {
            var waschtisch = Anschlussleitung(Zapfstelle(), 0.07);
            var küchenspüle = Anschlussleitung(Zapfstelle(variante: VerbraucherVariante.Küchenspüle), 0.07);

            // 0.07 + 0.07 = 0.14 l/s. Summing the run once more for the house connection keeps
            // 0.14 l/s, as nothing else lies behind it.
            var strang = new[] { waschtisch, küchenspüle }.Sum(Verhältnis.Eins, 2, 1);
            var hausanschluss = new[] { strang }.Sum(Verhältnis.Eins, 2, 1);

            // Each connecting section carries its own draw-off flow: below 0.2 l/s the formula is not applied.
            Assert.Equal(0.07, waschtisch.AuslegungsVolumenstrom.InLtrProSek, 6);
            Assert.Equal(0.14, hausanschluss.SummenVolumenstromAllerVerbraucher.InLtrProSek, 6);
            // The design flow stays at the 0.14 l/s sum because that sum is still under 0.2 l/s.
            Assert.Equal(0.14, hausanschluss.AuslegungsVolumenstrom.InLtrProSek, 6);

            // With more demand the run gets the DIN peak flow: 0.7 * 0.3^0.48 - 0.13 l/s.
            var dusche = Anschlussleitung(Zapfstelle(variante: VerbraucherVariante.Dusche), 0.15);
            var wanne = Anschlussleitung(Zapfstelle(variante: VerbraucherVariante.Badewanne), 0.15);
            var run = new[] { dusche, wanne }.Sum(Verhältnis.Eins, 2, 1);
            // 0.3^0.48 = e^(0.48·ln 0.3) ≈ e^(−0.578) ≈ 0.561, so the peak is 0.7·0.561 − 0.13 ≈
            // 0.263 l/s, below the 0.3 l/s sum.
            var erwartet = 0.7 * Math.Pow(0.3, 0.48) - 0.13;
            Assert.Equal(0.3, run.SummenVolumenstromAllerVerbraucher.InLtrProSek, 6);
            Assert.Equal(erwartet, run.SpitzenVolumenstrom.InLtrProSek, 6);
            // Summing the run alone upstream gives the same design flow, since its sum of all
            // consumers is still 0.3 l/s.
            Assert.Equal(erwartet, new[] { run }.Sum(Verhältnis.Eins, 2, 1).AuslegungsVolumenstrom.InLtrProSek, 6);
            // The comma is replaced so that the check holds whichever decimal separator the
            // current culture formats with.
            Assert.Equal("y = 0.70 * x ^ 0.48 - 0.13", Wohngebäude.GetFormelString().Replace(',', '.'));
        }

        [Fact]
        public void A_draw_off_point_with_an_unknown_usage_type_is_reported_against_the_component()
        {
            // "Sporthalle" is not among Nutzungsarten, so creating the connecting section below
            // throws.
            var zapfstelle = Zapfstelle(nutzungsartId: "Sporthalle");

            var fehler = Assert.Throws<InvalidBauteilExceptionWithoutDeleteQuickFix>(() => Anschlussleitung(zapfstelle, 0.07));

            // The exception names exactly this draw-off point and offers no delete option.
            Assert.Same(zapfstelle, Assert.Single(fehler.RohrnetzBauteile));
            Assert.False(fehler.CanDeleteBauteil);
            Assert.Contains("Sporthalle", fehler.Message);
        }
    }
}
