using System;
using System.Globalization;
using System.IO;
using System.Linq;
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
    /// directory: the tests run in a directory of their own.
    /// </summary>
    public sealed class PrintToPdfServiceTests : IDisposable
    {
        private readonly string _oldDirectory = Directory.GetCurrentDirectory();
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "Printing.Tests.Pdf." + Guid.NewGuid().ToString("N"));

        public PrintToPdfServiceTests()
        {
            foreach (var layoutId in new[] { "Deckblatt", "Produkte" })
            {
                Directory.CreateDirectory(Path.Combine(_directory, "ReportLayouts", layoutId));
                File.WriteAllText(Path.Combine(_directory, "ReportLayouts", layoutId, layoutId + ".lst"), "[Layout]");
            }
            Directory.SetCurrentDirectory(_directory);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_oldDirectory);
            Directory.Delete(_directory, true);
        }

        private static ReportDataModel Model(string layoutId, string wert) => new ReportDataModel(
            new[] { new Field("Titel", typeof(string), layoutId) },
            new[] { new Table("Zeilen", new[] { new Record(new Field("Wert", typeof(string), wert)) }) },
            layoutId, new ReportOptionen(), layoutId);

        private static MasterReportModel Master() =>
            new MasterReportModel(new ReportOptionen(), new ReportModel[] { Model("Deckblatt", "Projekt A"), Model("Produkte", "Pumpe P1") });

        [Fact]
        public void ExportReport_WritesAllSubReportsOfTheMasterReportIntoOneFile()
        {
            var output = Path.Combine(_directory, "Produkte.pdf");

            new PrintToPdfService().ExportReport(Master(), output);

            var text = File.ReadAllText(output);
            Assert.True(text.IndexOf("Wert=Projekt A", StringComparison.Ordinal) < text.IndexOf("Wert=Pumpe P1", StringComparison.Ordinal));
            Assert.Equal(2, text.Split('\n').Count(l => l.StartsWith("[Report]")));
        }

        [Fact]
        public void ExportReport_OfASingleReport_IsRejected()
        {
            Assert.Throws<InvalidOperationException>(() => new PrintToPdfService().ExportReport(Model("Produkte", "x"), Path.Combine(_directory, "x.pdf")));
        }

        [Fact]
        public void WebRequest_CarriesTheDataAndLayoutsToTheServiceThatFetchesTheLayouts()
        {
            var layouts = new Uri(Path.Combine(_directory, "ReportLayouts") + Path.DirectorySeparatorChar);
            var container = ReportWebRequestGenerator.GetReportWebRequest(Master(), layouts, CultureInfo.GetCultureInfo("de-DE"), reportLayoutRepository: new ReportLayoutRepository());

            Assert.Equal(new[] { "Deckblatt", "Produkte" }, container.ReportDataModels.Select(i => Path.GetDirectoryName(i.LayoutFile)));
            var output = Path.Combine(_directory, "Web.pdf");
            new PrintToPdfService().ExportReport(container, output);

            Assert.Contains("Wert=Pumpe P1", File.ReadAllText(output));
        }
    }
}
