using System;
using System.Collections.Generic;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Printing.Contracts;

namespace Talrovel.Printing.UI
{
    /// <summary>
    /// Exportiert Reports mit einem ihrer Layouts.
    /// </summary>
    public interface IPrintService
    {
        /// <summary>True, wenn der Benutzer den letzten Vorgang abgebrochen hat.</summary>
        bool IsCancelled { get; }

        IEnumerable<ReportLayout> GetReportLayouts(object reportModel);

        /// <summary>Fragt Layout, Ziel und Datei und exportiert den Report.</summary>
        void ExportReport(object reportModel);

        void ExportReport(object reportModel, ReportLayout reportLayout, bool isGesamtDoku = false);

        /// <summary>Exportiert den Report als PDF in das Dokumentverzeichnis.</summary>
        void ExportReportToPdf(ReportModel reportModel);
    }

    /// <summary>
    /// Erstellt und bearbeitet die Layouts eines Reports.
    /// </summary>
    public interface IReportDesigner
    {
        IEnumerable<ReportLayout> GetReportLayouts(object reportModel);

        void CreateReport(object reportModel);

        void CreateSubLayouts(object reportModel);

        void DesignReport(object reportModel, ReportLayout reportLayout);
    }

    /// <summary>
    /// Druck-Service mit Oberfläche: Vorschau, Layout-Verwaltung und Export.
    /// </summary>
    public interface IPrintServiceUI : IPrintService
    {
        event EventHandler<PrintFileExportedEventArgs> PrintFileExported;

        event EventHandler<ProgressEvent> PrintProgess;

        IDisposable CreatePrintPreviewControl(ReportModel reportModel, EditProjectDataHandler editProjectData, EditApplicationDataHandler editApplicationData);

        void VerwalteReportLayouts(object reportModel);

        bool TryGetEnvironmentValue(string key, out string value);
    }

    /// <summary>
    /// Ein Report wurde in die Datei <see cref="ExportedFileName"/> exportiert.
    /// </summary>
    public class PrintFileExportedEventArgs : EventArgs
    {
        public PrintFileExportedEventArgs(string fileName)
        {
            ExportedFileName = fileName;
        }

        public string ExportedFileName { get; }
    }
}
