using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Printing.Contracts
{
    /// <summary>
    /// Ein Report aus mehreren Teil-Reports (z. B. Deckblatt und Berechnung), die nacheinander
    /// gedruckt werden; alle teilen die Optionen des Master-Reports.
    /// </summary>
    public class MasterReportModel : ReportModel
    {
        public MasterReportModel(ReportOptionen optionen, IEnumerable<ReportModel> reportModels)
        {
            Optionen = optionen;
            ReportModels = reportModels.ToList();
        }

        public IList<ReportModel> ReportModels { get; }

        public override void Refresh()
        {
            foreach (var reportModel in ReportModels)
            {
                reportModel.Refresh();
            }
        }
    }
}
