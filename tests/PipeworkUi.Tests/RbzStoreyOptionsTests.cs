/*
 * Checks the storey page's view model against a StockwerksLeitungsführung model. The page reads
 * its heights and types from Model, keeps edits until Ok writes them back, and reports validation
 * text per property through its string indexer.
 */
using Talrovel.Core.Pipework.Drawing.Ui.ViewModels.Trinkwasser;
using Talrovel.Core.Rbz.Configuration;
using Xunit;

namespace PipeworkUi.Tests
{
    /// <summary>Part 201's storey page of the RBZ drinking-water configuration (its editor dialog is another version's and out).</summary>
    public class RbzStoreyOptionsTests
    {
        [Fact]
        public void OkWritesTheEditedHeightsAndTypesBackToTheConfiguration()
        {
            // AnbindeHöhePwc starts at 12.4. The page holds it as 12, and after Ok the model holds
            // 12 too, so the fraction does not survive a pass through the page.
            var model = new StockwerksLeitungsführung { AnbindeHöhePwc = 12.4, AnbindeHöhePwh = 20, RückführungsHöhePwc = 5, RückführungsHöhePwh = 120 };
            var page = new TrinkwasserStockwerksLeitungsführungsViewModel { Model = model };
            Assert.Equal(12, page.AnbindeHöhePwc);

            page.AnbindeHöhePwh = 115;
            page.SelectedAnbindetypPwh = AnbindeTyp.Ttmb;
            page.IsGebogenesRohr = true;
            page.Ok();

            Assert.Equal(12, model.AnbindeHöhePwc);
            Assert.Equal(115, model.AnbindeHöhePwh);
            Assert.Equal(AnbindeTyp.Ttmb, model.AnbindeTypPwh);
            Assert.True(model.IsGebogenesRohr);
            // Ok also sets DialogResult to true.
            Assert.True(page.DialogResult);
        }

        [Fact]
        public void AHotWaterConnectionHeightOutsideItsTwoBandsOrEqualToAReturnHeightIsRefused()
        {
            var page = new TrinkwasserStockwerksLeitungsführungsViewModel
            {
                Model = new StockwerksLeitungsführung { AnbindeHöhePwc = 0, AnbindeHöhePwh = 20, RückführungsHöhePwc = 5, RückführungsHöhePwh = 120 }
            };
            // The indexer returns an empty string for a valid property, and 20 passes.
            Assert.Equal(string.Empty, page[nameof(page.AnbindeHöhePwh)]);

            page.AnbindeHöhePwh = 31;
            // 31 is past the 30 cm upper end that the message names.
            Assert.Contains("zwischen 10 cm und 30 cm", page[nameof(page.AnbindeHöhePwh)]);

            page.AnbindeHöhePwh = 120;
            // 120 equals RückführungsHöhePwh, so the message changes to the one about identical
            // heights.
            Assert.Contains("Rückführungshöhen dürfen nicht identisch", page[nameof(page.AnbindeHöhePwh)]);
        }
    }
}
