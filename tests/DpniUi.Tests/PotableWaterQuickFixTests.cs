using System;
using Talrovel.Core.Dpni.Implementation.Solutions;
using Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;
using Xunit;

namespace DpniUi.Tests
{
    /// <summary>
    /// The "reset the invalid property" quick fixes read the refused property from the message's solution, written
    /// as 103's <c>DpniConverter</c> writes the enum of the refusal (135's <c>InvalidBauteilMerkmal</c>, 124's
    /// <c>InvalidTeilstreckenMerkmal</c>), and offer the text of that fault. Their Execute ends in
    /// <c>DpniUiBase</c>, which does not run here.
    /// </summary>
    public class PotableWaterQuickFixTests
    {
        [Fact]
        public void InvalidBauteilMerkmal_OffersTheFixOfTheRefusedProperty()
        {
            var quickFix = new InvalidBauteilMerkmalQuickFix(Array.Empty<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>, null, null);
            quickFix.Initialize(new Solution("ResetInvalidBauteilMerkmal", new[]
            {
                new SolutionParameter("invalidBauteilMerkmal", DpniConverter.InvalidBauteilMerkmalToString(InvalidBauteilMerkmal.AktiviereZweitenZulauf)),
                new SolutionParameter("ids", "1A")
            }));

            Assert.Equal("Beheben", quickFix.Text);
            Assert.Equal("Aktiviert die Option 'Zweiter Zulauf'.", quickFix.Description);
        }

        [Fact]
        public void InvalidTeilstreckenMerkmal_OffersToResetTheFixedSectionType()
        {
            var quickFix = new InvalidTeilstreckenMerkmalQuickFix(Array.Empty<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>, null, null);
            quickFix.Initialize(new Solution("ResetInvalidTeilstreckenMerkmal", new[]
            {
                new SolutionParameter("invalidTeilstreckenMerkmal", DpniConverter.InvalidTeilstreckenMerkmalToString(InvalidTeilstreckenMerkmal.DeaktiviereFestgelegterTeilstreckenTyp)),
                new SolutionParameter("sections", "1")
            }));

            Assert.Equal("Teilstreckentyp zurücksetzen", quickFix.Text);
        }
    }
}
