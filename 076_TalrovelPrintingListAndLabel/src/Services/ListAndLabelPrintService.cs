using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using evrilix.Reporting;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.Persistence;
using Talrovel.Printing.Contracts.Variables;

namespace Talrovel.Printing.ListAndLabel.Services
{
    /// <summary>
    /// Druck-Service über List &amp; Label: findet die Layouts eines Report-Models, erstellt für jede
    /// Aktion ein neues ListLabel und exportiert Reports in Dateien oder Vorschau-Dateien. Welches
    /// Layout gedruckt wird, entscheidet die abgeleitete Klasse.
    /// </summary>
    public abstract class ListAndLabelPrintService
    {
        private readonly string _tempDirectory;
        private readonly Func<ISeitenLayoutOptionen> _seitenLayoutOptionenFactory;

        protected ListAndLabelPrintService(string tempDirectory, Func<ISeitenLayoutOptionen> seitenLayoutOptionenFactory, IVariableEnvironmentProvider variableEnvironmentProvider)
        {
            _tempDirectory = tempDirectory;
            _seitenLayoutOptionenFactory = seitenLayoutOptionenFactory;
            VariableEnvironmentProvider = variableEnvironmentProvider;
        }

        /// <summary>
        /// Meldet den Fortschritt beim Erstellen der Teil-Reports; setzt ein Empfänger IsCanceled, wird abgebrochen.
        /// </summary>
        public event EventHandler<ProgressEvent> PrintProgess;

        /// <summary>
        /// True, wenn der Benutzer den letzten Design- oder Exportvorgang abgebrochen hat.
        /// </summary>
        public bool IsCancelled { get; protected set; }

        public IVariableEnvironmentProvider VariableEnvironmentProvider { get; }

        public ReportLayoutRepository LayoutRepository { get; protected set; } = new ReportLayoutRepository();

        public IEnumerable<ReportLayout> GetReportLayouts(object reportModel)
        {
            return LayoutRepository.GetReportLayouts(reportModel);
        }

        /// <summary>
        /// Das Layout, mit dem <paramref name="reportModel"/> gedruckt wird; null, wenn keines gewählt wurde.
        /// </summary>
        protected abstract ReportLayout GetLayout(object reportModel);

        protected ListLabel CreateListLabel(object reportModel, string layoutFileName)
        {
            return ListLabelCreator.CreateListLabel(reportModel, Path.Combine(_tempDirectory, "Reports"), VariableEnvironmentProvider,
                _seitenLayoutOptionenFactory, CultureInfo.CurrentUICulture, layoutFileName ?? string.Empty);
        }

        /// <summary>
        /// Exportiert den Report mit dem Layout in die Datei; ein Abbruch des Benutzers setzt <see cref="IsCancelled"/>.
        /// </summary>
        public void ExportReport(object reportModel, ReportLayout reportLayout, LlExportTarget exportTarget, string filename)
        {
            IsCancelled = false;
            try
            {
                using (var listLabel = CreateListLabel(reportModel, reportLayout.LayoutFileName))
                {
                    listLabel.Export(new ExportConfiguration(exportTarget, filename, reportLayout.LayoutFileName) { ShowResult = true });
                }
            }
            catch (LL_User_Aborted_Exception)
            {
                IsCancelled = true;
            }
        }

        /// <summary>
        /// Erstellt die Vorschau-Datei des Reports: bei einem <see cref="MasterReportModel"/> die Seiten
        /// aller zu druckenden Teil-Reports nacheinander, jeder mit seinem Layout. Ohne Layout bricht
        /// der Vorgang mit <see cref="LL_User_Aborted_Exception"/> ab.
        /// </summary>
        public Task<PreviewFile> SaveReportFromReportModelAsync(ReportModel reportModel, PreviewFile previewFile)
        {
            return Task.Run(() =>
            {
                if (reportModel is MasterReportModel masterReportModel)
                {
                    for (var index = 0; index < masterReportModel.ReportModels.Count; index++)
                    {
                        var subreportModel = masterReportModel.ReportModels[index];
                        if (!subreportModel.Print)
                        {
                            continue;
                        }
                        var progress = new ProgressEvent(subreportModel.ReportBezeichnung, masterReportModel.ReportModels.Count) { ProgressValue = index };
                        PrintProgess?.Invoke(this, progress);
                        if (progress.IsCanceled)
                        {
                            throw new LL_User_Aborted_Exception();
                        }
                        previewFile = SaveReport(subreportModel, previewFile);
                    }
                    return previewFile;
                }
                return SaveReport(reportModel, previewFile);
            });
        }

        private PreviewFile SaveReport(ReportModel reportModel, PreviewFile previewFile)
        {
            var layout = GetLayout(reportModel) ?? throw new LL_User_Aborted_Exception();
            var spoolFile = Path.Combine(_tempDirectory, Guid.NewGuid().ToString("N") + ".tmp");
            using (var listLabel = CreateListLabel(reportModel, layout.LayoutFileName))
            {
                listLabel.Export(new ExportConfiguration(LlExportTarget.Prv, spoolFile, layout.LayoutFileName));
            }
            File.Delete(spoolFile);
            var pages = new PreviewFile(Path.ChangeExtension(spoolFile, "LL"), true);
            if (previewFile == null)
            {
                return pages;
            }
            using (pages)
            {
                previewFile.Append(pages);
            }
            return previewFile;
        }
    }
}
