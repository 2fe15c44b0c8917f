/*
 * Checks DpniRaumbuchValidator against a small room book from the Raumbuch tests. The validator
 * takes a trade's calculation result, checks its consumers against the room-book requirements and
 * adds RaumbuchValidationMessage findings to the trade's messages. TestTrade returns the result it
 * was built with from CreateCalculationResult and throws from its other kernel members, so passing
 * tests show the validation calls none of them. Running the check twice and then clearing it shows
 * how earlier findings are handled.
 */
using System;
using System.Linq;
using Raumbuch.Tests;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Common.Installation;
using Talrovel.Core.Calculation.Document.RaumbuchValidation;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using MessageLevel = Talrovel.Messages.Contracts.MessageLevel;
using Xunit;

namespace CalculationDocument.Tests
{
    /// <summary>
    /// The room-book check of a trade (the document's ValidateRaumbuch): 260's rules on the trade's calculation result,
    /// the findings in the trade's messages.
    /// </summary>
    public class RaumbuchValidationTests
    {
        private sealed class TestTrade : DpniCalculationBase
        {
            /// <summary>
            /// Returned unchanged on each CreateCalculationResult call.
            /// </summary>
            private readonly CalculationResult _result;

            public TestTrade(CalculationResult result)
                : base(null, null, new DpniProductData("ProgramData", Derivat.DE_N, "Config", null), "ProgramData", "Application", LicenseMode.Free)
            {
                _result = result;
            }

            public override bool OptionsValid => true;
            public override string GewerkPrefix => "TW";
            public override string OldGewerkId => "TW";
            public override IImmutableOptions GetCalculationOptions() => throw new NotSupportedException();
            public override RohrOptions CreateRohrOptions() => throw new NotSupportedException();
            public override IRohrfolgeProvider GetRohrfolgeProvider() => throw new NotSupportedException();
            public override void LoadOptions(string optionsFilename) => throw new NotSupportedException();
            public override void ValidateProducts(bool removeInvalidOptions) => throw new NotSupportedException();
            protected override TeilstreckenModell CalculateTeilstreckenModell(IMutablePipeNetwork pipeNetwork) => throw new NotSupportedException();
            protected override IAuslegungsErgebnis CalculateAuslegungsErgebnis(TeilstreckenModell teilstreckenModell) => throw new NotSupportedException();
            protected override CalculationResult CreateCalculationResult(string userData = null) => _result;
            protected override IUpwPipeworkConverter CreatePipeWorkConverter() => throw new NotSupportedException();
            protected override void CreateProductData() => throw new NotSupportedException();
            protected override void OnSaveOptions(string filename) => throw new NotSupportedException();
        }

        [Fact]
        public void Job_TradeCheckedAgainstTheRoomBook_FindingsReplaceTheLastCheckAndAreCleared()
        {
            var rb = new SmallRaumbuch();
            // A result with just two WC consumers, each given an id, a location code and a comfort
            // class.
            var trade = new TestTrade(SmallRaumbuch.Ergebnis(SmallRaumbuch.Wc("A1", "01.00.001", "II"), SmallRaumbuch.Wc("A2", "01.00.002", "I")));
            var validator = new DpniRaumbuchValidator(rb.Raumbuch, rb.Anforderungen);

            validator.ValidateRaumbuch(trade);
            // The number of findings after the first run, whatever it is, is the baseline for the
            // second run.
            int count = trade.Messages.OfType<RaumbuchValidationMessage>().Count();
            validator.ValidateRaumbuch(trade);

            var findings = trade.Messages.OfType<RaumbuchValidationMessage>().ToArray();
            // The second run leaves the same count, so its findings take the place of the old ones
            // instead of adding to them.
            Assert.Equal(count, findings.Length);
            // Exactly one finding is an error; findings at other levels may also be present.
            var error = Assert.Single(findings, m => m.Level == MessageLevel.Error);
            Assert.Equal("KomfortklasseWirdNichtErreicht", error.MessageId);
            // The text names the required class III and the consumer WC A2, which was given class
            // I.
            Assert.Equal("Die geforderte Komfortklasse 'III' wird für Verbraucher 'WC A2' nicht erreicht.", error.Text);

            // Clearing is static and takes the trade; afterwards no room-book findings are left in
            // its messages.
            DpniRaumbuchValidator.ClearRaumbuchMessages(trade);
            Assert.Empty(trade.Messages.OfType<RaumbuchValidationMessage>());
        }

        [Fact]
        public void ConsumerWithInvalidLocationCode_IsAFatalErrorOfTheTrade()
        {
            var rb = new SmallRaumbuch();
            // "01.x.001" has a letter where the other codes have digits.
            var trade = new TestTrade(SmallRaumbuch.Ergebnis(SmallRaumbuch.Wc("A9", "01.x.001", "I")));

            new DpniRaumbuchValidator(rb.Raumbuch, rb.Anforderungen).ValidateRaumbuch(trade);

            // The invalid code gives a single finding, at fatal level.
            var finding = Assert.Single(trade.Messages.OfType<RaumbuchValidationMessage>());
            Assert.Equal(MessageLevel.FatalError, finding.Level);
        }
    }
}
