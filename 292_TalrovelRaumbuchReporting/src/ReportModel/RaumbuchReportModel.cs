using System.Collections.Generic;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Raumbuch.Reporting.ReportModel
{
    /// <summary>
    /// The room-book report as a data model, printed with the layout <c>layoutId</c>.
    /// </summary>
    public class RaumbuchReportModel : ReportDataModel
    {
        public RaumbuchReportModel(IEnumerable<Field> variables, IEnumerable<Table> tables, string layoutId, RaumbuchReportOptions optionen, bool isMainReport = true)
            : base(variables, tables, layoutId, optionen, "Raumbuch", null, isMainReport)
        {
        }
    }
}
