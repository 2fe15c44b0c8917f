/*
 * Adds WPF interaction to a List & Label print service: preview controls, layout selection and
 * management dialogs, interactive and direct PDF export, and designer calls. Every export first
 * picks a layout through GetLayout. It opens the layout management dialog when there are none,
 * returns a single layout without asking, and otherwise asks the user. Interactive export then
 * asks for target and file in the exporter dialog, while whole-documentation export writes a PDF
 * straight into the directory held under Dokument.Verzeichnis. Dialogs are created lazily and
 * reused for the instance's lifetime. IsCancelled is reset before each designer run and
 * preview-file export and is set when the user aborts.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Common.UiServices.StandardDialogs;
using Talrovel.Common.WPF.Dialogs;
using Talrovel.Common.WpfTelerik.Dialogs;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Variables;
using Talrovel.Printing.ListAndLabel.Services;
using Talrovel.Printing.ListAndLabel.UI.Properties;
using Talrovel.Printing.ListAndLabel.UI.Views.Controls;
using Talrovel.Printing.UI;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Printing.UI.Views.Dialogs;
using Talrovel.Ui.Wpf.Dialogs.MessageBox;

using ReportLayout = Talrovel.Printing.Contracts.ReportLayout;
using ReportDataModel = Talrovel.Printing.Contracts.UniversalReportModel.ReportDataModel;

namespace Talrovel.Printing.ListAndLabel.UI.Services {
    /// <summary>
    /// Druck-Service mit Benutzeroberfläche (Vorschau, Export, Layout-Verwaltung).
    /// </summary>
    public class ListAndLabelPrintServiceUi : ListAndLabelPrintService, IPrintServiceUI, IPrintService, IReportDesigner {
        /// <summary>
        /// Keys into the variable environment. Dokument.Verzeichnis both gates the direct PDF
        /// export and is the first choice for the default export directory; Projekt.Verzeichnis is
        /// the second choice.
        /// </summary>
        public const string DokumentVerzeichnisKey = "Dokument.Verzeichnis";
        public const string ProjektVerzeichnisKey = "Projekt.Verzeichnis";

        /// <summary>
        /// Lazy wrappers build each dialog on first use and then reuse it; when only one layout is
        /// available the selection dialog is never created.
        /// </summary>
        private readonly Lazy<ISelectionDialog> _comboBoxSelectionDialog;
        private readonly Lazy<ExporterDialog>   _exporterDialog;
        /// <summary>
        /// Called once per preview control, so each control gets its own view model.
        /// </summary>
        private readonly Func<PrintPreviewViewModel> _printPreviewModelFactory;
        /// <summary>
        /// Last fallback of GetDefaultExportDirectory when neither environment key yields a
        /// non-empty directory.
        /// </summary>
        private readonly string _privateDocumentsDirectory;
        /// <summary>
        /// Every use goes through the null-conditional operator, so a null visualizer just skips
        /// the progress display.
        /// </summary>
        private readonly IProgressVisualizer _progressVisualizer;

        /// <summary>
        /// Raised by ExportReportByPreviewFile after the preview file has been converted and before
        /// the exported file is started.
        /// </summary>
        public event EventHandler<PrintFileExportedEventArgs>? PrintFileExported;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ListAndLabelPrintServiceUi"/> Klasse.
        /// </summary>
        /// <param name="appFolders"></param>
        /// <param name="printPreviewModelFactory">Die Factory das ViewModel zu erstellen aus</param>
        /// <param name="exporterDialog">Der Dialog für den Export der Berichte.</param>
        /// <param name="comboBoxSelectionDialog">Der Dialog für die Auswahl eines Layouts.</param>
        /// <param name="variableEnvironmentProvider">Der Umgebungsvariablen Anbieter.</param>
        /// <param name="seitenLayoutOptionenFactory"></param>
        /// <param name="progressIndicator"></param>
        public ListAndLabelPrintServiceUi(
            IApplicationFolders appFolders,
            Func<PrintPreviewViewModel> printPreviewModelFactory,
            Lazy<ExporterDialog> exporterDialog,
            Lazy<ISelectionDialog> comboBoxSelectionDialog,
            Func<ISeitenLayoutOptionen> seitenLayoutOptionenFactory,
            IVariableEnvironmentProvider variableEnvironmentProvider,
            IExceptionalProgressIndicator progressIndicator)
            : base(appFolders.TempDirectory, seitenLayoutOptionenFactory, variableEnvironmentProvider) {
            // The temp directory goes to the base class; the private documents folder is kept here
            // only as the last export-directory fallback.
            _privateDocumentsDirectory = appFolders.PrivateDocuments;
            _progressVisualizer = progressIndicator;
            _printPreviewModelFactory = printPreviewModelFactory;

            _exporterDialog = exporterDialog;
            _comboBoxSelectionDialog = comboBoxSelectionDialog;
        }

        /// <summary>
        /// Constructor that creates its dialogs and the preview view model itself.
        /// </summary>
        /// <param name="tempDirectory"></param>
        /// <param name="privateDocumentsDirectory"></param>
        /// <param name="seitenLayoutOptionenFactory"></param>
        /// <param name="variableEnvironmentProvider"></param>
        /// <param name="progressVisualizer"></param>
        /// <param name="optionenViewModelFactory"></param>
        [ExcludeFromCodeCoverage]
        internal ListAndLabelPrintServiceUi(
            string tempDirectory,
            string privateDocumentsDirectory,
            Func<ISeitenLayoutOptionen> seitenLayoutOptionenFactory,
            IVariableEnvironmentProvider variableEnvironmentProvider,
            IProgressVisualizer progressVisualizer,
            Func<ReportOptionenEditorViewModel> optionenViewModelFactory)
            : base(tempDirectory, seitenLayoutOptionenFactory, variableEnvironmentProvider) {
            _privateDocumentsDirectory = privateDocumentsDirectory;
            _progressVisualizer = progressVisualizer;
            // Builds its own dialogs, but still lazily, so no WPF dialog exists until an export or
            // layout selection needs one.
            _exporterDialog = new Lazy<ExporterDialog>(
                () => new ExporterDialog(new TalrovelFileDialog()));

            _comboBoxSelectionDialog = new Lazy<ISelectionDialog>(
                () => new SelectionDialogImplementation());

            // Each call creates a fresh view model that shares the given options factory and
            // progress visualizer.
            _printPreviewModelFactory = () => new PrintPreviewViewModel(
                optionenViewModelFactory,
                progressVisualizer);
        }

        /// <summary>
        /// Dialog für den Export-Prozess - Ordner und Format auswählen.
        /// </summary>
        public ExporterDialog ExporterDialog {
            get { return _exporterDialog.Value; }
        }

        /// <summary>
        /// Erstellt das Vorschau-Control.
        /// </summary>
        /// <param name="reportModel">Das Report-Model, welches in der Vorschau ausgeführt/angezeigt werden soll.</param>
        /// <param name="editProjectData">The edit project data handler</param>
        /// <param name="editApplicationData">The edit application data handler</param>
        /// <returns>gibt ein PrintPreviewControl wieder, welches durch die Klasse ListAndLabelPrintService mit Inhalt und Parametern befüllt wird</returns>
        public IDisposable CreatePrintPreviewControl(ReportModel reportModel, EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData)
        {
            // The nested initializer sets members on the freshly created view model. The export
            // button is routed to ExportReport(object), so exporting from the preview also goes
            // through layout selection and the exporter dialog.
            var printView = new PrintPreviewControl(_printPreviewModelFactory())
            {
                ViewModel =
                {
                    ShowExportDialogAction = ExportReport,
                    EditProjectDataHandler = editProjectData,
                    EditApplicationDataHandler = editApplicationData,
                    ReportModel = reportModel
                },
            };
            // Gives the view model a reference back to this service. The control is returned as
            // IDisposable, so the caller owns its disposal.
            printView.ViewModel.SetPrintService(this);
            return printView;
       }

        /// <summary>
        /// Shows a modal dialog whose layout list is a snapshot taken when it opens. The view model
        /// also receives this service and the model.
        /// </summary>
        public void VerwalteReportLayouts(object reportModel) {
            LayoutVerwaltungDialog dialog = new LayoutVerwaltungDialog {
                ViewModel = new LayoutVerwaltungViewModel(this, reportModel) {
                    AvailableReportLayouts = new ObservableCollection<ReportLayout>(GetReportLayouts(reportModel))
                }};
            dialog.ShowDialog();
        }

        /// <summary>
        /// A null layout, from a cancelled choice or from having no layouts at all, ends the call
        /// without exporting.
        /// </summary>
        public void ExportReport(object reportModel) {
            ReportLayout layout = GetLayout(reportModel);
            if (layout != null) {
                ExportReport(reportModel, layout);
            }
        }

        public void ExportReport(object reportModel, ReportLayout reportLayout, bool isGesamtDoku = false)
        {
            // Suggested name is the localized layout name, or the default resource when it is
            // null, then today's date in yyyy-MM-dd form in parentheses, then ".pdf". A layout
            // named "Liste" gives "Liste (<today>).pdf".
            string fileName = (reportLayout.LocalizedName ?? Properties.Resources.Default_Report_Filename_für_Export) + " (" + DateTime.Now.ToString("yyyy-MM-dd") + ").pdf";
            // In the whole-documentation case the layout argument and suggested name are not used.
            // The export runs only when Dokument.Verzeichnis is present, and otherwise nothing
            // happens.
            if (isGesamtDoku) {
                if (VariableEnvironmentProvider.CurrentEnvironment.ContainsKey(DokumentVerzeichnisKey))
                {
                    ExportReportToPdf((ReportModel)reportModel);
                }
            }
            else
            {
                // A null target means the dialog was cancelled. The file name is read back from
                // ExporterDialog.Filename afterwards, so the user's chosen path is used rather
                // than the suggestion.
                ExportTarget? target = ExporterDialog.ShowDialog(fileName, GetDefaultExportDirectory());
                if (target != null)
                {
                    // Maps the UI export target onto the library's export target before the base
                    // class export runs.
                    evrilix.Reporting.LlExportTarget et = ExportTargetConverter.Convert(target.Value);
                    ExportReport(reportModel, reportLayout, et, ExporterDialog.Filename);
                }
            }
        }

        /// <summary>
        /// Gets the default export directory based on variable environment
        /// Priority: Dokument.Verzeichnis -> Projekt.Verzeichnis -> PrivateDocuments
        /// </summary>
        private string GetDefaultExportDirectory()
        {
            // A key that is present but holds a null or empty value falls through to the next
            // choice. For example, an empty Dokument.Verzeichnis with a filled Projekt.Verzeichnis
            // returns the project directory.
            var env = VariableEnvironmentProvider.CurrentEnvironment;

            // Priorität 1: Dokument-Verzeichnis (Fallback: Projekt-Verzeichnis)
            if (env.ContainsKey(DokumentVerzeichnisKey))
            {
                string dokumentVerzeichnis = env[DokumentVerzeichnisKey];
                if (!string.IsNullOrEmpty(dokumentVerzeichnis))
                {
                    return dokumentVerzeichnis;
                }
            }
            if (env.ContainsKey(ProjektVerzeichnisKey))
            {
                string projektVerzeichnis = env[ProjektVerzeichnisKey];
                if (!string.IsNullOrEmpty(projektVerzeichnis))
                {
                    return projektVerzeichnis;
                }
            }

            // Fallback: PrivateDocuments
            return _privateDocumentsDirectory;
        }

        /// <summary>
        /// Exportiert den Report direkt in ein von IVarableEnvironmentProvider bekanndes Dokumentverzeichnis 
        /// </summary>
        /// <param name="reportModel">Das Report-Model, welches exportiert werden soll.</param>
        public void ExportReportToPdf(ReportModel reportModel)
        {
            // Master reports are written straight into the document directory. Other models take
            // the interactive path further down.
            if (reportModel is MasterReportModel masterReport)
            {

                // The file-name prefix is the DokumentName of the first child, whichever child is
                // later picked as main. With an empty child list, First throws before any dialog
                // is shown.
                string currentStagingkonzeptGUID = ((masterReport).ReportModels.First()).DokumentName;
                ReportModel reportModelToExport = null;
                for (int i = 0; i < masterReport.ReportModels.Count; i++)
                {
                    ReportModel reportModelToTest = masterReport.ReportModels[i];
                    // The first child whose type has a registration attribute with IsMainReport,
                    // or which is a ReportDataModel flagged as main, or which is the only child,
                    // is picked. With three unmarked children none is picked, no layout is asked
                    // for, and the default name resource is used.
                    if (reportModelToTest.GetType().GetCustomAttribute<ReportModelRegistrationAttribute>()?.IsMainReport == true || masterReport.ReportModels.Count == 1
                        || (reportModelToTest is ReportDataModel dataModel && dataModel.IsMainReport))
                    {
                        reportModelToExport = reportModelToTest;
                        // Only the layout selection side effect is used here; the returned layout
                        // is discarded, but a cancelled selection stops the export. With no layouts
                        // this opens the layout management dialog instead and stops the export.
                        if (GetLayout(reportModelToExport) == null)
                        {
                            return;
                        }
                        break;
                    }
                }

                // With DokumentName "X" and a main child whose DefaultReportFileName is "Bericht",
                // the target file is "X-Bericht.pdf".
                string dokNameEnd = reportModelToExport != null ? reportModelToExport.DefaultReportFileName : Properties.Resources.Default_Report_Filename_für_Export;
                string finalFilename = $"{currentStagingkonzeptGUID}-{dokNameEnd}.pdf";
                VariableEnvironment env = VariableEnvironmentProvider.CurrentEnvironment;
                // Without Dokument.Verzeichnis the method ends silently, even after the user has
                // already chosen a layout.
                if (env.ContainsKey(DokumentVerzeichnisKey))
                {
                    string exportPath = Path.Combine(env[DokumentVerzeichnisKey], finalFilename);
                    // The progress scope covers the existence and lock checks as well as starting
                    // the export.
                    using (_progressVisualizer?.Show(Properties.Resources.Progress_Titel_Exportiere_Bericht))
                    {
                        // The lock check runs only for an existing file, because IsFileLocked
                        // reports a missing file as locked.
                        bool fileExists = File.Exists(exportPath);
                        bool fileIsLocked = false;
                        if (fileExists)
                        {
                            fileIsLocked = IsFileLocked(exportPath);
                        }
                        // A locked file gets an error box and stops the export. An existing
                        // unlocked file needs confirmation: Cancel stops, while OK lets the
                        // conversion overwrite it.
                        if (fileExists && fileIsLocked)
                        {
                            new MessageBox().Show($"Eine Datei mit dem Namen '{exportPath}' existiert bereits und ist geöffnet.", "Datei existiert bereits", TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Error, TalrovelMessageBoxResult.Cancel);
                            return;
                        }
                        else if (fileExists && !fileIsLocked)
                        {
                            var dialog = new MessageBox().Show($"Eine Datei mit dem Namen '{exportPath}' existiert bereits.\nÜberschreiben oder abbrechen?", "Datei existiert bereits", TalrovelMessageBoxButton.OKCancel, TalrovelMessageBoxImage.Question, TalrovelMessageBoxResult.Cancel);
                            if (dialog == TalrovelMessageBoxResult.Cancel)
                            {
                                return;
                            }
                        }
                        // The whole master report is exported, not only the selected main child.
                        // ExportReportByPreviewFile raises PrintFileExported after conversion.
                        ExportReportByPreviewFile(masterReport, exportPath);
                    }
                }
            }
            else
            {
                // Non-master models take the interactive path: layout choice, then the exporter
                // dialog via the three-argument ExportReport.
                ReportLayout reportLayout = GetLayout(reportModel);
                if (reportLayout != null)
                {
                    ExportReport(reportModel, reportLayout);
                }
            }
        }

        /// <summary>
        /// Prüft ob eine Datei gesperrt (von einer anderen Anwendung geöffnet) ist
        /// </summary>
        /// <param name="path">Dateipfad</param>
        /// <returns></returns>
        public static bool IsFileLocked(string path) {
            // Opening for read and write with FileShare.None fails with an IOException while
            // another handle is open. That type also covers a missing file, which therefore
            // returns true. Exceptions that are not IOException, such as
            // UnauthorizedAccessException, propagate to the caller.
            try {
                using (File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) {
                    return false;
                }
            } catch (IOException) {
                return true;
            }
        }

        /// <summary>
        /// Erstellt einen Report.
        /// </summary>
        /// <param name="reportModel">Das Report-Model, welches designt werden soll.</param>
        public void CreateReport(object reportModel) {
            // No layout file is passed, so the designer starts a new list project. A user abort is
            // turned into IsCancelled, and the ListLabel instance is disposed either way.
            using (evrilix.Reporting.ListLabel ll = CreateListLabel(reportModel, null)) {
                try {
                    IsCancelled = false;
                    ll.Design(evrilix.Reporting.LlProject.List);
                } catch (evrilix.Reporting.LL_User_Aborted_Exception) {
                    IsCancelled = true;
                }
            }
        }

        /// <summary>
        /// Kopiert die Sub-Report-Layouts in das Layout-Verzeichnis des Report-Models.
        /// </summary>
        /// <param name="reportModel"></param>
        public void CreateSubLayouts(object reportModel) {
            // The folder name is the model's LayoutId. The type name is used for objects that are
            // not a ReportModel or whose LayoutId is null.
            var reportModelName = ((reportModel as ReportModel)?.LayoutId ?? reportModel.GetType().Name);
            var lyts = LayoutRepository.GetSubReportLayouts();
            // Target is <layouts path>/<model name>/SubReports; CreateDirectory also creates
            // missing parent folders.
            string path = Path.Combine(LayoutRepository.GetReportLayoutsPath(), reportModelName, "SubReports");
            if (!Directory.Exists(path)) {
                Directory.CreateDirectory(path);
            }
            foreach (ReportLayout lyt in lyts) {
                string tempPath = lyt.LayoutFileName;
                string newPath = Path.Combine(path, lyt.LayoutFile);
                // Any existing copy is deleted first because File.Copy without the overwrite flag
                // throws when the destination exists.
                if (File.Exists(newPath)) {
                    File.Delete(newPath);
                }
                File.Copy(tempPath, newPath);
                string replaceText = reportModelName;
                var subLayoutData = File.ReadAllText(newPath);
                // Replaces every occurrence of "ReportModel", in any letter case, in the copied
                // layout text with the model name. With the name "Auftrag", "reportmodel.Kunde"
                // becomes "Auftrag.Kunde".
                var final = Regex.Replace(subLayoutData, "ReportModel", replaceText, RegexOptions.IgnoreCase);
                File.WriteAllText(newPath, final);
            }
        }

        /// <summary>
        /// Designt einen vorhandenen Report.
        /// </summary>
        /// <param name="reportModel">Das Report-Model, welches designt werden soll.</param>
        /// <param name="reportLayout">Der Name des Layouts, welches designt werden soll.</param>
        public void DesignReport(object reportModel, ReportLayout reportLayout) {
            using (evrilix.Reporting.ListLabel ll = CreateListLabel(reportModel, reportLayout.LayoutFileName)) {
                try {
                    IsCancelled = false;
                    // The designer runs inside an LlDirectoryManager scope built from the layout
                    // file path, and that scope is disposed as soon as the designer closes.
                    using (new LlDirectoryManager(reportLayout.LayoutFileName)) {
                        ll.Design("", evrilix.Reporting.LlProject.List, reportLayout.LayoutFileName, false);
                    }
                } catch (evrilix.Reporting.LL_User_Aborted_Exception) {
                    IsCancelled = true;
                }
            }
        }

        /// <summary>
        /// Erstellt einen Report, speichert ihn in eine Datei und öffnet diese.
        /// </summary>
        /// <param name="reportModel">Das Report-Model, welches exportiert werden soll.</param>
        /// <param name="filename"></param>
        private async void ExportReportByPreviewFile(ReportModel reportModel, string filename = null) {
            // Being async void, the method returns to its caller at the first await, so callers
            // cannot wait for it or catch its errors. Failures are reported here in a message box
            // instead.
            evrilix.Reporting.PreviewFile previewFile = null;
            try {
                IsCancelled = false;
                using (_progressVisualizer?.Show(Properties.Resources.Progress_Titel_Report_erstellen)) {
                    previewFile = await SaveReportFromReportModelAsync(reportModel, null);
                    // Without an explicit path, the file name last chosen in the exporter dialog
                    // is used.
                    if (filename == null) {
                        filename = ExporterDialog.Filename;
                    }
                    // The preview file is converted to the target path, listeners are notified
                    // with that path, and the exported file is then started.
                    previewFile.ConvertTo(filename);
                    PrintFileExported?.Invoke(this, new PrintFileExportedEventArgs(filename));
                    Process.Start(filename);
                }
            } catch (evrilix.Reporting.LL_User_Aborted_Exception) {
                IsCancelled = true;
            } catch (Exception ex) {
                new MessageBox().Show(ex.Message, Properties.Resources.Progress_Titel_Report_erstellen, TalrovelMessageBoxButton.OK, TalrovelMessageBoxImage.Error, TalrovelMessageBoxResult.Cancel);
            } finally {
                previewFile?.Dispose();
            }
        }

        /// <summary>
        /// Null means "stop" to every caller. It is returned both when no layouts exist, after the
        /// management dialog has been shown instead, and when the selection dialog returns null.
        /// </summary>
        protected override ReportLayout GetLayout(object reportModel) {
            List<ReportLayout> availableLayouts = GetReportLayouts(reportModel).ToList();

            if (!availableLayouts.Any()) {
                // Keine Layouts für diesen ReportModel - öffne den Layout-Verwaltungs-Dialog
                VerwalteReportLayouts(reportModel);
                return null;
            } else {
                return ShowLayoutSelectionDialog(availableLayouts.ToArray());
            }
        }

        internal ReportLayout ShowLayoutSelectionDialog(ReportLayout[] availableLayouts) {
            // A single layout is returned without showing the dialog. Otherwise the combo box
            // selection opens with the first layout preselected.
            if (availableLayouts.Length == 1) {
                return availableLayouts.Single();
            }
            return _comboBoxSelectionDialog.Value.SelectSingle<ReportLayout>(
                availableLayouts, Properties.Resources.LayoutSelectionDialog_Mit_welchem_Layout_möchten_Sie_drucken, availableLayouts.First());
        }
        /// <summary>
        /// Reads the current environment on every call. A missing key gives null and false, while a
        /// present key returns true even when its value is null or empty.
        /// </summary>
        public bool TryGetEnvironmentValue(string key, out string value)
        {
            VariableEnvironment env = VariableEnvironmentProvider.CurrentEnvironment;
            if (env.ContainsKey(key))
            {
                value = env[key];
                return true;
            }
            value = null;
            return false;
        }
    }
}
