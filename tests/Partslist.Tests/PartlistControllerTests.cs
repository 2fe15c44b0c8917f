/*
 * Runs DPNI trades up to their raw parts list. A test trade takes its design result from a
 * delegate and turns any UPW document into an empty network. It builds its parts list controller
 * from a factory that receives the trade itself. Berechnet sets the document name and network and
 * awaits CalculateAsync, and only then is GetRohStückliste read. The wastewater tests expect one
 * line per section summing the drawn lengths, or no list at all without a licence. The
 * drinking-water and heating tests switch the over-measured-lengths setting after calculating and
 * read the list again, expecting the designed sum 2 without it and the drawn sum 3 with it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Moq;
using CalculationResult = Talrovel.Api.Hydraulic.Common.CalculationResult;
using Talrovel.Api.Upw;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Installation;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Implementation.Heating;
using Talrovel.Core.Dpni.Ui.Implementation.Heating;
using Talrovel.Core.Dpni.Ui.Implementation.PotableWater;
using Talrovel.Core.Dpni.Ui.Implementation.WasteWater;
using Talrovel.Core.Hydraulic.Abwasser;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Core.Partslist.Generator;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Products;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Xunit;

namespace Partslist.Tests
{
    /// <summary>
    /// The parts list of a DPNI trade (103's <see cref="DpniCalculationBase.GetRohStückliste"/>): once the trade is
    /// calculated, its parts list controller (104's wastewater and drinking-water controllers) runs the trade's
    /// generator and completion on the design result; a trade that is not calculated (here: no licence) has none.
    /// </summary>
    public class PartlistControllerTests
    {
        /// <summary>
        /// Catalogue pipe shared by both wastewater sections; its article "HT100" is what the
        /// wastewater test filters the parts list by.
        /// </summary>
        private static readonly Rohr Abwasserrohr = new Rohr
        {
            DatanormLink = new DatanormLink("acme", "HT100"), Produktname = "HT-Rohr DN 100", Nennweite = 100,
            Aussendurchmesser = Durchmesser.FromMilliMeter(110),
        };

        /// <summary>A trade whose kernel gives the design result made here, with the trade's parts list controller.</summary>
        private sealed class Testgewerk : DpniCalculationBase, IUpwPipeworkConverter
        {
            /// <summary>
            /// Called from CalculateAuslegungsErgebnis, so each calculation asks the test for its
            /// design result.
            /// </summary>
            private readonly Func<IAuslegungsErgebnis> _ergebnis;
            /// <summary>
            /// Takes the trade as argument because the caller cannot reference the instance before
            /// it is constructed; the controller is then created for this very trade.
            /// </summary>
            private readonly Func<Testgewerk, PartlistController> _partlistController;

            public Testgewerk(Gewerk gewerk, LicenseMode licenseMode, Func<IAuslegungsErgebnis> ergebnis, Func<Testgewerk, PartlistController> partlistController)
                : base(gewerk, null, new DpniProductData("ProgramData", Derivat.DE_N, "Config", null), "ProgramData", "Application", licenseMode)
            {
                _ergebnis = ergebnis;
                _partlistController = partlistController;
            }

            public override bool OptionsValid => true;
            public override string GewerkPrefix => "AW";
            public override string OldGewerkId => "AW";
            /// <summary>
            /// These members throw NotSupportedException, so a test that ends up calling one of
            /// them fails with that exception.
            /// </summary>
            public override IImmutableOptions GetCalculationOptions() => throw new NotSupportedException();
            public override RohrOptions CreateRohrOptions() => throw new NotSupportedException();
            /// <summary>
            /// Returns null; the wastewater controller receives this method as a delegate, so any
            /// call it makes yields null.
            /// </summary>
            public override IRohrfolgeProvider GetRohrfolgeProvider() => null;
            public override void LoadOptions(string optionsFilename) => throw new NotSupportedException();
            public override void ValidateProducts(bool removeInvalidOptions) => throw new NotSupportedException();
            /// <summary>
            /// An empty section model is enough because CalculateAuslegungsErgebnis ignores its
            /// argument.
            /// </summary>
            protected override TeilstreckenModell CalculateTeilstreckenModell(IMutablePipeNetwork pipeNetwork) => new TeilstreckenModell();

            protected override IAuslegungsErgebnis CalculateAuslegungsErgebnis(TeilstreckenModell teilstreckenModell) => _ergebnis();
            protected override PartlistController CreatePartlistController() => _partlistController(this);

            protected override CalculationResult CreateCalculationResult(string userData = null) => throw new NotSupportedException();
            /// <summary>
            /// The trade acts as its own converter: Convert ignores the UPW document and yields an
            /// empty network, and no section attributes are taken over.
            /// </summary>
            protected override IUpwPipeworkConverter CreatePipeWorkConverter() => this;
            protected override void CreateProductData() => throw new NotSupportedException();
            protected override void OnSaveOptions(string filename) => throw new NotSupportedException();

            IMutablePipeNetwork IUpwPipeworkConverter.Convert(UpwDocument upwDocument) => new PipeNetworkBase();
            void IUpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke) { }
        }

        /// <summary>
        /// Adds a pipe segment along the x axis from von to bis, so its drawn length is bis minus
        /// von, e.g. 1 to 3 gives 2 m; both end points carry the segment's medium.
        /// </summary>
        private static PipeSegment Rohr(TestNetzwerk netz, Medium medium, double von, double bis)
        {
            var rohr = new PipeSegment { Medium = medium };
            netz.AddObject(rohr, new PointWithMedium(von, 0, 0, medium), new PointWithMedium(bis, 0, 0, medium));
            return rohr;
        }

        /// <summary>Two wastewater pipes of 1 m and 2 m in a row.</summary>
        private static IAuslegungsErgebnis Abwassernetz()
        {
            var netz = new TestNetzwerk();
            // Each segment becomes its own wastewater section using the HT100 catalogue pipe,
            // giving sections of 1 m and 2 m.
            var teilstrecken = new[] { Rohr(netz, Medium.Schmutzwasser, 0, 1), Rohr(netz, Medium.Schmutzwasser, 1, 3) }
                .Select(rohr => new AbwasserTeilstrecke(new Einbauteil[] { rohr }, Medium.Schmutzwasser, null, null, null, null, null) { Rohr = Abwasserrohr })
                .ToArray();
            // Both sections lie on one free-surface flow path; the result has no wastewater
            // systems.
            return new AbwasserAuslegungsErgebnis(new[] { new FreispiegelFließweg(new Fließweg(teilstrecken)) }, teilstrecken, Enumerable.Empty<IAbwassersystem>());
        }

        /// <summary>
        /// Only the licence mode varies; the controller gets mocked product data, nulls and
        /// constant delegates, with completion dependencies whose last delegate returns false.
        /// </summary>
        private static Testgewerk Abwassergewerk(LicenseMode licenseMode) =>
            new Testgewerk(AbwasserGewerk.Gewerk, licenseMode, Abwassernetz, gewerk =>
                new WasteWaterPartlistController(gewerk, gewerk.GetRohrfolgeProvider, new Mock<IUnfilteredProductData>().Object, null, null, () => null, () => true,
                    () => new PartslistCompletionDependencies(null, null, () => false)));

        /// <summary>
        /// The document name and network are set before CalculateAsync, which is awaited before any
        /// parts list is read.
        /// </summary>
        private static async Task<T> Berechnet<T>(T gewerk) where T : DpniCalculationBase
        {
            // This name is expected back as each line's DocumentDisplayName.
            gewerk.SetDocumentFilename("plan.dwg");
            // A single wastewater pipe component; the trade's converter ignores its contents.
            gewerk.SetNetwork(new UpwDocument(new[] { new UpwComponent("1A", "AW_Rohr", UpwMedium.None, Array.Empty<UpwConnection>(), null) }));
            await gewerk.CalculateAsync();
            return gewerk;
        }

        [Fact]
        public async Task Berechnetes_Gewerk_liefert_seine_Stückliste()
        {
            var gewerk = await Berechnet(Abwassergewerk(LicenseMode.Free));

            var stückliste = gewerk.GetRohStückliste();

            // Filtering by article leaves the catalogue pipe lines, expected as one per section.
            var rohre = stückliste.Where(s => s.DatanormLink.ArtikelId == "HT100").ToArray();
            Assert.Equal(2, rohre.Length);
            // 1 m plus 2 m gives 3 m, the drawn lengths of the two segments.
            Assert.Equal(3.0, rohre.Sum(s => s.Menge), 6);
            Assert.All(rohre, s => Assert.Equal("Abwasser", s.Gewerk));
            Assert.All(rohre, s => Assert.Equal("plan.dwg", s.DocumentDisplayName));
        }

        [Fact]
        public async Task Ohne_Lizenz_gibt_es_keine_Stückliste()
        {
            var gewerk = await Berechnet(Abwassergewerk(LicenseMode.None));

            // The calculation did reach Evaluated, so the null list comes from the licence mode,
            // not from a missing calculation.
            Assert.Equal(Talrovel.Core.Dpni.Contracts.ProjectState.Evaluated, gewerk.ProjectState);
            Assert.Null(gewerk.GetRohStückliste());
        }

        /// <summary>
        /// The drinking-water controller hands the "over-measured lengths" option to its generator: without it a
        /// section's pipe counts with its designed pipe length, not with the drawn length.
        /// </summary>
        [Fact]
        public async Task Trinkwasser_ohne_übermessene_Längen_zählt_die_Rohrlänge()
        {
            var edelstahlrohr = new Rohr { DatanormLink = new DatanormLink("acme", "VA18"), Produktname = "Edelstahlrohr 18", Nennweite = 15, Aussendurchmesser = Durchmesser.FromMilliMeter(18) };
            var netz = new TestNetzwerk();
            // A section's drawn length comes from von and bis, its designed pipe length from
            // rohrlänge, so the two can differ.
            Teilstrecke Teilstrecke(double von, double bis, double rohrlänge) =>
                new TrinkwasserTeilstrecke(new Einbauteil[] { Rohr(netz, Medium.Trinkwasserkalt, von, bis) }, Medium.Trinkwasserkalt, null, null, null, null, null)
                {
                    Rohr = edelstahlrohr, RohrLänge = Länge.FromMeter(rohrlänge),
                };
            // Drawn lengths 2 m and 1 m (sum 3), designed lengths 1.5 m and 0.5 m (sum 2).
            var teilstrecken = new[] { Teilstrecke(0, 2, 1.5), Teilstrecke(2, 3, 0.5) };
            // Moq result exposing only the sections and an empty set of ring mains.
            var ergebnis = Mock.Of<ITrinkwasserAuslegungsErgebnis>(e => e.AlleTeilstrecken == teilstrecken && e.Ringleitungen == Array.Empty<Ringleitung>());
            // Captured by the controller's option delegate, which reads the variable's current
            // value, so setting it later changes the next list without recalculating.
            var übermessen = false;
            var gewerk = await Berechnet(new Testgewerk(TrinkwasserGewerk.Gewerk, LicenseMode.Free, () => ergebnis, g =>
                new PotableWaterPartlistController(g, g.GetRohrfolgeProvider, new Mock<IUnfilteredProductData>().Object, null, null, () => null,
                    () => new PartslistCompletionDependencies(null, null, () => false), () => übermessen)));

            // Without over-measured lengths: 1.5 + 0.5 = 2.
            Assert.Equal(2.0, gewerk.GetRohStückliste().Sum(s => s.Menge), 6);
            übermessen = true;
            // With them: drawn lengths 2 + 1 = 3.
            Assert.Equal(3.0, gewerk.GetRohStückliste().Sum(s => s.Menge), 6);
        }
            /// <summary>A heating trade whose kernel gives the design result made here.</summary>
        private sealed class Heizungsgewerk : DpniHeating, IUpwPipeworkConverter
        {
            /// <summary>
            /// Fixed design result returned for every calculation.
            /// </summary>
            private readonly IAuslegungsErgebnis _ergebnis;

            /// <summary>
            /// Built on the heating trade itself with free licence mode, so the trade's own options
            /// reach the heating controller.
            /// </summary>
            public Heizungsgewerk(IAuslegungsErgebnis ergebnis)
                : base(new DpniProductData("ProgramData", Derivat.DE_N, "Config", null), "ProgramData", LicenseMode.Free, "Application")
            {
                _ergebnis = ergebnis;
            }

            protected override TeilstreckenModell CalculateTeilstreckenModell(IMutablePipeNetwork pipeNetwork) => new TeilstreckenModell();
            protected override IAuslegungsErgebnis CalculateAuslegungsErgebnis(TeilstreckenModell teilstreckenModell) => _ergebnis;
            /// <summary>
            /// Unlike the drinking-water controller, this one gets no delegate for the
            /// over-measured setting; the test changes that setting through the trade's options
            /// instead.
            /// </summary>
            protected override PartlistController CreatePartlistController() =>
                new HeatingPartlistController(this, () => null, new Mock<IUnfilteredProductData>().Object, null, () => null);
            protected override IUpwPipeworkConverter CreatePipeWorkConverter() => this;
            IMutablePipeNetwork IUpwPipeworkConverter.Convert(UpwDocument upwDocument) => new PipeNetworkBase();
            void IUpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke) { }
        }

        /// <summary>
        /// The heating controller reads the trade's "over-measured lengths" option: without it a section's pipe counts
        /// with its designed pipe length, with it with the drawn length.
        /// </summary>
        [Fact]
        public async Task Heizung_zählt_die_Rohrlänge_nach_der_Option_des_Gewerks()
        {
            var stahlrohr = new Rohr { DatanormLink = new DatanormLink("acme", "ST15"), Produktname = "Stahlrohr 15", Nennweite = 15, Aussendurchmesser = Durchmesser.FromMilliMeter(21.3) };
            var netz = new TestNetzwerk();
            Teilstrecke Teilstrecke(double von, double bis, double rohrlänge) =>
                new HeizungsTeilstrecke(new Einbauteil[] { Rohr(netz, Medium.HeizwasserVorlauf, von, bis) }, Medium.HeizwasserVorlauf, null, null, null, null, null)
                {
                    Rohr = stahlrohr, RohrLänge = Länge.FromMeter(rohrlänge),
                };
            // Same lengths as the drinking-water test: drawn sum 3, designed sum 2.
            var teilstrecken = new[] { Teilstrecke(0, 2, 1.5), Teilstrecke(2, 3, 0.5) };
            // Only AlleTeilstrecken is set up on the mocked result.
            var gewerk = new Heizungsgewerk(Mock.Of<IAuslegungsErgebnis>(e => e.AlleTeilstrecken == teilstrecken));
            // Replaces the trade's options with the defaults, except that the component-properties
            // options are rebuilt with the given flag.
            void Übermessen(bool übermessen)
            {
                var d = HeizungsOptionenDefaults.Defaults;
                var b = d.HeizungsBerechnungsOptionen;
                gewerk.SetOptions(new HeizungsOptionen(d.HeizungsErfassungsOptionen, new HeizungsBerechnungsOptionen(b.DimensioningOptions, b.AbgleichOptions,
                        b.SystemTemperaturOptions, b.TrinkwasserErwärmungsOptionen, new HeizungsBauteilEigenschaftenOptionen(übermessen)),
                    d.HerstellerId, d.OptionenSindKonfiguriert, d.ExpertenOptionenAktiv, d.SymbolToProduktfolgeMappings, d.AusgeblendeteRohre, d.VerlegeArten));
            }
            // Calculated once before any option is set; the list is then read again after each
            // option change.
            await Berechnet(gewerk);

            Übermessen(false);
            // Flag off: designed lengths 1.5 + 0.5 = 2.
            Assert.Equal(2.0, gewerk.GetRohStückliste().Sum(s => s.Menge), 6);
            Übermessen(true);
            // Flag on: drawn lengths 2 + 1 = 3.
            Assert.Equal(3.0, gewerk.GetRohStückliste().Sum(s => s.Menge), 6);
        }
    }
}
