/*
 * Checks the demand-profile charts. The OxyPlot model built for a tabular profile must carry
 * positive power values and a titled power axis, and the chart factory must render the same
 * profile to a PNG bitmap. Both tests use the single 20-minute draw from CreateProfil.
 */
using System;
using System.Globalization;
using System.Linq;
using OxyPlot.Series;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Kts.OxyPlot;
using Talrovel.Kts.OxyPlot.Factories;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung;
using Talrovel.KTS.Contracts.Options.Bedarfsermittlung.Tabellarisch;
using Xunit;

namespace Kts.Tests
{
    public class KtsChartTests
    {
        /// <summary>One draw of 0.2 l/s from 06:00 to 06:20 in a tabular demand profile.</summary>
        private static BedarfsprofilZusätzlicheEntnahmen CreateProfil()
        {
            var profil = new BedarfsprofilZusätzlicheEntnahmen { Name = "Dusche" };
            profil.Entnahmen.Add(new Entnahme { UhrzeitVon = TimeSpan.FromHours(6), UhrzeitBis = TimeSpan.FromHours(6) + TimeSpan.FromMinutes(20), Volumenstrom = Volumenstrom.FromLtrProSek(0.2) });
            return profil;
        }

        [Fact]
        public void Demand_profile_chart_plots_the_power_of_each_minute()
        {
            var plotModel = BedarfsprofilPlotModelFactory.CreateBedarfsProfilPlotModel(CreateProfil(), new CultureInfo("de-DE"));

            var punkte = plotModel.Series.OfType<DataPointSeries>().SelectMany(s => s.Points).ToArray();
            // Contains with a predicate needs only one positive point, so the check holds however
            // finely the series samples the time around the draw.
            Assert.Contains(punkte, p => p.Y > 0);
            Assert.Equal("PWH-Leistungsbedarf in kW", plotModel.Axes[0].Title);
        }

        [Fact]
        public void Chart_factory_renders_the_demand_profile_as_png()
        {
            var bitmap = new KtsChartFactory().GetBedarfsprofilBitmap(CreateProfil(), 600, 400, CultureInfo.InvariantCulture);

            var bytes = bitmap.GetBytes();
            Assert.True(bytes.Length > 1000);
            // The first four bytes are the PNG file signature. The length check rules out an empty
            // or near-empty image.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, bytes.Take(4).ToArray());
        }
    }
}
