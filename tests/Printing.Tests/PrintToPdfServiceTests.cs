/*
 * Checks the PDF service that prints without a user interface. A master report made of a project
 * cover sheet and a room book report is exported into one file, and a single report is rejected. A
 * web request built from the same master report carries each sub report's data and layout to the
 * same service. Each test works in its own temporary folder, which Dispose removes with its
 * contents.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Common.ProjectData.Report.Reporting;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Persistence;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.ListAndLabel.Converter;
using Talrovel.Printing.ListAndLabel.Services;
using Xunit;
using Record = Talrovel.Printing.Contracts.UniversalReportModel.Record;

namespace Printing.Tests
{
    /// <summary>
    /// The PDF service without user interface reads its layouts from "ReportLayouts" in the current
    /// directory: the tests run in the program folder (their output folder), where the shipped layouts lie.
    /// </summary>
    public sealed class PrintToPdfServiceTests : IDisposable
    {
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "Printing.Tests.Pdf." + Guid.NewGuid().ToString("N"));

        public PrintToPdfServiceTests() => Directory.CreateDirectory(_directory);

        public void Dispose() => Directory.Delete(_directory, true);

        /// <summary>
        /// The layout id serves as title, layout and name at once, and the one row holds the given
        /// text in the field Wert.
        /// </summary>
        private static ReportDataModel Model(string layoutId, string wert) => new ReportDataModel(
            new[] { new Field("Titel", typeof(string), layoutId) },
            new[] { new Table("Zeilen", new[] { new Record(new Field("Wert", typeof(string), wert)) }) },
            layoutId, new ReportOptionen(), layoutId);

        // the project's cover sheet (its layout found by its type name) and a report with the room book's layout
        private static MasterReportModel Master() =>
            new MasterReportModel(new ReportOptionen(), new ReportModel[] { new DeckblattReportModel(() => new ProjektDeckblatt { ProjektBezeichnung = "Projekt A" }), Model("RaumbuchReport", "Pumpe P1") });

        [Fact]
        public void ExportReport_WritesAllSubReportsOfTheMasterReportIntoOneFile()
        {
            var output = Path.Combine(_directory, "Produkte.pdf");

            new PrintToPdfService().ExportReport(Master(), output);

            var text = File.ReadAllText(output);
            // The cover text comes before the row text, so the sub reports are written in master
            // order.
            Assert.True(text.IndexOf("Projekt A", StringComparison.Ordinal) < text.IndexOf("Wert=Pumpe P1", StringComparison.Ordinal));
            // Lines are split on \n and trimmed, so a trailing \r from Windows line ends does not
            // break the comparison.
            Assert.Equal(new[] { "[Report] DeckblattReportModel.lst", "[Report] RaumbuchReport.lst" }, text.Split('\n').Where(l => l.StartsWith("[Report]")).Select(l => l.Trim()));
        }

        [Fact]
        public void ExportReport_OfASingleReport_IsRejected()
        {
            // Only master reports are accepted; a plain data model throws.
            Assert.Throws<InvalidOperationException>(() => new PrintToPdfService().ExportReport(Model("RaumbuchReport", "x"), Path.Combine(_directory, "x.pdf")));
        }

        [Fact]
        public void WebRequest_CarriesTheDataAndLayoutsToTheServiceThatFetchesTheLayouts()
        {
            // The trailing separator makes the URI a folder, so relative layout paths resolve
            // inside ReportLayouts rather than beside it.
            var layouts = new Uri(Path.Combine(Directory.GetCurrentDirectory(), "ReportLayouts") + Path.DirectorySeparatorChar);
            var container = ReportWebRequestGenerator.GetReportWebRequest(Master(), layouts, CultureInfo.GetCultureInfo("de-DE"), reportLayoutRepository: new ReportLayoutRepository());

            // There is one item per sub report, in master order, and each item's layout file lies
            // in a folder named after its layout.
            Assert.Equal(new[] { "DeckblattReportModel", "RaumbuchReport" }, container.ReportDataModels.Select(i => Path.GetDirectoryName(i.LayoutFile)));
            var output = Path.Combine(_directory, "Web.pdf");
            new PrintToPdfService().ExportReport(container, output);

            // The PDF is built from the request container rather than the model, and it still
            // holds the room book row.
            Assert.Contains("Wert=Pumpe P1", File.ReadAllText(output));
        }
    }
}
