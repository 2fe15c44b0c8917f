/*
 * Runs a minimal trade through CalculateAsync so that its design result holds exactly the
 * components a test chooses. The D3 model is then built from that trade, a mocked room repository
 * and a cover sheet, and written by the JSON and the csv exporter. TestTrade is its own pipework
 * converter, turning any network into an empty pipe network, and its design step returns Ergebnis.
 * Each test class instance writes into its own temporary folder, which Dispose deletes with its
 * contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Moq;
using Newtonsoft.Json.Linq;
using Talrovel.Api.Hydraulic.Common;
using Talrovel.Api.Upw;
using Talrovel.Common.Installation;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export;
using Talrovel.Core.Dpni.Ui.Implementation.Shared.D3Export.Exporter;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Common.Domaintypes;
using Xunit;

namespace CalculationDocument.Tests
{
    /// <summary>
    /// The document's D3 export (104's D3ModelBuilder and its exporters): the calculated trade's components with their rooms
    /// and articles, and the project's cover sheet, written as .d3 (JSON) and as csv.
    /// </summary>
    public class D3ExportTests : IDisposable
    {
        /// <summary>
        /// A design result with no flowpaths and no sections, whose components are only the ones
        /// passed in. The D3 model is built from these.
        /// </summary>
        private sealed class Ergebnis : AuslegungsErgebnis
        {
            private readonly IRohrnetzBauteil[] _bauteile;
            public Ergebnis(IRohrnetzBauteil[] bauteile) : base(Array.Empty<Teilstrecke>()) { _bauteile = bauteile; }
            public override IEnumerable<IAusgelegterFließweg> Fließwege => Array.Empty<IAusgelegterFließweg>();
            public override IEnumerable<Teilstrecke> Teilstrecken => Array.Empty<Teilstrecke>();
            public override IEnumerable<IRohrnetzBauteil> Bauteile => _bauteile;
        }

        /// <summary>A trade whose kernel designs the given components.</summary>
        private sealed class TestTrade : DpniCalculationBase, IUpwPipeworkConverter
        {
            private readonly IRohrnetzBauteil[] _bauteile;

            /// <summary>
            /// The trade takes the components that its design step will later report as designed.
            /// </summary>
            public TestTrade(params IRohrnetzBauteil[] bauteile)
                : base(null, null, new DpniProductData("ProgramData", Derivat.DE_N, "Config", null), "ProgramData", "Application", LicenseMode.Free)
            {
                _bauteile = bauteile;
            }

            /// <summary>
            /// Members the test calculation does not go through throw NotSupportedException. Those
            /// it passes through give fixed answers: valid options, prefix TW, an empty section
            /// model and an Ergebnis with the given components.
            /// </summary>
            public override bool OptionsValid => true;
            public override string GewerkPrefix => "TW";
            public override string OldGewerkId => "TW";
            public override IImmutableOptions GetCalculationOptions() => throw new NotSupportedException();
            public override RohrOptions CreateRohrOptions() => throw new NotSupportedException();
            public override IRohrfolgeProvider GetRohrfolgeProvider() => throw new NotSupportedException();
            public override void LoadOptions(string optionsFilename) => throw new NotSupportedException();
            public override void ValidateProducts(bool removeInvalidOptions) => throw new NotSupportedException();
            protected override TeilstreckenModell CalculateTeilstreckenModell(IMutablePipeNetwork pipeNetwork) => new TeilstreckenModell();
            /// <summary>
            /// The design step ignores the section model and always hands back the components given
            /// to the constructor.
            /// </summary>
            protected override IAuslegungsErgebnis CalculateAuslegungsErgebnis(TeilstreckenModell teilstreckenModell) => new Ergebnis(_bauteile);
            protected override CalculationResult CreateCalculationResult(string userData = null) => null;
            protected override IUpwPipeworkConverter CreatePipeWorkConverter() => this;
            protected override void CreateProductData() => throw new NotSupportedException();
            protected override void OnSaveOptions(string filename) => throw new NotSupportedException();
            IMutablePipeNetwork IUpwPipeworkConverter.Convert(UpwDocument upwDocument) => new PipeNetworkBase();
            void IUpwPipeworkConverter.ÜbernehmeTeilstreckenMerkmale(Teilstrecke teilstrecke) { }
        }

        /// <summary>
        /// A Guid in the folder name keeps parallel or repeated runs apart.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "d3-" + Guid.NewGuid().ToString("N"));

        public D3ExportTests() => Directory.CreateDirectory(_folder);

        public void Dispose() => Directory.Delete(_folder, true);

        /// <summary>
        /// A one-component network is set before calculating, and the calculation must report
        /// success. A failed run therefore stops here instead of producing an empty export.
        /// </summary>
        private static async Task<TestTrade> Calculated(params IRohrnetzBauteil[] bauteile)
        {
            var trade = new TestTrade(bauteile);
            trade.SetNetwork(new UpwDocument(new[] { new UpwComponent("1A", "ZA", UpwMedium.None, Array.Empty<UpwConnection>(), null) }));
            Assert.True(await trade.CalculateAsync());
            return trade;
        }

        /// <summary>
        /// Only room number 0.01 is set up: room Technikraum on floor EG of building Haus A. Any
        /// other number gets Moq's default answer.
        /// </summary>
        private static IRaumRepository Räume()
        {
            var räume = new Mock<IRaumRepository>();
            räume.Setup(r => r.TryGetRaumInfo("0.01")).Returns(new RaumInfo(new Raum("0.01", "Technikraum"), new Geschoss(0, "EG", Array.Empty<Raum>()), new Gebäude(1, "Haus A", Array.Empty<Geschoss>())));
            return räume.Object;
        }

        [Fact]
        public async Task TheCalculatedComponentsWithRoomsAndArticlesAreExportedAsD3AndCsv()
        {
            // The component to be exported, with room number 0.01 and a Datanorm article.
            var ventil = new KfrVentil { ObjectId = "7", OKS = "0.01", AusgelegterArtikel = new DatanormLink("TAL", "KFR15") };
            var generiert = new KfrVentil { ObjectId = "8" };
            // Flagged as generated, so the assertions below expect it to be left out of the
            // export.
            generiert.IstGeneriertesBauteil = true;
            var trade = await Calculated(ventil, generiert);
            var deckblatt = new ProjektDeckblatt { ProjektBezeichnung = "Schule", ProjektNummer = "42" };
            // Latitude and longitude are written as one comma-separated string, and the JSON below
            // reads them back as 48.1 and 11.5.
            deckblatt.Liegenschaft.GeoPosition = "48.1,11.5";

            var model = new D3ModelBuilder(trade, null, Räume(), deckblatt).BuildD3Model();
            var d3 = Path.Combine(_folder, "export.d3");
            new D3JsonExporter().Export(model, d3);
            var csv = Path.Combine(_folder, "export.csv");
            new D3CsvExporter().Export(model, csv);

            var json = JObject.Parse(File.ReadAllText(d3));
            Assert.Equal("Schule", (string)json["ProjectData"]["Name"]);
            Assert.Equal(48.1, (double)json["ProjectData"]["GeoCoordinate"]["Latitude"]);
            Assert.Equal(11.5, (double)json["ProjectData"]["GeoCoordinate"]["Longitude"]);
            // the generated component is no export element
            var component = Assert.Single(json["Components"]);
            // The exported Id is 0, not the ObjectId 7, so the export numbers its components
            // itself.
            Assert.Equal("0", (string)component["Id"]);
            Assert.Equal("0.01", (string)component["OksNumberId"]);
            Assert.Equal("TAL", (string)component["ManufacturerId"]);
            Assert.Equal("KFR15", (string)component["ArticleNumber"]);
            // The component's room number is resolved through the repository into one entry with
            // room, floor and building names.
            var oks = Assert.Single(json["OksNumbers"]);
            Assert.Equal("Technikraum", (string)oks["RoomName"]);
            Assert.Equal("EG", (string)oks["FloorName"]);
            Assert.Equal("Haus A", (string)oks["BuildingName"]);

            var lines = File.ReadAllLines(csv);
            // One header line plus one line for the single exported component.
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("0;", lines[1]);
            // After the id come the manufacturer, article number, room number, building, floor and
            // room name, separated by semicolons.
            Assert.Contains(";TAL;KFR15;0.01;Haus A;EG;Technikraum;", lines[1]);
        }

        [Fact]
        public async Task APositionThatIsNotLatitudeCommaLongitudeGivesNoCoordinate()
        {
            // This component has no room number, so no room entry is produced.
            var trade = await Calculated(new KfrVentil { ObjectId = "7" });
            var deckblatt = new ProjektDeckblatt();
            // 48.1 has no comma, so the position cannot be split into latitude and longitude.
            deckblatt.Liegenschaft.GeoPosition = "48.1";

            var model = new D3ModelBuilder(trade, null, Räume(), deckblatt).BuildD3Model();

            Assert.Null(model.ProjectData.GeoCoordinate);
            Assert.Empty(model.OksNumbers);
        }
    }
}
