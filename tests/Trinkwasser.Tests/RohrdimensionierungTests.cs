/*
 * Sizes a three-section draw-off path and checks the result. The path runs from a start component
 * up a 6 m riser to a shower, and its DIN 1988 flows are computed first. The nominal-size search
 * then chooses among five candidate pipes, and the tests check the chosen sizes, the friction
 * losses and the pressure check. Strang creates the sections and writes their flows. Dimensioniere
 * wraps them in one draw-off path, sets its available friction pressure and calls the sizing
 * service that Dimensionierung wires together. Strang has to run before Dimensioniere, and each
 * test builds fresh sections, so only the static pipe table is shared.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Bedarfsermittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus.Constraints;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Logger;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser;
using Talrovel.Core.Hydraulic.Trinkwasser.Volumenstromberechnung.Din1988.Services;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Xunit;
using static Trinkwasser.Tests.SpitzendurchflussTests;

namespace Trinkwasser.Tests
{
    /// <summary>
    /// Pipe sizing of one draw-off path (house connection, 4 bar -> 6 m riser -> shower 6 m higher
    /// with 1 bar flow pressure) by the design's backtracking search, after the peak flows.
    /// </summary>
    public class RohrdimensionierungTests
    {
        // The size-dependent fittings need product data; here the section only takes the pipe.
        private class NurRohr : INennweitenAbhängigeBauteileAuslegungsRegel
        {
            /// <summary>
            /// This rule only assigns the offered pipe and ignores the options, the predecessor
            /// section and the predecessor pipe, so sizing selects or adds no size-dependent
            /// fittings.
            /// </summary>
            public void SetzeRohrUndErmittleNennweitenAbhängigeBauteile(RohrOptions rohrOptions, Teilstrecke teilstrecke, IRohr rohr, Teilstrecke dimensionierungsVorgänger, IRohr rohrVonVorgängerTeilstrecke = null)
                => teilstrecke.Rohr = rohr;
        }

        /// <summary>
        /// Five candidate pipes given as (nominal size, inner diameter in mm), in ascending order.
        /// Each outer diameter is the inner diameter plus 3 mm, and all share one roughness; the
        /// tests expect DN 12 when pressure is ample and DN 32 when none is left.
        /// </summary>
        private static readonly IRohr[] Rohre = new[] { (12, 13.0), (15, 16.0), (20, 20.0), (25, 26.0), (32, 32.0) }
            .Select(r => (IRohr)new Rohr
            {
                Nennweite = r.Item1,
                Innendurchmesser = Durchmesser.FromMilliMeter(r.Item2),
                Aussendurchmesser = Durchmesser.FromMilliMeter(r.Item2 + 3),
                Rohrrauhigkeit = Länge.FromMilliMeter(0.0015),
            }).ToArray();

        /// <summary>
        /// Creates a riser section between two nodes with a fixed length and a 10 °C design
        /// temperature, and adds it to both nodes. An optional component becomes the section's only
        /// built-in part; otherwise the section has none.
        /// </summary>
        private static TrinkwasserTeilstrecke Teilstrecke(ITeilstreckenNode von, ITeilstreckenNode nach, double länge, Einbauteil einbauteil = null)
        {
            var teilstrecke = new TrinkwasserTeilstrecke(einbauteil == null ? new Einbauteil[0] : new[] { einbauteil }, Medium.PWC, null, null, null, null, null)
            {
                StartNode = von,
                EndNode = nach
            };
            teilstrecke.Merkmale.FestgelegteLänge = Länge.FromMeter(länge);
            teilstrecke.Merkmale.TeilstreckenTyp = TeilstreckenTyp.Trinkwasser.SteigOderFallLeitung;
            teilstrecke.AuslegungsTemperatur = Temperatur.FromGradC(10);
            von.Add(teilstrecke);
            nach.Add(teilstrecke);
            return teilstrecke;
        }

        /// <summary>
        /// Cold-water sizing options: every drinking-water section type gets a 2 m/s velocity
        /// limit, and one circulation option set (60 °C, 5 K, 0.5 m/s) is passed for both
        /// circulation parameters.
        /// </summary>
        private static TrinkwasserDimensionierungsOptionen Optionen()
        {
            var zirkulation = new ZirkulationsDimensionierungsOptionen(Temperatur.FromGradC(60), Verhältnis.Eins, false, false,
                TemperaturDifferenz.FromKelvin(5), StrömungsGeschwindigkeit.FromMeterProSec(0.5), RWert.FromHPaProM(1), DruckVerlust.FromHPa(10));
            var mediumOptionen = new MediumOptionen(Medium.PWC, TeilstreckenTyp.TrinkwasserTeilstreckenTypen
                .Select(typ => new TeilstreckenTypDimensionierungOptionen(Talrovel.Core.Hydraulic.Model.Extensions.TeilstreckenTypConverter.ToFullString(typ), StrömungsGeschwindigkeit.FromMeterProSec(2))).ToArray());
            return new TrinkwasserDimensionierungsOptionen(false, false, Verhältnis.Eins, false, true, true, false,
                new FließwegLängeMitRWertOptionen[0], false, false, true, new[] { mediumOptionen }, true, 1, 0,
                new NennweitenBerechnungsOptionen(false, false), zirkulation, zirkulation, false);
        }

        /// <summary>
        /// One logger factory, one progress manager and one flow-path rule are shared by the
        /// strategy and the backtracking methods. The strategy gets
        /// DruckVerlustErmittlungsConstraint, NennweitenVerjüngungsConstraint and
        /// MindestFließdruckConstraint in that order, and the given message collection goes to the
        /// rule, the strategy and the service.
        /// </summary>
        private static NennweitenBerechnungsService Dimensionierung(IMessageCollection meldungen)
        {
            var logger = new AuslegungsLoggerFactory(() => null);
            var fortschritt = new ProgressManager();
            var dimensionierbareFließwege = new DimensionierbareFließwegeErmittlungsRegel(logger, meldungen, fortschritt);
            var backtrackMethoden = new BacktrackMethoden(dimensionierbareFließwege);
            var strategie = new FließwegeDimensionierungsStrategie(
                new TrinkwasserDimensionierungsConstraint[] { new DruckVerlustErmittlungsConstraint(), new NennweitenVerjüngungsConstraint(), new MindestFließdruckConstraint(backtrackMethoden) },
                fortschritt, logger, null, new VorherigerIterationsSchrittDatenÜbernahmeRegel(logger), dimensionierbareFließwege, meldungen, backtrackMethoden);
            return new NennweitenBerechnungsService(strategie, new DimensionierungsFließwegeErzeuger(new NurRohr()), meldungen);
        }

        /// <summary>
        /// Builds the path 0-1-2-3 from three sections: 1 m holding the start component at height 0
        /// with the given supply pressure, the 6 m riser, and 1 m ending at a shower that draws
        /// 0.15 l/s with 1 bar flow pressure at 6 m height. With one shower the sum stays at 0.15
        /// l/s, under the 0.2 l/s at which SpitzendurchflussTests show the peak formula starts.
        /// </summary>
        private static TrinkwasserTeilstrecke[] Strang(double versorgungsdruckInBar)
        {
            TeilstreckenNode[] k = Enumerable.Range(0, 4).Select(i => new TeilstreckenNode(i.ToString())).ToArray();
            var start = new StartBauteil();
            start.Merkmale.GeodätischeHöhe = Länge.Zero;
            start.Merkmale.BerechneterMindestVersorgungsdruck = Druck.FromBar(versorgungsdruckInBar);
            var dusche = Zapfstelle(variante: VerbraucherVariante.Dusche);
            dusche.Merkmale.ZapfStelle.Volumenstrom = Volumenstrom.FromLtrProSek(0.15);
            dusche.Merkmale.ZapfStelle.MindestFließDruck = Druck.FromBar(1);
            dusche.Merkmale.ZapfStelle.GeodätischeHöhe = Länge.FromMeter(6);
            var teilstrecken = new[] { Teilstrecke(k[0], k[1], 1, start), Teilstrecke(k[1], k[2], 6), Teilstrecke(k[2], k[3], 1, dusche) };
            new VolumenstromBerechnungNachDin1988Regel(null, null).BerechneVolumenstrom(teilstrecken, Nutzungsarten, new INutzungseinheit[0],
                Wohngebäude.NutzungsartId, Verhältnis.Eins, true, false, 2, 1);
            return teilstrecken;
        }

        /// <summary>
        /// Sets the path's available pipe-friction pressure difference from the supply pressure,
        /// heights and flow pressure before sizing. Every section is then offered the same five
        /// candidate pipes.
        /// </summary>
        private static PwcPwhEntnahmeFließweg Dimensioniere(TrinkwasserTeilstrecke[] teilstrecken, IMessageCollection meldungen)
        {
            var fließweg = new PwcPwhEntnahmeFließweg(new Fließweg(teilstrecken), false);
            new VerfügbareDruckDifferenzErmittlungsRegel().BestimmeVerfügbareRohrreibungsDruckDifferenz(new[] { fließweg });
            Dimensionierung(meldungen).BerechneNennweiten(new[] { fließweg }, teilstrecken.ToDictionary(t => (Teilstrecke)t, t => Rohre),
                new IterativeDimensionierungsDaten(), new RohrOptions(null, null), Optionen());
            return fließweg;
        }

        /// <summary>
        /// Sums, in hPa, the pipe-friction loss that sizing left in each section's design case.
        /// </summary>
        private static double Rohrreibung(TrinkwasserTeilstrecke[] teilstrecken)
            => teilstrecken.Sum(t => t.AuslegungsFall.GetTrinkwasserDaten().DruckVerlustAusRohrreibung.InHPa);

        [Fact]
        public void The_riser_to_a_shower_gets_the_smallest_pipes_within_the_pressure_budget()
        {
            var teilstrecken = Strang(4);

            // 4000 hPa less 1000 hPa of flow pressure and about 588 hPa for 6 m of water leaves
            // the 2411.6 hPa checked below.
            var fließweg = Dimensioniere(teilstrecken, new MessageCollection());

            // 4 bar - 1 bar flow pressure - 6 m height leave about 2400 hPa: DN 12 (1.1 m/s) fits everywhere.
            Assert.Equal(2411.6, fließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa, 1);
            // DN 12 on all three sections loses only 118.4 hPa, far under the 2411.6 hPa
            // available, so the smallest candidate is kept everywhere.
            Assert.Equal(new[] { 12, 12, 12 }, teilstrecken.Select(t => t.Rohr.Nennweite));
            // 0.15 l/s through a 13 mm bore: the area is π·0.0065² ≈ 1.327e-4 m², and 0.00015 /
            // 1.327e-4 ≈ 1.13 m/s.
            Assert.Equal(1.13, teilstrecken[1].AuslegungsFall.GetTrinkwasserDaten().MittlereFließGeschwindigkeit.InMeterProSec, 2);
            // This is the friction over 8 m of DN 12 in total, about 14.8 hPa per metre.
            Assert.Equal(118.4, Rohrreibung(teilstrecken), 1);
        }

        [Fact]
        public void A_tight_budget_widens_the_upstream_sections_until_the_path_fits()
        {
            // 1.65 bar leave 61.6 hPa, less than the 118 hPa of DN 12 throughout.
            var teilstrecken = Strang(1.65);

            // 1650 hPa less 1000 hPa and about 588 hPa leaves only 61.6 hPa.
            var fließweg = Dimensioniere(teilstrecken, new MessageCollection());

            // The first 7 m go up to DN 15 while the last metre stays DN 12, which brings the
            // friction between 50 hPa and the 61.6 hPa available.
            Assert.Equal(new[] { 15, 15, 12 }, teilstrecken.Select(t => t.Rohr.Nennweite));
            Assert.InRange(Rohrreibung(teilstrecken), 50, fließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa);
        }

        [Fact]
        public void A_path_without_pressure_left_gets_the_largest_pipes()
        {
            // 1.5 bar do not even cover flow pressure and height: nothing is left for the pipes.
            var teilstrecken = Strang(1.5);

            var fließweg = Dimensioniere(teilstrecken, new MessageCollection());

            // 1500 hPa less 1000 hPa and about 588 hPa would be negative, yet the test expects the
            // available difference at exactly 0.
            Assert.Equal(0, fließweg.VerfügbareRohrreibungsDruckdifferenz.InHPa);
            // With no budget left, every section ends at the largest candidate, DN 32.
            Assert.Equal(new[] { 32, 32, 32 }, teilstrecken.Select(t => t.Rohr.Nennweite));
        }

        [Fact]
        public void The_pressure_check_reports_only_the_path_short_of_flow_pressure()
        {
            // Both paths are built and sized the same way; only the supply pressure differs.
            var ausreichend = Dimensioniere(Strang(4), new MessageCollection());
            var zuWenig = Dimensioniere(Strang(1.5), new MessageCollection());
            var regel = new DruckValidierungsRegel();

            // A null result means no message for the path supplied with 4 bar.
            Assert.Null(regel.PrüfeObFließdruckGroßGenug(ausreichend));
            // 1.5 bar less 6 m height and the pipes leave about 910 hPa at the shower, 90 hPa short of 1 bar.
            Assert.Equal(-90, zuWenig.GetÜberschüssigenDruck().InHPa, 0);
            // The shortfall is reported at warning level.
            var meldung = regel.PrüfeObFließdruckGroßGenug(zuWenig);
            Assert.Equal(MessageLevel.Warning, meldung.Level);
        }
    }
}
