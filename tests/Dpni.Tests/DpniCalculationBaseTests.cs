/*
 * Drives the shared project state machine through a stub trade that is its own network converter.
 * Converting a document always yields an empty PipeNetworkBase, evaluation calls the replaceable
 * Erfassung delegate, and calculation counts its calls and returns an empty Ergebnis. The tests
 * check the state order NodeModelSet, Evaluated, Calculated, the stop after evaluation without a
 * licence, and the Empty state for a document without components. They also check NodeModelSet
 * plus an error message when capture throws, and the fall back to NodeModelSet after a component
 * change. Overrides the tests do not need throw NotSupportedException, so a path that reached them
 * would fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Common.Installation;
using Talrovel.Core.Dpni.Contracts;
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
using MessageLevel = Talrovel.Messages.Contracts.MessageLevel;

namespace Dpni.Tests
{
    /// <summary>
    /// The project states a trade goes through (network set, evaluated, calculated), the licence check before the
    /// calculation and the failures of the kernel.
    /// </summary>
    public class DpniCalculationBaseTests
    {
        /// <summary>
        /// A result with no sections, flow paths or components, so calculation succeeds without any
        /// kernel and tests can check its type.
        /// </summary>
        private sealed class Ergebnis : AuslegungsErgebnis
        {
            public Ergebnis() : base(Array.Empty<Teilstrecke>()) { }
            public override IEnumerable<IAusgelegterFließweg> Fließwege => Array.Empty<IAusgelegterFließweg>();
            public override IEnumerable<Teilstrecke> Teilstrecken => Array.Empty<Teilstrecke>();
            public override IEnumerable<IRohrnetzBauteil> Bauteile => Array.Empty<IRohrnetzBauteil>();
        }

        /// <summary>A trade whose kernel records its calls; the network converter makes an empty pipe network.</summary>
        private sealed class Trade : DpniCalculationBase, IUpwPipeworkConverter
        {
            /// <summary>
            /// Product data and paths are fixed; each test chooses only the licence mode.
            /// </summary>
            public Trade(LicenseMode licenseMode)
                : base(null, null, new DpniProductData("ProgramData", Derivat.DE_N, "Config", null), "ProgramData", "Application", licenseMode) { }

            /// <summary>
            /// By default capture returns an empty model; a test replaces it with a throwing
            /// delegate to make evaluation fail.
            /// </summary>
            public Func<TeilstreckenModell> Erfassung { get; set; } = () => new TeilstreckenModell();
            /// <summary>
            /// Counts calls of CalculateAuslegungsErgebnis, so a test can prove the calculation
            /// step was never reached.
            /// </summary>
            public int Berechnungen { get; private set; }

            public override bool OptionsValid => true;
            public override string GewerkPrefix => "Test";
            public override string OldGewerkId => "TEST";
            public override IImmutableOptions GetCalculationOptions() => throw new NotSupportedException();
            public override RohrOptions CreateRohrOptions() => throw new NotSupportedException();
            public override IRohrfolgeProvider GetRohrfolgeProvider() => throw new NotSupportedException();
            public override void LoadOptions(string optionsFilename) => throw new NotSupportedException();
            public override void ValidateProducts(bool removeInvalidOptions) => throw new NotSupportedException();
            /// <summary>
            /// Evaluation goes through Erfassung, so whatever it returns or throws becomes the
            /// evaluation's outcome.
            /// </summary>
            protected override TeilstreckenModell CalculateTeilstreckenModell(IMutablePipeNetwork pipeNetwork) => Erfassung();
            protected override IAuslegungsErgebnis CalculateAuslegungsErgebnis(TeilstreckenModell teilstreckenModell)
            {
                Berechnungen++;
                return new Ergebnis();
            }
            protected override CalculationResult CreateCalculationResult(string userData = null) => throw new NotSupportedException();
            /// <summary>
            /// Returning this makes the explicit interface Convert below the converter.
            /// </summary>
            protected override IUpwPipeworkConverter CreatePipeWorkConverter() => this;
            protected override void CreateProductData() => throw new NotSupportedException();
            protected override void OnSaveOptions(string filename) => throw new NotSupportedException();

            /// <summary>
            /// Every document converts to the same empty network; the component data still comes
            /// back by handle, as the first test asserts for "1A".
            /// </summary>
            IMutablePipeNetwork IUpwPipeworkConverter.Convert(UpwDocument upwDocument) => new PipeNetworkBase();
            void IUpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke) { }
        }

        /// <summary>
        /// One component "1A" carrying the data byte 1, enough to make the document non-empty so
        /// the state moves past Empty.
        /// </summary>
        private static UpwDocument OneComponent() =>
            new UpwDocument(new[] { new UpwComponent("1A", "HK", UpwMedium.None, Array.Empty<UpwConnection>(), new byte[] { 1 }) });

        [Fact]
        public async Task Calculate_EvaluatesTheNetworkAndCalculatesIt()
        {
            var trade = new Trade(LicenseMode.Free);
            var states = new List<ProjectState>();
            // Each new state is recorded in order, so the assertion below checks the exact
            // sequence and that no other state was raised.
            trade.ProjectStateChanged += (s, e) => states.Add(e.NewState);

            trade.SetNetwork(OneComponent());
            var calculated = await trade.CalculateAsync();

            Assert.True(calculated);
            Assert.Equal(new[] { ProjectState.NodeModelSet, ProjectState.Evaluated, ProjectState.Calculated }, states.ToArray());
            Assert.NotNull(trade.TeilstreckenModell);
            Assert.IsType<Ergebnis>(trade.AuslegungsErgebnis);
            // The bytes stored on the document's component are returned for its handle after the
            // calculation.
            Assert.Equal(new byte[] { 1 }, trade.GetComponentData("1A"));
        }

        [Fact]
        public async Task Calculate_WithoutLicence_DoesNotCalculate()
        {
            var trade = new Trade(LicenseMode.None);
            trade.SetNetwork(OneComponent());

            // Without a licence CalculateAsync returns false after evaluating: the counter stays
            // 0, the state stays Evaluated and no result is set.
            Assert.False(await trade.CalculateAsync());
            Assert.Equal(0, trade.Berechnungen);
            Assert.Equal(ProjectState.Evaluated, trade.ProjectState);
            Assert.Null(trade.AuslegungsErgebnis);
        }

        [Fact]
        public async Task Evaluate_FailingOrEmpty_StaysBeforeEvaluation()
        {
            var empty = new Trade(LicenseMode.Free);
            // A document with no components leaves the state Empty, and evaluating it then returns
            // false.
            empty.SetNetwork(new UpwDocument(Array.Empty<UpwComponent>()));
            Assert.Equal(ProjectState.Empty, empty.ProjectState);
            Assert.False(await empty.EvaluateAsync());

            // Capture throws: CalculateAsync returns false instead of propagating, keeps
            // NodeModelSet, records an error and never calculates.
            var failing = new Trade(LicenseMode.Free) { Erfassung = () => throw new InvalidOperationException("Netz nicht geschlossen") };
            failing.SetNetwork(OneComponent());
            Assert.False(await failing.CalculateAsync());
            Assert.Equal(ProjectState.NodeModelSet, failing.ProjectState);
            Assert.Contains(failing.Messages, m => m.Level == MessageLevel.Error);
            Assert.Equal(0, failing.Berechnungen);
        }

        [Fact]
        public async Task ChangedComponent_NeedsANewEvaluation()
        {
            var trade = new Trade(LicenseMode.Free);
            trade.SetNetwork(OneComponent());
            await trade.CalculateAsync();
            string changed = null;
            // Subscribed after the calculation, so only the change below is captured.
            trade.ComponentChanged += (s, handle) => changed = handle;

            trade.SetComponentData("1A", null);

            Assert.Equal("1A", changed);
            Assert.Null(trade.GetComponentData("1A"));
            // A change to a calculated component drops the state back to NodeModelSet, so
            // evaluation and calculation must run again.
            Assert.Equal(ProjectState.NodeModelSet, trade.ProjectState);
        }
    }
}
