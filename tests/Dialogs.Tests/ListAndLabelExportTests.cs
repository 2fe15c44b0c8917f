/*
 * Drives the List & Label print service's PDF export with stub folders, a stub variable
 * environment, a file dialog that cancels, and a subclass that finds no layout. One test exports a
 * master report whose main report comes second. It checks that the main report's layout is asked
 * for first and that nothing is exported without a layout. The other test calls ExportReport under
 * three environments and records the directory and file name offered in the save dialog. Each test
 * works in its own temporary directory, created in the constructor and deleted with its contents
 * on dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.ListAndLabel.UI.Services;
using Talrovel.Printing.UI.Views.Dialogs;
using Xunit;

namespace Dialogs.Tests
{
    /// <summary>
    /// Only PrivateDocuments, taken from the constructor, and TempDirectory have values. Every
    /// other folder is null, and ProjectDirectory is never set here.
    /// </summary>
    internal class Folders : IApplicationFolders
    {
        public Folders(string directory) { PrivateDocuments = directory; }
        public string ApplicationDirectory => null;
        public string ConfigDirectory => null;
        public string DemoProjectDirectory => null;
        public string HelpFileDirectory => null;
        public string PrivateDocuments { get; }
        public string ProgramData => null;
        public string ProjectConfigDirectory => null;
        public string ProjectDirectory { get; set; }
        public string PublicDocuments => null;
        public string TempDirectory => Path.GetTempPath();
        public string UserConfigDirectory => null;
        public string GlobalDirectory => null;
    }

    /// <summary>
    /// Within this namespace the name Environment means this class, not System.Environment. It
    /// wraps the given keys and values as the current variable environment.
    /// </summary>
    internal class Environment : IVariableEnvironmentProvider
    {
        public Environment(Dictionary<string, string> values) { CurrentEnvironment = new VariableEnvironment(values); }
        public VariableEnvironment CurrentEnvironment { get; }
    }

    /// <summary>A save dialog that remembers what it was offered and is cancelled.</summary>
    internal class CancelledFileDialog : ITalrovelFileDialog
    {
        public string Title { get; set; }
        public string Filter { get; set; }
        public string DefaultExt { get; set; }
        public string InitialDirectory { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// A one-entry array built from FileName on each read.
        /// </summary>
        public string[] FileNames => new[] { FileName };
        public bool? ShowOpenFileDialog() => false;
        public bool? ShowOpenFilesDialog() => false;
        /// <summary>
        /// All three Show methods return false, the result of a cancelled dialog; the properties
        /// keep whatever the service set before showing it.
        /// </summary>
        public bool? ShowSaveFileDialog() => false;
    }

    /// <summary>The print service with no layouts: it notes the model whose layout is asked for first.</summary>
    internal class NoLayoutPrintService : ListAndLabelPrintServiceUi
    {
        /// <summary>
        /// Most services are null. The exporter dialog is built lazily around the given file
        /// dialog, which may itself be null.
        /// </summary>
        public NoLayoutPrintService(string directory, Dictionary<string, string> environment, CancelledFileDialog fileDialog = null)
            : base(new Folders(directory), null, new Lazy<ExporterDialog>(() => new ExporterDialog(fileDialog)), null, null, new Environment(environment), null)
        {
        }

        public object FirstLayoutRequest { get; private set; }

        protected override ReportLayout GetLayout(object reportModel)
        {
            // ??= keeps only the first model asked for; later requests leave it unchanged.
            FirstLayoutRequest ??= reportModel;
            // Null stands for no layout found, for any model.
            return null;
        }
    }

    public sealed class ListAndLabelExportTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per test instance keeps the tests' directories apart; xUnit builds one
        /// instance per test.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "Dialogs.Tests." + Guid.NewGuid().ToString("N"));

        public ListAndLabelExportTests() => Directory.CreateDirectory(_directory);

        /// <summary>
        /// true deletes the directory together with everything written into it.
        /// </summary>
        public void Dispose() => Directory.Delete(_directory, true);

        /// <summary>
        /// A report of type "Heizung"; the document name and default file name are set afterwards
        /// through the initializer.
        /// </summary>
        private static ReportDataModel Report(string dokumentName, string fileName, bool isMainReport) =>
            new ReportDataModel(null, null, "Heizung", new ReportOptionen(), isMainReport: isMainReport) { DokumentName = dokumentName, DefaultReportFileName = fileName };

        [Fact]
        public void ExportReportToPdf_AsksForTheMainReportsLayout_AndWithoutOneExportsNothing()
        {
            var deckblatt = Report("Konzept-7", "Deckblatt", false);
            var heizlast = Report("Heizlast-Doku", "Heizlast", true);
            // The document directory variable points at the test directory, under the service's
            // own key.
            var service = new NoLayoutPrintService(_directory, new Dictionary<string, string> { { ListAndLabelPrintServiceUi.DokumentVerzeichnisKey, _directory } });
            var exported = new List<string>();
            service.PrintFileExported += (s, e) => exported.Add(e.ExportedFileName);

            // The cover sheet comes first in the master report and the main report second.
            service.ExportReportToPdf(new MasterReportModel(new ReportOptionen(), new ReportModel[] { deckblatt, heizlast }));

            // Assert.Same: the first layout request is for the main report object itself, not for
            // the cover sheet.
            Assert.Same(heizlast, service.FirstLayoutRequest);
            // With no layout, PrintFileExported never fires.
            Assert.Empty(exported);
        }

        [Fact]
        public void ExportReport_OffersTheDocumentThenTheProjectThenThePrivateDirectory()
        {
            var dokument = Path.Combine(_directory, "Dokument");
            var projekt = Path.Combine(_directory, "Projekt");
            // The layout file is only named; it is not created on disk.
            var layout = new ReportLayout(Path.Combine(_directory, "Heizung.lst"), "Heizung");
            var offered = new List<string>();
            // The three environments: document and project directory both set; document directory
            // empty; neither key present.
            foreach (var environment in new[]
                     {
                         new Dictionary<string, string> { { "Dokument.Verzeichnis", dokument }, { "Projekt.Verzeichnis", projekt } },
                         new Dictionary<string, string> { { "Dokument.Verzeichnis", "" }, { "Projekt.Verzeichnis", projekt } },
                         new Dictionary<string, string>()
                     })
            {
                var fileDialog = new CancelledFileDialog();
                // A new service and dialog for each environment. The dialog cancels, so only what
                // it was offered is recorded.
                new NoLayoutPrintService(_directory, environment, fileDialog).ExportReport(Report("Doku", "Heizung", true), layout);
                offered.Add(fileDialog.InitialDirectory);
                // The suggested name ends in today's date as yyyy-MM-dd in brackets, followed by a
                // .pdf extension.
                Assert.EndsWith(" (" + DateTime.Now.ToString("yyyy-MM-dd") + ").pdf", fileDialog.FileName);
            }

            // An empty document directory counts as missing. With no variables at all, the private
            // documents folder from Folders is offered.
            Assert.Equal(new[] { dokument, projekt, _directory }, offered);
        }
    }
}
