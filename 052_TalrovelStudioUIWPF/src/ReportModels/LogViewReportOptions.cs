/*
 * Print options for the log report: CreateDefault starts with an empty variable list, and
 * ReportModel is excluded from XML, so it is null after deserializing.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Talrovel.Printing.Contracts;

namespace Talrovel.Studio.UI.WPF.ReportModels
{
    /// <summary>
    /// Options of the log pane's report.
    /// </summary>
    public class LogViewReportOptions : ReportOptionen
    {
        public static LogViewReportOptions CreateDefault()
        {
            return new LogViewReportOptions { Variables = new List<PrintVariable>() };
        }

        [XmlIgnore]
        public LogViewReportModel ReportModel { get; set; }
    }
}
