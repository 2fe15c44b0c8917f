/*
 * Loads a VDI 3805 catalogue from the test output's data folder, looks products up by manufacturer
 * and article number, and asks CharacteristicCurveFactory for their chart models. A thermostatic
 * valve gets its Kv curve per control difference. Fresh water stations get primary and secondary
 * loss curves in their own flow units. A flow regulator gets flow over setting, with the chosen
 * setting and the actual flow marked. Sub curve types travel as culture-formatted strings and are
 * parsed back before the curve is created.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using OxyPlot.Annotations;
using OxyPlot.Axes;
using OxyPlot.Series;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Material.CharacteristicCurves.Factories;
using Talrovel.Material.CharacteristicCurves.Model;
using Talrovel.Material.CharacteristicCurves.Model.CurveTypes;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.Vdi3805Provider;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Xunit;

namespace Curves.Tests
{
    /// <summary>Curves of products read from VDI 3805 catalogues, chosen by CharacteristicCurveFactory.</summary>
    public class VdiCurveTests
    {
        private static readonly CultureInfo German = new CultureInfo("de-DE");

        /// <summary>
        /// Lazy loads the catalogue directory once, at the first test that needs a product, and
        /// shares it across the tests.
        /// </summary>
        private static readonly Lazy<IVdiDatenProvider> Provider = new Lazy<IVdiDatenProvider>(() =>
            VdiDatenProvider.LoadUnencrypted(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "armaturen")));

        /// <summary>
        /// Assert.Single makes the test fail unless exactly one product matches the manufacturer
        /// and article pair.
        /// </summary>
        private static IProdukt Produkt(string hersteller, string artikel) =>
            Assert.Single(Provider.Value.TryGetProdukte(new DatanormLink(hersteller, artikel)));

        [Fact]
        public void Thermostatic_valve_of_a_catalogue_gets_its_kv_curve_per_setting()
        {
            var ventil = Produkt("hz", "4711020");

            Assert.True(CharacteristicCurveFactory.HasCharacteristicCurve(ventil));
            // The valve offers exactly two main curve types as strings.
            Assert.Equal(2, CharacteristicCurveFactory.GetMainCurveTypesAsString(ventil, German).Count());
            // 2 K is offered before 1 K.
            var subCurveType = CharacteristicCurveFactory.GetSubCurveTypeFromString(ventil, null,
                CharacteristicCurveFactory.GetSubCurveTypesAsString(ventil, EinstellbaresVentilCurveType.KvWertCurve, German).First(), German);
            // The first sub curve string, parsed back with the same culture, is the 2 K control
            // difference.
            Assert.Equal(Regeldifferenz.RegelDifferenz2K, subCurveType);

            // The second argument of TryCreate stays null in every call here.
            var model = CharacteristicCurveFactory.TryCreate(new CurveParameters(ventil, EinstellbaresVentilCurveType.KvWertCurve, subCurveType), null, German);

            Assert.NotNull(model);
            // The left axis carries the Kv value.
            var kvAchse = model.Axes.Single(a => a.Position == AxisPosition.Left);
            // Kv 0.45 m³/h at the highest setting, with 10 % headroom.
            Assert.Equal(0.45 * 1.1, kvAchse.Maximum, 6);
        }

        [Fact]
        public void Fresh_water_station_primary_curve_runs_in_cubic_metres_to_10_percent_beyond_1000_hPa()
        {
            var station = Produkt("tw", "4711200");

            var model = CharacteristicCurveFactory.TryCreate(new CurveParameters(station, FrischwasserStationCurveType.PrimärCurve, null), null, German);

            // The first line series is the loss curve. Its flow end lies between 1.2 × 1.1 × 3.6 =
            // 4.752 and 1.6 × 1.1 × 3.6 = 6.336 m³/h.
            var kennlinie = model.Series.OfType<LineSeries>().First();
            // Two stations in cascade reach 1000 hPa between 1.2 l/s (900 hPa) and 1.6 l/s (1600 hPa); the axis
            // runs 10 % beyond, in m³/h.
            Assert.InRange(kennlinie.Points.Max(p => p.X), 1.2 * 1.1 * 3.6, 1.6 * 1.1 * 3.6);
            // The highest loss lies between 1000 hPa and the 1600 hPa of the next catalogue pair.
            Assert.InRange(kennlinie.Points.Max(p => p.Y), 1000, 1600);
        }

        [Fact]
        public void Fresh_water_station_secondary_curve_without_operating_point_stops_at_500_hPa_in_litres_per_minute()
        {
            var station = Produkt("tw", "4711200");

            var model = CharacteristicCurveFactory.TryCreate(new CurveParameters(station, FrischwasserStationCurveType.SekundärCurve, null), null, German);

            // Here the flow end lies between 1.0 × 1.1 × 60 = 66 and 2.0 × 1.1 × 60 = 132 l/min.
            var kennlinie = model.Series.OfType<LineSeries>().First();
            // Two stations in cascade reach 500 hPa between 1 l/s (250 hPa) and 2 l/s (1000 hPa); the axis runs
            // 10 % beyond, in l/min.
            Assert.InRange(kennlinie.Points.Max(p => p.X), 1.0 * 1.1 * 60, 2.0 * 1.1 * 60);
            // A valve curve type on a station makes TryCreate throw ArgumentException instead of
            // returning null.
            Assert.Throws<ArgumentException>(() => CharacteristicCurveFactory.TryCreate(new CurveParameters(station, EinstellbaresVentilCurveType.KvWertCurve, null), null, German));
        }

        [Fact]
        public void Flow_regulator_curve_shows_the_flow_over_the_setting_and_marks_the_chosen_setting()
        {
            var regler = Produkt("hz", "4711027");
            // Setting 3; both flags stay false.
            var einstellung = new VentilEinstellung(3, false, false);

            // The valve operating point is 0.3 m³/h, i.e. 300 l/h, at setting 3. The actual
            // operating point is 250 l/h at 100 hPa.
            var model = CharacteristicCurveFactory.TryCreate(new CurveParameters(regler,
                ventilOperationPoint: new VentilBetriebsPunkt(Volumenstrom.FromM3ProH(0.3), einstellung),
                actualOperationPoint: new BetriebsPunkt(Volumenstrom.FromLtrProH(250), DruckVerlust.FromHPa(100))), null, German);

            var kennlinie = model.Series.OfType<LineSeries>().First();
            // Y values rounded to six decimals and kept only at whole hundreds must be exactly
            // 100, 200, 300 and 400, in that order.
            Assert.Equal(new[] { 100.0, 200, 300, 400 }, kennlinie.Points.Select(p => Math.Round(p.Y, 6)).Distinct().Where(y => y % 100 == 0));
            // The chosen setting is the only point annotation with text.
            var gewählt = model.Annotations.OfType<PointAnnotation>().Single(a => !string.IsNullOrEmpty(a.Text));
            Assert.Equal(3, gewählt.X, 6);
            // It sits at setting 3 and 300 l/h, the 0.3 m³/h of the valve operating point.
            Assert.Equal(300, gewählt.Y, 6);
            // The single line annotation marks the 250 l/h of the actual operating point.
            Assert.Equal(250, model.Annotations.OfType<LineAnnotation>().Single().Y, 6);
        }
    }
}
