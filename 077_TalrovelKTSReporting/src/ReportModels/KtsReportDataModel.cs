/*
 * Report data model labelled "KTS Report", plus extension helpers that return the full paths of
 * its two layout files.
 */
using Talrovel.KTS.Reporting.ReportOptions;
using Talrovel.Printing.Contracts.UniversalReportModel;
using System.Collections.Generic;
using System.IO;

namespace Talrovel.KTS.Reporting.ReportModels
{
    public class KtsReportDataModel : ReportDataModel
    {
        public KtsReportDataModel(IEnumerable<Field> variables, IEnumerable<Table> tables, string layoutId, KtsReportOptions optionen, bool isMainReport = true) : base(variables, tables, layoutId, optionen, "KTS Report", null, isMainReport, null, null)
        {
            // The same label also goes to the base constructor as its name argument.
            ReportBezeichnung = "KTS Report";
        }

        /// <summary>
        /// Lets callers outside the class hierarchy raise the base change notification.
        /// </summary>
        public void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
        }
    }

    public static class KtsExtensions
    {
        public static string GetKtsReportLayoutFilename(this KtsReportDataModel model)
        {
            return GetFileName(@"ReportLayouts\KtsReport\KtsReport.lst");
        }

        public static string GetKtsMasterReportLayoutFilename(this KtsReportDataModel model)
        {
            return GetFileName(@"ReportLayouts\KtsReport\MasterReport.lst");
        }

        /// <summary>
        /// Paths resolve against the process working directory, not the program folder, so the
        /// result depends on where the program was started; the relative part keeps its backslashes
        /// as written.
        /// </summary>
        private static string GetFileName(string path)
        {
            var currentDirectory = Directory.GetCurrentDirectory();
            var fileNamePath = Path.Combine(currentDirectory, path);
            return fileNamePath;
        }
    }
}
