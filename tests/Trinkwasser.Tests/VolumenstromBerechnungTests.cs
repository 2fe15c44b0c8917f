/*
 * Runs the DIN 1988 peak-flow rule directly on small hand-built networks of PWC sections.
 * Teilstrecke links two nodes to a new section and can place a draw-off point with a given flow on
 * it. Berechne runs the rule for residential use. Auslegung reads the design flow the rule stores
 * on each section's design case. Zapfstelle and Nutzungsarten come from SpitzendurchflussTests
 * through the static using.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Model;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Services;
using Xunit;
using static Trinkwasser.Tests.SpitzendurchflussTests;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// The rule the drinking-water kernel registers for the peak flows, run on a small section network:
    /// house connection -> riser (washbasin branch) -> shower and bath.
    /// </summary>
    public class VolumenstromBerechnungTests
    {
        /// <summary>
        /// Residential peak formula on the summed flow, for example Wohnen(0.3) ≈ 0.7 · 0.5611 −
        /// 0.13 ≈ 0.2628 l/s.
        /// </summary>
        private static double Wohnen(double summe) => 0.7 * Math.Pow(summe, 0.48) - 0.13;

        private static TrinkwasserTeilstrecke Teilstrecke(ITeilstreckenNode von, ITeilstreckenNode nach, IEinzelVerbraucher zapfstelle = null, double? lProS = null)
        {
            // Only PWC single consumers get a flow; without lProS their flow is set to null.
            if (zapfstelle is EinzelVerbraucherPwc)
                zapfstelle.Merkmale.ZapfStelle.Volumenstrom = lProS.HasValue ? Volumenstrom.FromLtrProSek(lProS.Value) : (Volumenstrom?)null;
            // The draw-off point is the section's only component; without one the section has
            // none.
            var teilstrecke = new TrinkwasserTeilstrecke(zapfstelle == null ? new Einbauteil[0] : new[] { (Einbauteil)zapfstelle }, Medium.PWC, null, null, null, null, null)
            {
                StartNode = von,
                EndNode = nach
            };
            // Both nodes register the section.
            von.Add(teilstrecke);
            nach.Add(teilstrecke);
            return teilstrecke;
        }

        /// <summary>
        /// Runs the rule for all given sections at once with residential usage and a ratio of one.
        /// </summary>
        private static void Berechne(params TrinkwasserTeilstrecke[] teilstrecken) =>
            new VolumenstromBerechnungNachDin1988Regel(null, null).BerechneVolumenstrom(teilstrecken, Nutzungsarten, new INutzungseinheit[0],
                Wohngebäude.NutzungsartId, Verhältnis.Eins, true, false, 2, 1);

        private static double Auslegung(Teilstrecke teilstrecke) =>
            teilstrecke.AuslegungsFall.GetErgebnis<TeilstreckenVolumenstromNachDin1988>().AuslegungsVolumenstrom.InLtrProSek;

        [Fact]
        public void Every_section_carries_the_peak_flow_of_the_draw_off_points_behind_it()
        {
            // Six nodes named by their index.
            TeilstreckenNode[] k = Enumerable.Range(0, 6).Select(i => new TeilstreckenNode(i.ToString())).ToArray();
            var hausanschluss = Teilstrecke(k[0], k[1]);
            var waschtisch = Teilstrecke(k[1], k[2], Zapfstelle(), 0.07);
            var strang = Teilstrecke(k[1], k[3]);
            var dusche = Teilstrecke(k[3], k[4], Zapfstelle(variante: VerbraucherVariante.Dusche), 0.15);
            var wanne = Teilstrecke(k[3], k[5], Zapfstelle(variante: VerbraucherVariante.Badewanne), 0.15);

            // The sections come in any order, as the draw-off paths hand them on.
            Berechne(hausanschluss, wanne, strang, waschtisch, dusche);

            // A single shower keeps its own 0.15 l/s.
            Assert.Equal(0.15, Auslegung(dusche), 6);
            // Shower and bath add up to 0.3 l/s, which gives a peak of ≈ 0.2628 l/s on the riser.
            Assert.Equal(Wohnen(0.3), Auslegung(strang), 6);
            // 0.07 + 0.15 + 0.15 = 0.37 l/s, so the house connection carries ≈ 0.7 · 0.6205 − 0.13
            // ≈ 0.3044 l/s.
            Assert.Equal(Wohnen(0.37), Auslegung(hausanschluss), 6);
            Assert.Equal(0.37, hausanschluss.AuslegungsFall.GetErgebnis<TeilstreckenVolumenstromNachDin1988>().SummenVolumenstromAllerVerbraucher.InLtrProSek, 6);

            // A section computed alone takes the result its outgoing sections already carry.
            dusche.AuslegungsFall.AddErgebnis(new TeilstreckenVolumenstromNachDin1988(Volumenstrom.FromLtrProSek(0.5), Verhältnis.Eins, 2, 1));
            Berechne(strang);
            Assert.Equal(0.5, Auslegung(strang), 6);
        }

        [Fact]
        public void A_pressure_reducer_carries_its_stage_and_a_continuous_booster_adds_its_design_flow()
        {
            TeilstreckenNode[] k = Enumerable.Range(0, 5).Select(i => new TeilstreckenNode(i.ToString())).ToArray();
            // The reducer's consumer sits on the section feeding stage 2, which has one 0.5 l/s
            // shower.
            var minderer = new DruckMinderer();
            var hausanschluss = Teilstrecke(k[0], k[1]);
            var küche = Teilstrecke(k[1], k[2], Zapfstelle(), 0.07);
            var vorDruckminderer = Teilstrecke(k[1], k[3], minderer.Verbraucher);
            var stufe2 = Teilstrecke(k[3], k[4], Zapfstelle(variante: VerbraucherVariante.Dusche), 0.5);

            Berechne(hausanschluss, küche, vorDruckminderer, stufe2);
            // The reducer section carries stage 2's design flow of 0.5 l/s.
            Assert.Equal(0.5, Auslegung(vorDruckminderer), 6);
            // Summed flow upstream: 0.07 + 0.5 = 0.57 l/s.
            Assert.Equal(0.57, hausanschluss.AuslegungsFall.GetErgebnis<TeilstreckenVolumenstromNachDin1988>().SummenVolumenstromAllerVerbraucher.InLtrProSek, 6);

            // Run as a continuous consumer, the stage's design flow adds in full to the peak upstream.
            minderer.Verbraucher.Merkmale.DurchflussBerechnungsTyp = DurchflussBerechnungsTyp.Dauerverbraucher;
            Berechne(hausanschluss, küche, vorDruckminderer, stufe2);
            var oben = hausanschluss.AuslegungsFall.GetErgebnis<TeilstreckenVolumenstromNachDin1988>();
            Assert.Equal(0.5, oben.VolumenstromAllerDruckErhöhungsAnlagen.InLtrProSek, 6);
            // With a continuous consumer the upstream design flow is 0.07 + 0.5 = 0.57 l/s.
            Assert.Equal(0.07 + 0.5, oben.AuslegungsVolumenstrom.InLtrProSek, 6);
        }

        [Fact]
        public void A_draw_off_point_without_flow_or_product_is_reported_against_the_component()
        {
            // No flow is given, so Teilstrecke leaves the point without a flow.
            var zapfstelle = Zapfstelle();
            var teilstrecke = Teilstrecke(new TeilstreckenNode(), new TeilstreckenNode(), zapfstelle);

            var fehler = Assert.Throws<InvalidBauteilExceptionWithoutDeleteQuickFix>(() => Berechne(teilstrecke));

            // The message names the missing product.
            Assert.Contains("kein Produkt", fehler.Message);
        }
    }
}
