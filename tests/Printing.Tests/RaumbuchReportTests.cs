/*
 * Builds a two-room room book with its requirements and checks the report generator and print
 * service that turn it into report data. CatalogFixture starts a catalogue service on a free
 * loopback port once for the class. The test constructor points the report configuration at that
 * service, so equipment text comes from the catalogue file in the output folder. Each test creates
 * the data model, reads its tables and fields by name through two helpers, and checks the tables,
 * catalogue data, building filter, designed layout and the failure without a repository.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using RalmeriaService;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.Reporting;
using Talrovel.Raumbuch.Reporting.ReportModel;
using Talrovel.Raumbuch.UI.ralmeria;
using Xunit;
using Record = Talrovel.Printing.Contracts.UniversalReportModel.Record;
using RaumbuchModell = Talrovel.Raumbuch.Modell.GebäudeStruktur.Raumbuch;

namespace Printing.Tests
{
    /// <summary>
    /// The catalogue stand-in on a free port of this machine, for the equipment articles.
    /// </summary>
    public sealed class CatalogFixture : IDisposable
    {
        public RalmeriaServiceStandIn Service { get; }
        public string BaseUrl { get; }

        public CatalogFixture()
        {
            // Port 0 lets the system choose a free port. The listener is stopped right away so
            // that the service can bind to that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = "http://localhost:" + port + "/";
            // catalog.json is read from the test's output folder.
            Service = new RalmeriaServiceStandIn(BaseUrl, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.json"));
            Service.Start();
        }

        public void Dispose() => Service.Dispose();
    }

    /// <summary>
    /// A room book of two rooms: bath 1 in building 1 (drinking-water requirement "Standard") and
    /// shower 2 in building 2 (equipment "Dusche" with catalogue article TALR/1001). The klima
    /// requirement "Unbenutzt" is in no room.
    /// </summary>
    public class RaumbuchReportTests : IClassFixture<CatalogFixture>
    {
        private readonly RaumbuchModell _raumbuch = new RaumbuchModell("Testhaus");
        private readonly RaumanforderungsRepository _repository = new RaumanforderungsRepository();
        private readonly RaumbuchReportGenerator _generator;
        private readonly RalmeriaConfiguration _configuration;

        public RaumbuchReportTests(CatalogFixture catalog)
        {
            // Building 1, storey 0 and room 1 give the room key 01.00.001 that the overview table
            // shows.
            var bad = _raumbuch.ErstelleGebäude(1, "Haus").ErstelleGeschoss(0, "EG").ErstelleRaum(new RaumNummer(1), "Bad");
            var dusche = _raumbuch.ErstelleGebäude(2, "Anbau").ErstelleGeschoss(1, "OG").ErstelleRaum(new RaumNummer(2), "Dusche");
            var standard = new TrinkwasserAnforderung("Standard");
            var ausstattung = new RaumAusstattung("Duschausstattung");
            ausstattung.FügeAusstattungsProduktHinzu(new AusstattungsProdukt("TALR", "1001"));
            // The unused klima requirement is stored too, so the report has to leave it out of its
            // rows by itself.
            _repository.AddRange(new Raumanforderung[] { standard, ausstattung, new KlimaAnforderung("Unbenutzt") });
            var service = new RaumanforderungsService();
            service.FügeDemRaumAnforderungHinzu(bad, standard, _repository);
            service.FügeDemRaumAnforderungHinzu(dusche, ausstattung, _repository);

            // Images go to a fresh temporary folder for each test instance.
            var imageDirectory = Path.Combine(Path.GetTempPath(), "Printing.Tests.Images." + Guid.NewGuid().ToString("N"));
            // One base URL serves both catalogue endpoints, and images are fetched under images/.
            var configuration = new RalmeriaConfiguration(catalog.BaseUrl, catalog.BaseUrl, catalog.BaseUrl + "images/", imageDirectory);
            _configuration = configuration;
            // The delegate builds the QR code text from maker and article number; its third
            // argument is ignored.
            _generator = new RaumbuchReportGenerator(_raumbuch, _repository, configuration, (hersteller, artikel, _) => "https://katalog.example/" + hersteller + "/" + artikel);
        }

        private static Table Tabelle(ReportDataModel model, string name) => model.Tables.Single(t => t.Name == name);

        private static object Wert(Record record, string feld) => record.Fields.Single(f => f.Name == feld).Value;

        [Fact]
        public void CreateReportDataModel_BuildsTheTablesOfTheRoomBook()
        {
            var model = _generator.CreateReportDataModel();

            Assert.Equal(new[] { "NutzungsAnforderungen", "TrinkwasserAnforderungen", "KlimaAnforderungen", "AusstattungsAnforderungen", "Raumbuch", "Raumübersicht" },
                model.Tables.Select(t => t.Name));
            Assert.Equal("NutzungsAnforderungen", model.DataMember);
            Assert.Equal(12, model.GetVariables().Count());

            var übersicht = Tabelle(model, "Raumübersicht").Records.ToArray();
            // OKS joins building, storey and room as two, two and three digits, so building 2,
            // storey 1, room 2 gives 02.01.002.
            Assert.Equal(new object[] { "01.00.001", "02.01.002" }, übersicht.Select(r => Wert(r, "OKS")));
            Assert.Equal("Standard", Wert(übersicht[0], "TrinkwasserName"));
            Assert.Equal("Duschausstattung", Wert(übersicht[1], "AusstattungsName"));
            // The schema record holds ".." for OKS rather than a room's key.
            Assert.Equal("..", Wert(Tabelle(model, "Raumübersicht").SchemaRecord, "OKS"));

            // A requirement that no room uses gets no row.
            Assert.Empty(Tabelle(model, "KlimaAnforderungen").Records);
            // Only the Standard drinking-water requirement is used by a room, so it is the only
            // row.
            Assert.Single(Tabelle(model, "TrinkwasserAnforderungen").Records);
        }

        [Fact]
        public void EquipmentList_TakesTextFromTheCatalogueAndQrCodeFromTheUrlDelegate()
        {
            var model = _generator.CreateReportDataModel();

            var ausstattung = Tabelle(model, "AusstattungsAnforderungen").Records.Single();
            Assert.Equal(true, Wert(ausstattung, "IsAusstattungsAnforderungUsed"));
            var produkt = ausstattung.Tables.Single(t => t.Name == "Ausstattungsliste").Records.Single();
            // Kurztext1 comes from the catalogue service for TALR/1001.
            Assert.Equal("Rohr 15 x 1", Wert(produkt, "Kurztext1"));
            Assert.Equal("https://katalog.example/TALR/1001", Wert(produkt, "QrCode"));
            // The catalogue has no picture for the article: the row prints without one.
            Assert.Null(Wert(produkt, "ProduktBild"));
        }

        [Fact]
        public void RaumbuchTable_IsFilteredByTheBuildingFilterWhenItIsRead()
        {
            var model = _generator.CreateReportDataModel();
            // Records applies the current building filter each time it is enumerated, so changing
            // the filter after the model is built still takes effect.
            var raumbuch = Tabelle(model, "Raumbuch");

            // An empty filter prints every building.
            Assert.Equal(new object[] { 1, 2 }, raumbuch.Records.Select(r => Wert(r, "GebäudeNummer")));

            ((RaumbuchReportOptions)model.Optionen).GebäudeFilter = "2";
            // "2" keeps building 2 only, and "1-2" is a range that covers both buildings.
            Assert.Equal(new object[] { 2 }, raumbuch.Records.Select(r => Wert(r, "GebäudeNummer")));

            ((RaumbuchReportOptions)model.Optionen).GebäudeFilter = "1-2";
            Assert.Equal(2, raumbuch.Records.Count());

            ((RaumbuchReportOptions)model.Optionen).GebäudeFilter = "x";
            // A filter that is neither a number nor a range throws when the records are
            // enumerated, not when it is set.
            Assert.Throws<ArgumentException>(() => raumbuch.Records.ToArray());
        }

        private RaumbuchPrintService PrintService(RaumanforderungsRepository repository) =>
            new RaumbuchPrintService(_raumbuch, repository, _configuration, (hersteller, artikel, _) => null,
                () => new TestSeitenLayout(), new TestEnvironment(), () => false);

        [Fact]
        public void PrintService_DesignsTheRoomBookLayoutWithItsTablesAndVariables()
        {
            var service = PrintService(_repository);
            // ReportModel is built once and then kept, so a second read returns the same instance.
            var model = (RaumbuchReportModel)service.ReportModel;
            Assert.Same(model, service.ReportModel);
            var layout = Path.Combine(Path.GetTempPath(), "Printing.Tests." + Guid.NewGuid().ToString("N"), "Raumbuch.lst");

            // Writes the layout file at the given path. The assertions look for lines naming the
            // fields and variables offered.
            service.DesignReport(model, layout);

            var felder = File.ReadAllLines(layout);
            Assert.Contains("Field Raumübersicht.OKS", felder);
            Assert.Contains("Variable Footer.Left1", felder);
            Assert.EndsWith(Path.Combine("ReportLayouts", "RaumbuchReport", "RaumbuchReport.lst"), model.GetRaumbuchReportLayoutFilename());
            // the room book's shipped layout, in the program folder (the current folder of the run), where printing takes it
            Assert.True(File.Exists(model.GetRaumbuchReportLayoutFilename()));
            // The temporary folder made for the layout is removed here, since Dispose does not
            // cover it.
            Directory.Delete(Path.GetDirectoryName(layout), true);
        }

        [Fact]
        public void PrintService_WithoutRequirementRepository_FailsWhenTheReportIsFirstNeeded()
        {
            var service = PrintService(null);

            // The repository is first used when ReportModel is read, so the null passes the
            // constructor and fails there.
            Assert.Throws<ArgumentNullException>(() => service.ReportModel);
        }
    }
}
