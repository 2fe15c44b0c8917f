/*
 * Checks that the shared view descriptors carry fixed ids and captions taken from resources, and
 * that reading a descriptor twice yields the same instance.
 */
using Talrovel.Core.Dpni.Contracts.Ui;
using Xunit;

namespace Dpni.Tests
{
    public class DpniContractsTests
    {
        [Fact]
        public void TheSharedViewIdsCarryTheirKeyAndTheCaptionFromTheResources()
        {
            Assert.Equal("MessageView", DpniBaseControls.MessageView.Id);
            Assert.Equal("Meldungen", DpniBaseControls.MessageView.DisplayName);
            Assert.Equal("Teilstrecken-Bauteilmerkmale", DpniBaseControls.EntityData.DisplayName);
            Assert.Equal("Spitzendurchflüsse", DpniPotableWaterControls.PotableWaterVolumeFlows.DisplayName);
            Assert.Same(DpniBaseControls.MessageView, DpniBaseControls.MessageView);
        }
    }
}
