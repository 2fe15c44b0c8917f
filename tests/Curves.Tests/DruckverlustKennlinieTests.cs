/*
 * Builds the pressure-loss chart view model for a loss that does not depend on nominal size, from
 * a given loss function. It checks the sampled pairs, the axis maxima, the header and tooltip
 * texts, and that sampling ends at the first flow whose loss throws.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Produktdaten.Ui.ViewModels;
using Xunit;

namespace Curves.Tests
{
    public class DruckverlustKennlinieTests
    {
        /// <summary>
        /// The inputs are fixed: a maximum flow of 1 l/s, size 20 (seen as " DN 20" in the header),
        /// flows read in l/s, and German axis labels and units. Only the loss function varies.
        /// </summary>
        private static DruckverlustKennlinieFürNennweitenUnabhängigenDruckverlustViewModel Create(Func<Volumenstrom, DruckVerlust> berechneDruckVerlust) =>
            new DruckverlustKennlinieFürNennweitenUnabhängigenDruckverlustViewModel(
                berechneDruckVerlust, null, Volumenstrom.FromLtrProSek(1), 20, null, null,
                v => v.InLtrProSek, "Volumenstrom in l/s", "Druckverlust in hPa", "l/s", "hPa");

        [Fact]
        public void ApparatusCurveSamplesThePressureLossUpToTheMaximumFlow()
        {
            // 1000 hPa at 1 l/s, growing with the square of the flow.
            var viewModel = Create(v => DruckVerlust.FromHPa(1000 * v.InLtrProSek * v.InLtrProSek));

            var punkte = viewModel.Kennlinie.WertePaare;
            // Steps of 0.01 l/s from 0 give 100 points. Point 50 lies at 0.5 l/s with 1000 × 0.5²
            // = 250 hPa, and the last lies at 0.99 l/s, so the 1 l/s maximum itself is not
            // sampled.
            Assert.Equal(100, punkte.Count);
            Assert.Equal(0, punkte.First().X, 9);
            Assert.Equal(0.5, punkte[50].X, 9);
            Assert.Equal(250, punkte[50].Y, 6);
            Assert.Equal(0.99, punkte.Last().X, 9);
            // The axes end at the last flow and 5 % above the highest loss.
            Assert.Equal(0.99, viewModel.XAxisProperties.Maximum, 9);
            // 1000 × 0.99² × 1.05 ≈ 1029.1 hPa.
            Assert.Equal(1000 * 0.99 * 0.99 * 1.05, viewModel.YAxisProperties.Maximum, 6);
            Assert.True(viewModel.IsKennlinieVerfügbar);
            Assert.Equal(" DN 20", viewModel.AdditionalChartHeaderInfo);
            Assert.Equal("Apparatedruckverlust", viewModel.DataPointToolTipLabelYAxis);
        }

        [Fact]
        public void SamplingStopsAtTheFirstFlowThatCannotBeCalculated()
        {
            // Flows 0 to 0.30 l/s give 31 points; 0.31 l/s throws, and the view model ends the
            // curve there without passing the exception on.
            var viewModel = Create(v => v.InLtrProSek > 0.305 ? throw new InvalidOperationException() : DruckVerlust.FromHPa(10));

            Assert.Equal(31, viewModel.Kennlinie.WertePaare.Count);
            Assert.Equal(0.3, viewModel.Kennlinie.WertePaare.Last().X, 9);
        }
    }
}
