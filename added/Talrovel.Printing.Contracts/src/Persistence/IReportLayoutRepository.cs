using System.Collections.Generic;

namespace Talrovel.Printing.Contracts.Persistence
{
    /// <summary>
    /// Liefert die Layouts eines Report-Models.
    /// </summary>
    public interface IReportLayoutRepository
    {
        IEnumerable<ReportLayout> GetReportLayouts(object reportModel);
    }
}
