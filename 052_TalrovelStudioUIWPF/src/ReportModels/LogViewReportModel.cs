/*
 * Carries the log pane's text; Lines stays stale until Refresh splits LogText anew and raises the
 * change notice for Lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Printing.Contracts;

namespace Talrovel.Studio.UI.WPF.ReportModels
{
    /// <summary>
    /// Report of the log pane: its text, one report line per log line.
    /// </summary>
    public class LogViewReportModel : ReportModel
    {
        public LogViewReportModel()
        {
            ReportBezeichnung = "Protokoll";
            LayoutId = "LogView";
            DefaultReportFileName = "Protokoll";
        }

        public string LogText { get; set; }

        public IList<string> Lines { get; private set; } = new List<string>();

        public override void Refresh()
        {
            // Null text gives one empty line, and empty lines are kept, so a trailing newline adds
            // an empty last entry.
            Lines = (LogText ?? string.Empty).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
            OnPropertyChanged(nameof(Lines));
        }
    }
}
