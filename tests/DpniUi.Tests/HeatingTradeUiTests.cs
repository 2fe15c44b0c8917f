/*
 * Builds a small heating network by hand and runs a real heating trade over it. The network has a
 * transfer point, a supply pipe from (0,0,0) to (2,0,0), two flow branches from that junction to
 * radiators of 1.5 kW and 1.0 kW, and return pipes back to the transfer point. Heizung serves as
 * its own pipework converter and hands back this prebuilt network for any UPW document, so
 * calculating after SetNetwork sizes these pipes. ProductData mocks a catalog with one steel pipe
 * series and one T-piece in a temporary program-data folder, which Dispose deletes. The tests
 * check the show-components quick fix against the calculated flow paths, the section-table
 * factory, and that a new network clears the design result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Moq;
using Talrovel.Api.Upw;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Installation;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Heating;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared.QuickFixes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Optionen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.Services;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Products;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services.Solutions;
using Xunit;

namespace DpniUi.Tests
{
    /// <summary>
    /// The jobs of the trade UI on a calculated heating trade (a transfer point feeding two radiators, one off a
    /// branch): the "show components" quick fix of a message selects and zooms to the message's handles and tells the
    /// selection service whether they lie on one flow path of the result, which the selection (104's
    /// <c>Selection</c>) finds.
    /// </summary>
    public class HeatingTradeUiTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID gives each test instance its own folder, so tests running side by side
        /// never share files.
        /// </summary>
        private readonly string _programData = Path.Combine(Path.GetTempPath(), "dpni-ui-" + Guid.NewGuid().ToString("N"));
        private readonly TestNetzwerk _netz = new TestNetzwerk();
        /// <summary>
        /// The pipes are kept as fields so the tests can name them by their ObjectId handles.
        /// </summary>
        private readonly PipeSegment _zuleitung = new PipeSegment { Medium = Medium.HeizwasserVorlauf };
        private readonly PipeSegment _strang1 = new PipeSegment { Medium = Medium.HeizwasserVorlauf };
        private readonly PipeSegment _strang2 = new PipeSegment { Medium = Medium.HeizwasserVorlauf };

        private sealed class Heizung : DpniHeating, IUpwPipeworkConverter
        {
            /// <summary>
            /// The network that Convert returns in place of one built from the UPW document.
            /// </summary>
            private readonly IMutablePipeNetwork _netz;

            public Heizung(DpniProductData productData, IMutablePipeNetwork netz) : base(productData, productData.ProductDataPath, LicenseMode.Free, "Application")
            {
                _netz = netz;
            }

            /// <summary>
            /// Returning this makes the base class use the converter methods below.
            /// </summary>
            protected override IUpwPipeworkConverter CreatePipeWorkConverter() => this;
            /// <summary>
            /// Ignores the document, so any document yields the hand-built network.
            /// </summary>
            IMutablePipeNetwork IUpwPipeworkConverter.Convert(UpwDocument upwDocument) => _netz;
            /// <summary>
            /// Leaves the sections' properties as the calculation set them.
            /// </summary>
            void IUpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke) { }
        }

        public HeatingTradeUiTests()
        {
            var vl = Medium.HeizwasserVorlauf;
            var rl = Medium.HeizwasserRücklauf;
            // The transfer point's flow connection is at the origin, with its return 0.5 below it.
            _netz.AddObject(new HeizungsAnfangsÜbergabePunkt(), new PointWithMedium(0, 0, 0, vl), new PointWithMedium(0, 0, -0.5, rl));
            _netz.AddObject(_zuleitung, new PointWithMedium(0, 0, 0, vl), new PointWithMedium(2, 0, 0, vl));
            _netz.AddObject(_strang1, new PointWithMedium(2, 0, 0, vl), new PointWithMedium(6, 0, 0, vl));
            _netz.AddObject(_strang2, new PointWithMedium(2, 0, 0, vl), new PointWithMedium(2, 3, 0, vl));
            // One radiator at the end of each branch: 1.5 kW at (6,0) off the first branch, 1.0 kW
            // at (2,3) off the second.
            foreach (var (x, y, kW) in new[] { (6.0, 0.0, 1.5), (2.0, 3.0, 1.0) })
            {
                var heizkörper = new HeizKörper();
                heizkörper.Merkmale.Leistung = Leistung.FromKW(kW);
                _netz.AddObject(heizkörper, new PointWithMedium(x, y, 0, vl), new PointWithMedium(x, y, -0.5, rl));
                // Each radiator's return runs back to the return junction at (2,0,-0.5).
                _netz.AddObject(new PipeSegment { Medium = rl }, new PointWithMedium(x, y, -0.5, rl), new PointWithMedium(2, 0, -0.5, rl));
            }
            // The common return from the junction to the transfer point closes the circuit.
            _netz.AddObject(new PipeSegment { Medium = rl }, new PointWithMedium(2, 0, -0.5, rl), new PointWithMedium(0, 0, -0.5, rl));
        }

        /// <summary>Product data with one steel pipe series DN 10 to 40 for every heating section symbol.</summary>
        private DpniProductData ProductData(out string[] symbolIds)
        {
            var technischeDaten = new Mock<ITechnischeDatenRepository>();
            var rohrfolge = new Produktfolge { Id = "ST", Name = "Stahl" };
            var rohre = new List<IRohr>();
            // One connection mock is shared by every pipe end and every T-piece port, so all
            // joints match: DN sizing, standard form, joint type "P".
            var anschluss = Mock.Of<IGeometrieAnschlussDaten>(a => a.VerbindungsDurchmesserAngabe == VerbindungsDurchmesserAngabe.DN && a.AnschlussFormKennung == AnschlussFormKennung.Standard && a.VerbindungsArt == "P");
            // Pairs of nominal size and inner diameter in mm; the outer diameter is the inner plus
            // 4 mm, e.g. DN 20 gets 21.6 inside and 25.6 outside.
            foreach (var (dn, di) in new[] { (10, 12.5), (15, 16.0), (20, 21.6), (25, 27.2), (32, 35.9), (40, 41.8) })
            {
                // The article part is "ST" plus the size, e.g. "ST20"; each catalog lookup below
                // is keyed by this link.
                var link = new DatanormLink("TAL", "ST" + dn);
                var rohr = new Rohr { Nennweite = dn, Innendurchmesser = Durchmesser.FromMilliMeter(di), Aussendurchmesser = Durchmesser.FromMilliMeter(di + 4),
                    Rohrrauhigkeit = Länge.FromMilliMeter(0.045), AllowedMedien = new HashSet<Medium>(), DatanormLink = link };
                rohr.IsVorgedämmt = true;
                rohr.WanddickeDämmung = Länge.FromMilliMeter(20);
                rohr.MittlereWärmeleitfähigkeitDämmung = Wärmeleitfähigkeit.FromWattProMeterUndKelvin(0.035);
                rohr.Eingang = rohr.Ausgang = rohr.Anschluss1 = rohr.Anschluss2 = anschluss;
                // Both generic lookups by link return the same pipe.
                technischeDaten.Setup(t => t.GetProdukt<IRohr>(link)).Returns(rohr);
                technischeDaten.Setup(t => t.GetProdukt<IProdukt>(link)).Returns(rohr);
                rohrfolge.Produkte.Add(new ProduktfolgeItem { DatanormLink = link });
                rohre.Add(rohr);
            }
            // Any list of links returns all six pipes, whatever the links asked for.
            technischeDaten.Setup(t => t.GetProdukte<IRohr>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(rohre);
            // DefaultValue.Mock makes members that are not set up return mocks instead of null.
            var tstück = new Mock<ITformStück> { DefaultValue = DefaultValue.Mock };
            tstück.Setup(t => t.VerzweigungsBauteilTyp).Returns(VerzweigungsBauteilTyp.Tstück);
            tstück.Setup(t => t.VerzweigungAnschlussTdVon).Returns(anschluss);
            tstück.Setup(t => t.VerzweigungAnschlussTdNach).Returns(anschluss);
            tstück.Setup(t => t.VerzweigungAnschlussAbzweig).Returns(anschluss);
            // Any list of links returns this one T-piece.
            technischeDaten.Setup(t => t.GetProdukte<IVerzweigungsStück>(It.IsAny<IEnumerable<DatanormLink>>())).Returns(new[] { tstück.Object });

            // Takes the flow and return symbol of every heating section type.
            symbolIds = TeilstreckenTyp.HeizungsTeilstreckenTypen
                .SelectMany(typ => new[] { typ.GetSymbolId(Medium.HeizwasserVorlauf), typ.GetSymbolId(Medium.HeizwasserRücklauf) }).ToArray();
            // Every symbol group offers only the steel series.
            var gruppen = symbolIds.Select(id => new ProduktfolgenGruppe(id, new List<Produktfolge> { rohrfolge })).ToArray();
            var gewerksGruppen = new Mock<IGewerksProduktfolgenGruppenRepository>();
            // The groups are returned only when asked for with "Heizung".
            gewerksGruppen.Setup(g => g.GetProduktfolgenGruppen("Heizung")).Returns(gruppen);

            var productData = new Mock<IUnfilteredProductData> { DefaultValue = DefaultValue.Mock };
            productData.Setup(p => p.TechnischeDatenRepository).Returns(technischeDaten.Object);
            productData.Setup(p => p.GewerksProduktfolgenGruppenRepository).Returns(gewerksGruppen.Object);

            // The trade needs a BauteilLibrary folder and the connection-form combinations file in
            // its program-data folder. The copy throws if the file is missing from the test output
            // directory.
            Directory.CreateDirectory(Path.Combine(_programData, "BauteilLibrary"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AnschlussFormKombinationen.xml"), Path.Combine(_programData, "AnschlussFormKombinationen.xml"));
            // The temporary folder serves both as the first path argument and as the sixth.
            return new DpniProductData(_programData, Derivat.DE_N, new Mock<IMaterialRepository> { DefaultValue = DefaultValue.Mock }.Object, null, productData.Object, _programData, null);
        }

        /// <summary>
        /// Builds the trade, sets its options and a network, and requires the calculation to
        /// succeed before any test uses the result.
        /// </summary>
        private async Task<Heizung> BerechnetesGewerk()
        {
            var gewerk = new Heizung(ProductData(out var symbolIds), _netz);
            var d = HeizungsOptionenDefaults.Defaults;
            var b = d.HeizungsBerechnungsOptionen;
            // Eight system temperatures replace those of the defaults; every other calculation
            // option keeps its default value.
            var temperaturen = new HeizungsSystemTemperaturOptionen(Temperatur.FromGradC(70), Temperatur.FromGradC(50), Temperatur.FromGradC(55), Temperatur.FromGradC(45),
                Temperatur.FromGradC(6), Temperatur.FromGradC(12), Temperatur.FromGradC(8), Temperatur.FromGradC(14));
            gewerk.SetOptions(new HeizungsOptionen(d.HeizungsErfassungsOptionen,
                new HeizungsBerechnungsOptionen(b.DimensioningOptions, b.AbgleichOptions, temperaturen, b.TrinkwasserErwärmungsOptionen, b.HeizungsBauteilEigenschaftenOptionen),
                "TAL", true, false, symbolIds.Select(id => new SymbolToProduktfolgeMappingOptionen("ST", id)).ToArray(), d.AusgeblendeteRohre, d.VerlegeArten));
            // A one-pipe document is enough, because the converter ignores it and returns _netz.
            gewerk.SetNetwork(new UpwDocument(new[] { new UpwComponent("1A", "HZ_Rohr", UpwMedium.VL, Array.Empty<UpwConnection>(), null) }));
            Assert.True(await gewerk.CalculateAsync());
            return gewerk;
        }

        /// <summary>
        /// Matches a handle sequence equal to the given handles and in the same order.
        /// </summary>
        private static IEnumerable<string> Handles(params string[] handles) => It.Is<IEnumerable<string>>(h => h.SequenceEqual(handles));

        private static void Execute(ShowComponentsQuickFix quickFix, params string[] handles)
        {
            // The handles reach the quick fix as one "ids" parameter joined by ';', e.g. "a;b".
            quickFix.Initialize(new Solution("ShowComponents", new[] { new SolutionParameter("ids", string.Join(";", handles)) }));
            quickFix.Execute(null);
        }

        [Fact]
        public async Task ShowComponents_SelectsTheHandlesAndTellsWhetherOneFlowPathHoldsThemAll()
        {
            var gewerk = await BerechnetesGewerk();
            var selectionService = new Mock<IComponentSelectionService>();
            var quickFix = new ShowComponentsQuickFix(selectionService.Object, gewerk);

            // the supply pipe and the first riser lie on the flow path to the first radiator
            Execute(quickFix, _zuleitung.ObjectId, _strang1.ObjectId);
            // The second argument is true because the supply pipe and the first branch lie on one
            // flow path.
            selectionService.Verify(s => s.SetSelectedHandles(Handles(_zuleitung.ObjectId, _strang1.ObjectId), true, true));
            selectionService.Verify(s => s.ZoomHandles(Handles(_zuleitung.ObjectId, _strang1.ObjectId)));

            // the two branches lie on different flow paths
            Execute(quickFix, _strang1.ObjectId, _strang2.ObjectId);
            // The two branches leave the junction separately, so no single flow path holds both
            // and the second argument is false.
            selectionService.Verify(s => s.SetSelectedHandles(Handles(_strang1.ObjectId, _strang2.ObjectId), false, true));
        }

        [Fact]
        public void ShowComponents_BeforeTheCalculation_AHandleTheTradeHasNotCapturedIsOnNoFlowPath()
        {
            // This trade is not calculated, so it has no flow paths.
            var gewerk = new Heizung(ProductData(out _), _netz);
            var selectionService = new Mock<IComponentSelectionService>();

            // "X99" is not a component of the network.
            Execute(new ShowComponentsQuickFix(selectionService.Object, gewerk), _zuleitung.ObjectId, "X99");

            // With no calculation both flags are false, even though the supply pipe is part of the
            // network.
            selectionService.Verify(s => s.SetSelectedHandles(Handles(_zuleitung.ObjectId, "X99"), false, false));
        }

        [Fact]
        public async Task SectionTable_ShowsTheCalculatedSectionsInTheHeatingCase_AndANewNetworkDropsTheResult()
        {
            var gewerk = await BerechnetesGewerk();
            var ergebnisse = new List<object>();
            // Records every design-result change, so the final assertion can count them.
            gewerk.AuslegungsErgebnisChanged += (s, e) => ergebnisse.Add(e);
            var tabellen = new Mock<ITeilstreckeErgebnisViewModelCollectionFactory>();
            // The factory answers only the heating case with a null third argument, and returns a
            // mocked table.
            tabellen.Setup(f => f.TryCreateViewModelCollection(It.IsAny<IEnumerable<Teilstrecke>>(), BetriebsFall.Heizung, null))
                .Returns(Mock.Of<ITeilstreckeErgebnisViewModelCollection>());
            TeilstreckeErgebnisViewModelCollectionFactory.Register(tabellen.Object);

            // The static helper asks the registered factory and hands it back through the out
            // parameter.
            var tabelle = TeilstreckeErgebnisViewModelCollectionFactory.TryCreateTeilstreckeErgebnisViewModelCollection(gewerk.GetAlleTeilstrecken(), null, null, out var factory);

            Assert.NotNull(tabelle);
            Assert.Same(tabellen.Object, factory);
            // The factory must have received a non-empty list as long as the model's full list of
            // sections.
            tabellen.Verify(f => f.TryCreateViewModelCollection(It.Is<IEnumerable<Teilstrecke>>(ts => ts.Count() == gewerk.TeilstreckenModell.AlleTeilstrecken.Count() && ts.Any()), BetriebsFall.Heizung, null));

            gewerk.SetNetwork(new UpwDocument(new[] { new UpwComponent("1A", "HZ_Rohr", UpwMedium.VL, Array.Empty<UpwConnection>(), null) }));
            // The new network raised the event exactly once, with null, which means the result was
            // dropped.
            Assert.Equal(new object[] { null }, ergebnisse);
        }

        public void Dispose()
        {
            // Deletes the folder, including its files, only if it exists.
            if (Directory.Exists(_programData))
            {
                Directory.Delete(_programData, true);
            }
        }
    }
}
