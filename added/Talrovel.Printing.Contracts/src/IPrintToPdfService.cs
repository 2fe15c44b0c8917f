using System.Globalization;

namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Druckt Reports ohne Oberfläche in PDF-Dateien und öffnet ihr Layout im Designer.
    /// </summary>
    public interface IPrintToPdfService
    {
        void ExportReport(ReportModel reportModel, string outputFileName, CultureInfo cultureInfo = null);

        void DesignReport(ReportModel reportModel);
    }
}
