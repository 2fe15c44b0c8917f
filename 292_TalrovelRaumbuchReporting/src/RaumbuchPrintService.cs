/*
 * Builds a report model from the Raumbuch and its requirements repository on first use and hands
 * it to ListLabel for designing, printing, PDF export or writing a preview file. Each operation
 * creates its own ListLabel through CreateListLabel and disposes it when done, so no ListLabel
 * instance is shared between calls. Printing goes through PrintPreviewDialog, which receives this
 * service and has ExportReport wired in as its export action. SaveReportAsync runs the preview
 * export on a worker thread and hands back only the resulting file path.
 */
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.ListAndLabel.Services;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using evrilix.Reporting;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.UI.ralmeria;
using Talrovel.Raumbuch.Reporting.ReportModel;
using Talrovel.Raumbuch.Reporting.ViewModels;
using Talrovel.Raumbuch.Reporting.Views;
using Talrovel.ralmeria.wrapper;
using Microsoft.Win32;
using System.Threading.Tasks;
using System.Runtime.InteropServices;

namespace Talrovel.Raumbuch.Reporting
{
    public class RaumbuchPrintService
    {
        private readonly Modell.GebäudeStruktur.Raumbuch _raumbuch;
        private readonly RaumanforderungsRepository _raumanforderungsRepository;
        private readonly RalmeriaConfiguration _ralmeriaConfiguration;
        private readonly TryGetRalmeriaArticleUrl _tryGetRalmeriaArticleUrl;

        /// <summary>
        /// Passed on as a function to every ListLabel instance; it is not evaluated in this class.
        /// </summary>
        private readonly Func<ISeitenLayoutOptionen> _seitenLayoutOptionenFunc;
        private readonly IVariableEnvironmentProvider _variableEnvironmentProvider;
        private readonly Func<bool> _showHeaderAndFooterEditorDialog;
        /// <summary>
        /// Cached result of CreateReportModel; null until ReportModel is first read.
        /// </summary>
        private RaumbuchReportModel _reportModel;

        public RaumbuchPrintService
        (
            Modell.GebäudeStruktur.Raumbuch raumbuch, 
            RaumanforderungsRepository raumanforderungsRepository, 
            RalmeriaConfiguration ralmeriaConfiguration,
            TryGetRalmeriaArticleUrl tryGetRalmeriaArticleUrl,
            Func<ISeitenLayoutOptionen> seitenLayoutOptionenFunc, 
            IVariableEnvironmentProvider variableEnvironmentProvider,
            Func<bool> showHeaderAndFooterEditorDialog) {
            _raumbuch = raumbuch;
            _raumanforderungsRepository = raumanforderungsRepository;
            _ralmeriaConfiguration = ralmeriaConfiguration;
            _tryGetRalmeriaArticleUrl = tryGetRalmeriaArticleUrl;
            _seitenLayoutOptionenFunc = seitenLayoutOptionenFunc;
            _variableEnvironmentProvider = variableEnvironmentProvider;
            _showHeaderAndFooterEditorDialog = showHeaderAndFooterEditorDialog;
        }

        /// <summary>
        /// Lazy: the first read builds the model, and later reads return the same cached instance.
        /// </summary>
        public Talrovel.Printing.Contracts.ReportModel ReportModel => _reportModel ?? (_reportModel = CreateReportModel());

        /// <summary>
        /// The null checks run here rather than in the constructor, so a missing repository or
        /// Raumbuch shows up as ArgumentNullException only on the first ReportModel read.
        /// </summary>
        private RaumbuchReportModel CreateReportModel() {
            if (_raumanforderungsRepository == null) {
                throw new ArgumentNullException(nameof(_raumanforderungsRepository));
            }
            if (_raumbuch == null) {
                throw new ArgumentNullException(nameof(_raumbuch));
            }
            RaumbuchReportGenerator raumbuchReportGenerator =
                new RaumbuchReportGenerator(_raumbuch, _raumanforderungsRepository, _ralmeriaConfiguration, _tryGetRalmeriaArticleUrl);
            _reportModel = raumbuchReportGenerator.CreateReportDataModel();

            return _reportModel;
        }

        /// <summary>
        /// Opens the layout designer for the given file; a user abort is swallowed, and the using
        /// block still disposes the ListLabel instance.
        /// </summary>
        public void DesignReport(object reportModel, string layoutFileName) {
            using (ListLabel listLabel = CreateListLabel(reportModel, layoutFileName)) {
                try {
                    listLabel.Design("", LlProject.List, layoutFileName);
                }
                catch (LL_User_Aborted_Exception) {
                    // Hier wird einfach aufgehoert
                }
            }
        }

        /// <summary>
        /// reportModel must be a RaumbuchReportModel because it is cast for the preview dialog.
        /// ListLabel prints only when the dialog closes with a true result, and a user abort ends
        /// quietly.
        /// </summary>
        public void PrintReport(object reportModel, string layoutFileName) {

            using (ListLabel listLabel = CreateListLabel(reportModel, layoutFileName)) {
                try {

                    var printPreviewDialog =
                        new PrintPreviewDialog((RaumbuchReportModel)reportModel, this, layoutFileName, _showHeaderAndFooterEditorDialog);

                    // Exports started from the preview come back into ExportReport, so they use
                    // the same ListLabel setup as this service.
                    printPreviewDialog.ViewModel.ShowExportDialogAction = ExportReport;
                    
                    if (printPreviewDialog.ShowDialog() == true) {
                        listLabel.Print(LlProject.List, layoutFileName);
                    }
                }
                catch (LL_User_Aborted_Exception) {
                    // Hier wird einfach aufgehoert
                }
            }
        }

