/*
 * Builds OxyPlot chart models with two curve factories and checks the resulting series, axes and
 * annotations. The Kv test samples the single line series at every 500th point against the square
 * law, then checks where the curve ends and the title of the pressure axis. The ring main tests
 * pass a mesh curve, a ring curve and one labelled operating point. They look the series up by
 * their German titles and check the linear interpolation between pairs, the 80 hPa cut-off of the
 * mesh curve and how far the flow axis reaches.
 */
using System.Globalization;
using System.Linq;
using OxyPlot.Axes;
using OxyPlot.Series;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.CharacteristicCurves.Factories;
using Talrovel.Material.CharacteristicCurves.Model;
using Xunit;

namespace Curves.Tests
{
    public class CharacteristicCurveTests
    {
        /// <summary>
        /// Passed to every factory call as its culture argument.
        /// </summary>
        private static readonly CultureInfo German = new CultureInfo("de-DE");

        [Fact]
        public void KvValueCurveIsPlottedAsPressureLossOverFlow()
        {
            // Kv 2 m³/h: 2 m³/h give 1 bar = 1000 hPa, the loss grows with the square of the flow.
            var model = SimpleKvValueCharacteristicCurve.Create(KvWert.FromM3ProH(2), CharacteristicCurveOptions.Default, German);

            var series = Assert.IsType<LineSeries>(Assert.Single(model.Series));
            // More than 1000 points means the stride of 500 below checks at least the points at
            // index 0, 500 and 1000.
            Assert.True(series.Points.Count > 1000);
            foreach (var point in series.Points.Where((p, i) => i % 500 == 0))
            {
                // The expected loss is 1000 hPa times the squared ratio of flow to Kv, e.g. 1 m³/h
                // gives 1000 × 0.5² = 250 hPa; compared to three decimals.
                Assert.Equal(1000 * (point.X / 2) * (point.X / 2), point.Y, 3);
            }

            // The curve runs up to 10 % beyond the flow at 1500 hPa.
            Assert.InRange(series.Points.Last().Y, 1500, 1500 * 1.1 * 1.1);
            // Single fails unless exactly one axis sits on the left; that axis carries the
            // pressure.
            var yAxis = model.Axes.Single(a => a.Position == AxisPosition.Left);
            Assert.Equal("Druck (hPa)", yAxis.Title);
        }

        [Fact]
        public void RingMainMeshCurveInterpolatesItsPointsAndMarksTheOperatingPoint()
        {
            // Mesh curve: 40 hPa per l/s up to 1 l/s, then 80 hPa per l/s up to 2 l/s.
            var masche = new[]
            {
                new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProSek(0), DruckVerlust.FromHPa(0)),
                new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProSek(1), DruckVerlust.FromHPa(40)),
                new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProSek(2), DruckVerlust.FromHPa(120)),
            };
            var ring = new[]
            {
                new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProSek(0), DruckVerlust.FromHPa(0)),
                new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProSek(2), DruckVerlust.FromHPa(60)),
            };
            // The operating point lies inside the mesh range, at 0.5 l/s and 20 hPa, and is
            // labelled BP.
            var betrieb = new OperatingPoint(new BetriebsPunkt(Volumenstrom.FromLtrProSek(0.5), DruckVerlust.FromHPa(20)), "BP");

            var model = StrömungsteilerMitRingleitungCharacteristicCurve.Create(masche, ring, new[] { betrieb }, CharacteristicCurveOptions.Default,
                null, null, null, cultureInfo: German);

            var maschenKennlinie = model.Series.OfType<LineSeries>().Single(s => s.Title == "Maschenkennlinie");
            // Linear between the given pairs: 1.5 l/s lies halfway between 40 and 120 hPa.
            var mitte = maschenKennlinie.Points.OrderBy(p => System.Math.Abs(p.X - 1.5)).First();
            // Precision 0 compares after rounding to whole hPa, since the nearest sampled point
            // may lie slightly off 1.5 l/s.
            Assert.Equal(80, mitte.Y, 0);
            // The mesh curve stops where it reaches the 80 hPa ceiling.
            Assert.InRange(maschenKennlinie.Points.Last().X, 1.45, 1.5);
            var ringKennlinie = model.Series.OfType<LineSeries>().Single(s => s.Title == "Ringkennlinie");
            // The ring curve yields exactly its two given pairs, 0 and 60 hPa, with no points
            // sampled in between.
            Assert.Equal(new[] { 0.0, 60.0 }, ringKennlinie.Points.Select(p => p.Y));
            // X and Y are compared exactly: the annotation sits at the operating point in the l/s
            // and hPa it was given in.
            Assert.Contains(model.Annotations.OfType<OxyPlot.Annotations.PointAnnotation>(), a => a.Text == "BP" && a.X == 0.5 && a.Y == 20);
        }

        [Fact]
        public void RingMainMeshCurveWidensTheFlowAxisToAnOperatingPointBeyondTheCurve()
        {
            // Only two pairs, so the slope is 60 hPa per l/s and 80 hPa is reached at 80 / 60 ≈
            // 1.33 l/s.
            var masche = new[]
            {
                new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProSek(0), DruckVerlust.FromHPa(0)),
                new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProSek(2), DruckVerlust.FromHPa(120)),
            };
            var ring = new[]
            {
                new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProSek(0), DruckVerlust.FromHPa(0)),
                new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProSek(2), DruckVerlust.FromHPa(60)),
            };
            // The mesh curve reaches the 80 hPa ceiling at 1.33 l/s; the operating point lies beyond.
            var betrieb = new OperatingPoint(new BetriebsPunkt(Volumenstrom.FromLtrProSek(1.8), DruckVerlust.FromHPa(30)), "BP");

            var model = StrömungsteilerMitRingleitungCharacteristicCurve.Create(masche, ring, new[] { betrieb }, CharacteristicCurveOptions.Default,
                null, null, null, cultureInfo: German);

            var xAxis = model.Axes.Single(a => a.Position == AxisPosition.Bottom);
            // The axis reaches at least the 1.8 l/s of the operating point and at most the 2 l/s
            // of the last pair.
            Assert.InRange(xAxis.Maximum, 1.8, 2.0);
        }
    }
}
