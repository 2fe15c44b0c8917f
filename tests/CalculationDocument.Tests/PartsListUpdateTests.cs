/*
 * Checks how a trade refreshes a document's parts list through UpdateDocumentPartslist. The test
 * class stands in for the host by handling the control panel's static EvaluatePipework event,
 * which hands a one-component network to the trade. It counts captures, message refreshes and save
 * callbacks in instance fields. TestTrade answers section modelling and design with empty results,
 * so calculation finishes without real hydraulics, and the licence mode passed in decides whether
 * it runs. xUnit builds a new instance per test, so the counters start at zero in every test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Common.Installation;
using Talrovel.Common.Partslist.Persistence;
using Talrovel.Core.Calculation.Ui;
using Talrovel.Core.Calculation.Ui.ControlCenter;
using Talrovel.Core.Calculation.Ui.Extensions;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Ui;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Xunit;

namespace CalculationDocument.Tests
{
    /// <summary>
    /// The parts-list update of a trade (223): before the document's parts list is saved, the trade's
    /// network is captured from the drawing through the control panel and calculated, with its licence.
    /// </summary>
    public class PartsListUpdateTests : IDisposable
    {
        /// <summary>
        /// Design result with no flow paths, sections or components, so any calculation that
        /// reaches the kernel ends with an empty outcome.
        /// </summary>
        private sealed class Ergebnis : AuslegungsErgebnis
        {
            public Ergebnis() : base(Array.Empty<Teilstrecke>()) { }
            public override IEnumerable<IAusgelegterFließweg> Fließwege => Array.Empty<IAusgelegterFließweg>();
            public override IEnumerable<Teilstrecke> Teilstrecken => Array.Empty<Teilstrecke>();
            public override IEnumerable<IRohrnetzBauteil> Bauteile => Array.Empty<IRohrnetzBauteil>();
        }

        /// <summary>A trade whose kernel gives an empty design result.</summary>
        private sealed class TestTrade : DpniCalculationBase, IUpwPipeworkConverter, IDpniTradeItem
        {
            /// <summary>
            /// The option, product and result-building members throw NotSupportedException, so a
            /// passing test shows the parts-list update called none of them.
            /// </summary>
            public TestTrade(LicenseMode licenseMode)
                : base(null, null, new DpniProductData("ProgramData", Derivat.DE_N, "Config", null), "ProgramData", "Application", licenseMode) { }

            public override bool OptionsValid => true;
            public override string GewerkPrefix => "TW";
            public override string OldGewerkId => "TW";
            public override IImmutableOptions GetCalculationOptions() => throw new NotSupportedException();
            public override RohrOptions CreateRohrOptions() => throw new NotSupportedException();
            public override IRohrfolgeProvider GetRohrfolgeProvider() => throw new NotSupportedException();
            public override void LoadOptions(string optionsFilename) => throw new NotSupportedException();
            public override void ValidateProducts(bool removeInvalidOptions) => throw new NotSupportedException();
            protected override TeilstreckenModell CalculateTeilstreckenModell(IMutablePipeNetwork pipeNetwork) => new TeilstreckenModell();
            protected override IAuslegungsErgebnis CalculateAuslegungsErgebnis(TeilstreckenModell teilstreckenModell) => new Ergebnis();
            protected override CalculationResult CreateCalculationResult(string userData = null) => throw new NotSupportedException();
            /// <summary>
            /// The trade is its own converter, and Convert below turns any drawing document into an
            /// empty PipeNetworkBase.
            /// </summary>
            protected override IUpwPipeworkConverter CreatePipeWorkConverter() => this;
            protected override void CreateProductData() => throw new NotSupportedException();
            protected override void OnSaveOptions(string filename) => throw new NotSupportedException();
            IMutablePipeNetwork IUpwPipeworkConverter.Convert(UpwDocument upwDocument) => new PipeNetworkBase();
            void IUpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke) { }

            Trade IDpniTradeItem.Trade => Trade.PotableWater;
            string IDpniTradeItem.Displayname => "Trinkwasser";
            IDpni IDpniTradeItem.Dpni => this;
            IDpniUi IDpniTradeItem.DpniUi => null;
        }

        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each test instance gets its own
        /// folder and its own parts-list files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "partslist-" + Guid.NewGuid().ToString("N"));
        private readonly string _document;
        private int _captures;
        private int _messageUpdates;
        private int _saves;
        /// <summary>
        /// When set, Capture cancels the event instead of handing over a network, standing for a
        /// host that refuses the capture.
        /// </summary>
        private bool _refuseCapture;

        public PartsListUpdateTests()
        {
            Directory.CreateDirectory(_folder);
            _document = Path.Combine(_folder, "Haus.dwg");
            // The events are static, so these handlers stay attached across tests until Dispose
            // removes them; otherwise a later test would also count this instance's captures.
            TalrovelControlPanel.EvaluatePipework += Capture;
            TalrovelControlPanel.UpdateMessages += CountMessageUpdate;
        }

        public void Dispose()
        {
            TalrovelControlPanel.EvaluatePipework -= Capture;
            TalrovelControlPanel.UpdateMessages -= CountMessageUpdate;
            Directory.Delete(_folder, true);
        }

        /// <summary>The host's part: the drawing's network is handed to the trade.</summary>
        private void Capture(object sender, EvaluatePipeworkEventArgs e)
        {
            _captures++;
            if (_refuseCapture)
            {
                // Returning before SetNetwork leaves the trade without a network, which the
                // refused test sees as ProjectState.Empty.
                e.Cancel = true;
                return;
            }
            e.DpniTradeItem.Dpni.SetNetwork(new UpwDocument(new[] { new UpwComponent("1A", "ZA", UpwMedium.None, Array.Empty<UpwConnection>(), null) }));
        }

        private void CountMessageUpdate(object sender, EventArgs e) => _messageUpdates++;

        /// <summary>
        /// Runs the update on the test document with a null first argument. The save callback only
        /// counts and reports success, and the last callback maps any input to the one test
        /// document.
        /// </summary>
        private Task<bool> Update(TestTrade trade, bool documentModified = false) =>
            ((IDpniTradeItem)trade).UpdateDocumentPartslist(null, _document, () => documentModified,
                () => { _saves++; return Task.FromResult(true); }, _ => new[] { _document });

        [Fact]
        public async Task UncalculatedTrade_IsCapturedCalculatedAndSaved()
        {
            var trade = new TestTrade(LicenseMode.Free);

            Assert.True(await Update(trade));

            // A trade that was never calculated gets one capture, one message refresh and one
            // save.
            Assert.Equal(1, _captures);
            Assert.Equal(ProjectState.Calculated, trade.ProjectState);
            Assert.Equal(1, _messageUpdates);
            Assert.Equal(1, _saves);
        }

        [Fact]
        public async Task WithoutLicenceOrWithTheCaptureRefused_NothingIsSaved()
        {
            var unlicensed = new TestTrade(LicenseMode.None);
            // Without a licence the network is still taken over (Evaluated), but no design result
            // is made and the update returns false.
            Assert.False(await Update(unlicensed));
            Assert.Equal(ProjectState.Evaluated, unlicensed.ProjectState);
            Assert.Null(unlicensed.AuslegungsErgebnis);

            _refuseCapture = true;
            var refused = new TestTrade(LicenseMode.Free);
            Assert.False(await Update(refused));
            Assert.Equal(ProjectState.Empty, refused.ProjectState);
            // Neither trade in this test reaches the save callback.
            Assert.Equal(0, _saves);
        }

        [Fact]
        public async Task CalculatedTradeWithCurrentPartsList_IsLeftAsItIs_AnOutdatedListIsRenewed()
        {
            var trade = new TestTrade(LicenseMode.Free);
            Assert.True(await Update(trade));
            // Creates the list file at the path the persistor derives from the document and the
            // prefix "TW", so the next update finds a parts list.
            File.WriteAllText(StücklistenPersistor.BerechneStücklistenDateiName(_document, trade.GewerkPrefix), "");

            // The trade is still Calculated and its list file exists, so the update returns true
            // without capturing again or saving.
            Assert.True(await Update(trade));
            Assert.Equal(1, _saves);
            Assert.Equal(1, _captures);

            // Changing a component's data drops the trade back to NodeModelSet, which makes the
            // next update capture, calculate and save once more.
            trade.SetComponentData("1A", new byte[] { 1 });
            Assert.Equal(ProjectState.NodeModelSet, trade.ProjectState);
            Assert.True(await Update(trade));
            Assert.Equal(2, _saves);
            Assert.Equal(2, _captures);
        }
    }
}