        /// <summary>
        /// Order matters: SaveFileDialog.FilterIndex is one-based, so dialog entry n maps to
        /// _filters[n - 1], and the first entry also supplies the default extension.
        /// </summary>
        private readonly Filter[] _filters = {
            new Filter("Adobe PDF", ".pdf", ExportTarget.Pdf),
        };

        private void ExportReport(Talrovel.Printing.Contracts.ReportModel reportModel) {

            // The default name is the report title, or "Report" when it is null, followed by
            // today's date as yyyy.MM.dd in parentheses and the first filter's extension, e.g.
            // "Report (<date>).pdf".
            var defaultFilename = (reportModel.ReportBezeichnung??"Report")  + " (" + DateTime.Now.ToString("yyyy.MM.dd") + ")" + _filters.First().FileExtension;
            
            var saveFileDialog =
                    new SaveFileDialog {
                        Filter = string.Join("|", _filters.Select(f => f.DialogFilter)),
                        FileName = defaultFilename
                    };
            if (saveFileDialog.ShowDialog() == true) {
                var index = saveFileDialog.FilterIndex;
                var filter = _filters[index - 1];
                var exportTarget = filter.ExportTarget;
                var llExportTarget = ExportTargetConverter.Convert(exportTarget);
                // The layout file comes from the model itself because this export action receives
                // only the model.
                var fileName = ((RaumbuchReportModel)reportModel).GetRaumbuchReportLayoutFilename();
                using (ListLabel listLabel = CreateListLabel(reportModel, fileName)) {
                    var configuration = new ExportConfiguration(llExportTarget, saveFileDialog.FileName, fileName) { ShowResult = true };
                    // The export runs inside an LlDirectoryManager scope for the layout file, and
                    // that scope is disposed as soon as the export returns.
                    using (new LlDirectoryManager(fileName)) {
                        listLabel.Export(configuration);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the preview file path, or null when the export failed. It also returns null on a
        /// user abort. The PreviewFile object is disposed in finally, so only its file name leaves
        /// this method.
        /// </summary>
        public async Task<string> SaveReportAsync(object reportModel, string reportLayoutFileName) {
            PreviewFile previewFile = null;
            try {

                // Passing null makes SaveReport start a new preview file instead of appending to
                // an existing one.
                previewFile = await SaveReportAsync(reportModel, reportLayoutFileName, null);

            } catch (LL_User_Aborted_Exception) {
            }
            finally {
                previewFile?.Dispose();
            }

            return previewFile?.Filename;
        }

        private async Task<PreviewFile> SaveReportAsync(object model, string reportLayoutFileName, PreviewFile previewFile) {
            // Runs the blocking ListLabel export on a thread-pool thread, so the calling thread is
            // not blocked while it runs.
            return await Task.Run(()=> SaveReport(model, reportLayoutFileName, previewFile));
        }

        private const string FK32  = "kernel32.dll";
        /// <summary>
        /// With uUnique 0, Win32 GetTempFileName creates an empty, uniquely named file in
        /// lpPathName and writes its full path into the buffer. The buffer must hold MAX_PATH (260)
        /// characters.
        /// </summary>
        [DllImport(FK32, EntryPoint = "GetTempFileName")]
        private static extern int GetTempFileName(string lpPathName, string lpPrefixString, int uUnique, StringBuilder lpTempFileName);

        /// <summary>
        /// Exports the model as a ListLabel preview and wraps the resulting .LL file. When
        /// previewFile is given, the new pages are appended to it and the new wrapper is disposed;
        /// otherwise the new wrapper is returned.
        /// </summary>
        private PreviewFile SaveReport(object model, string reportLayoutFileName, PreviewFile previewFile) {

            using (var listLabel = CreateListLabel(model, reportLayoutFileName)) {
                var strb = new StringBuilder(260);
                // Reserves a unique temp name; the placeholder file this creates is deleted in
                // finally, whether the export succeeds or fails.
                GetTemporaryFileName(Path.GetTempPath(), "tmp", strb);
                try {
                    listLabel.Export(new ExportConfiguration(LlExportTarget.Prv, strb.ToString(), reportLayoutFileName));
                } catch (Exception) {
                    // Any export failure gives null, and the finally block still removes the
                    // placeholder.
                    return null;
                } finally {
                    File.Delete(strb.ToString());
                }
                
                // The preview is expected next to the placeholder, with the extension changed to
                // LL: a placeholder tmpA1.tmp leads to tmpA1.LL in the same folder.
                var separatedFilename = Path.ChangeExtension(Path.GetFileNameWithoutExtension(strb.ToString()), "LL");
                
                var directoryName = Path.GetDirectoryName(strb.ToString());
                // When no directory can be derived, the incoming previewFile is returned
                // unchanged, which is null on a fresh call.
                if (directoryName != null) {
                    var path = Path.Combine(directoryName, separatedFilename);
                    var pageFileSpooled = new PreviewFile(path, false);
                    if (previewFile == null) {
                        previewFile = pageFileSpooled;
                    }
                    else {
                        using (pageFileSpooled) {
                            previewFile.Append(pageFileSpooled);
                        }
                    }
                }
            }

            return previewFile;
        }

        public static void GetTemporaryFileName(string path, string prefix, StringBuilder fileName) {
            GetTempFileName(path, prefix, 0, fileName);
        }

        /// <summary>
        /// Every operation creates its ListLabel here, so all instances share the system temp path,
        /// the variable environment, the page-layout function and de-DE culture; layoutFilename may
        /// be null.
        /// </summary>
        protected ListLabel CreateListLabel(object datasource, string layoutFilename = null) {
            return ListLabelCreator.CreateListLabel
                (datasource,
                    Path.GetTempPath(),
                    _variableEnvironmentProvider,
                    _seitenLayoutOptionenFunc,
                    new CultureInfo("de-DE"),
                    layoutFilename);
        }
    }
}
