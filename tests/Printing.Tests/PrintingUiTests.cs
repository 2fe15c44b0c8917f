/*
 * Tests the print user interface's view models and dialogs, with fakes in place of the file dialog
 * and the report designer. ChosenFileDialog answers the save dialog with a fixed path, or cancels
 * when given null. The preview test wires the export action, the project-data handler and the
 * refresh event by hand and counts the refreshes. The layout-management test records the
 * designer's calls in the order they arrive.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Printing.UI.Views.Dialogs;
using Xunit;

namespace Printing.Tests
{
    /// <summary>A save dialog that "chooses" the given file, or cancels with null.</summary>
    internal class ChosenFileDialog : ITalrovelFileDialog
    {
        private readonly string _choice;
        public ChosenFileDialog(string choice) { _choice = choice; }
        public string Title { get; set; }
        public string Filter { get; set; }
        public string DefaultExt { get; set; }
        public string InitialDirectory { get; set; }
        public string FileName { get; set; }
        public string[] FileNames => new[] { FileName };
        public bool? ShowOpenFileDialog() => false;
        public bool? ShowOpenFilesDialog() => false;
        /// <summary>
        /// Returns false for a null choice, as a cancelled dialog does. Otherwise it puts the
        /// choice into FileName, where the caller reads it.
        /// </summary>
        public bool? ShowSaveFileDialog()
        {
            if (_choice == null) return false;
            FileName = _choice;
            return true;
        }
    }

    public class PrintingUiTests
    {
        /// <summary>
        /// A model without fields or tables is enough for code that only passes the model on.
        /// </summary>
        private static ReportDataModel Model() => new ReportDataModel(null, null, "Heizung", new ReportOptionen());

        [Fact]
        public void Preview_ExportsItsReportAndIsRefreshedWhenProjectDataWereChanged()
        {
            var optionen = new ReportOptionenEditorViewModel();
            var viewModel = new PrintPreviewViewModel(() => optionen, null) { ReportModel = Model() };
            object exported = null;
            var refreshes = 0;
            var projectDataChanged = false;
            viewModel.ShowExportDialogAction = m => exported = m;
            viewModel.EditProjectDataHandler = () => projectDataChanged;
            viewModel.RefreshRequested += (s, e) => refreshes++;

            // Setting the print service, even to null, links the model's options to the options
            // editor and requests one refresh.
            viewModel.SetPrintService(null);
            Assert.Same(viewModel.ReportModel.Optionen, optionen.Model);
            Assert.Equal(1, refreshes);

            // Project data left unchanged: the preview stays.
            viewModel.EditProjectDataCommand.Execute(null);
            // The handler returned false, so the count stays at 1. Once it returns true, the next
            // command raises one more refresh.
            Assert.Equal(1, refreshes);
            projectDataChanged = true;
            viewModel.EditProjectDataCommand.Execute(null);
            Assert.Equal(2, refreshes);

            viewModel.ExportCommand.Execute(null);
            // The export command hands the preview's own model to the export action.
            Assert.Same(viewModel.ReportModel, exported);
        }

        [Fact]
        public void ExporterDialog_TakesTheFormatFromTheChosenFileAndNullWhenCancelled()
        {
            var dialog = new ExporterDialog(new ChosenFileDialog("/tmp/Heizung.docx"));
            // The format follows the chosen file's extension, .docx, not the suggested name
            // Heizung.pdf.
            Assert.Equal(ExportTarget.Docx, dialog.ShowDialog("Heizung.pdf", "/tmp"));
            Assert.Equal("/tmp/Heizung.docx", dialog.Filename);

            // A chosen name without an extension falls back to PDF, and a cancel yields null.
            Assert.Equal(ExportTarget.Pdf, new ExporterDialog(new ChosenFileDialog("/tmp/Heizung")).ShowDialog("Heizung.pdf", "/tmp"));
            Assert.Null(new ExporterDialog(new ChosenFileDialog(null)).ShowDialog("Heizung.pdf", "/tmp"));
        }

        private class Designer : IReportDesigner
        {
            public List<string> Calls { get; } = new List<string>();
            /// <summary>
            /// A single layout. The test expects its localized name to be Neu, as the design call
            /// records it.
            /// </summary>
            public IEnumerable<ReportLayout> GetReportLayouts(object reportModel) => new[] { new ReportLayout("/l/Heizung/Neu.lst", "Heizung/Neu.lst") };
            public void CreateReport(object reportModel) => Calls.Add("CreateReport");
            public void CreateSubLayouts(object reportModel) => Calls.Add("CreateSubLayouts");
            public void DesignReport(object reportModel, ReportLayout reportLayout) => Calls.Add("Design " + reportLayout.LocalizedName);
        }

        [Fact]
        public void LayoutManagement_CreatesNewLayoutsWithSubReportsAndDesignsTheChosenOne()
        {
            var designer = new Designer();
            var viewModel = new LayoutVerwaltungViewModel(designer, Model());
            // No layout is selected yet, so design is disabled.
            Assert.False(viewModel.DesignCommand.CanExecute(null));

            viewModel.Create();
            viewModel.SelectedReportLayout = viewModel.AvailableReportLayouts.Single();
            viewModel.Design();

            // Creating a layout makes the sub layouts first and then the report; design then runs
            // on the selected layout.
            Assert.Equal(new[] { "CreateSubLayouts", "CreateReport", "Design Neu" }, designer.Calls);
        }
    }
}
