using System.Windows;
using Talrovel.Studio.PlotWizard.Calculators;
using Xunit;

namespace StudioCad.Tests
{
    /// <summary>
    /// The plot wizard (part 244) splitting a plot that is larger than the paper onto several sheets.
    /// </summary>
    public class PlotSplittingTests
    {
        [Fact]
        public void APlotLargerThanThePaperIsSplitOntoWholeSheets()
        {
            var calculator = new SplittingCalculator
            {
                RectAvailable = new Rect(0, 0, 420, 297),
                RectNeeded = new Rect(0, 0, 1000, 594)
            };

            calculator.CalculateSplittings();

            // 1000 mm need three A3 widths (1260 mm); 594 mm are exactly two heights.
            Assert.Equal(3, calculator.CountWidth);
            Assert.Equal(1260, calculator.MaxWidth, 6);
            Assert.Equal(2, calculator.CountHeight);
            Assert.Equal(594, calculator.MaxHeight, 6);
        }

        [Fact]
        public void APlotThatFitsTakesOneSheetOfPaperSize()
        {
            var calculator = new SplittingCalculator
            {
                RectAvailable = new Rect(0, 0, 420, 297),
                RectNeeded = new Rect(0, 0, 200, 100)
            };

            calculator.CalculateSplittings();

            Assert.Equal(1, calculator.CountWidth);
            Assert.Equal(1, calculator.CountHeight);
            Assert.Equal(420, calculator.MaxWidth, 6);
            Assert.Equal(297, calculator.MaxHeight, 6);
        }
    }
}
