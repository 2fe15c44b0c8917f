/*
 * Checks that a wastewater design reason built from two nominal sizes contains both values and
 * ends with its norm reference, and that the text for the single available pipe is not empty.
 */
using Talrovel.Core.Hydraulic.Shared;
using Xunit;

namespace Hydraulic.Tests
{
    public class DimensionierungsGrundlagenTests
    {
        [Fact]
        public void A_design_reason_names_its_values_and_the_norm_it_follows()
        {
            var grund = DimensionierungsGrundlagen.Abwasser.GetKeinRohrMitMindestNennweite("DN 32", "DN 25");

            Assert.Contains("DN 32", grund);
            Assert.Contains("DN 25", grund);
            Assert.EndsWith(" [DIN 1986-100 | Abs. 14.3.2]", grund);
            Assert.False(string.IsNullOrEmpty(DimensionierungsGrundlagen.Abwasser.EinzigVerfügbaresRohr));
        }
    }
}
