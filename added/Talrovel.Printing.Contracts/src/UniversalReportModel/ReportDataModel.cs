using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Printing.Contracts.UniversalReportModel
{
    /// <summary>
    /// Ein Report als fertiges Datenmodell: Variablen (Felder auf oberster Ebene) und Tabellen,
    /// mit der Layout-Id, den Optionen und dem Namen der Haupttabelle (DataMember).
    /// </summary>
    public class ReportDataModel : ReportModel
    {
        /// <param name="dataMember">Name der Haupttabelle; ohne ihn die erste Tabelle.</param>
        /// <param name="dataVersion">Von den Aufrufern nicht belegt.</param>
        /// <param name="clientVersion">Von den Aufrufern nicht belegt.</param>
        public ReportDataModel(IEnumerable<Field> variables, IEnumerable<Table> tables, string layoutId, ReportOptionen optionen,
            string reportBezeichnung = null, string dataMember = null, bool isMainReport = true, string dataVersion = null, string clientVersion = null)
        {
            AddVariables(variables ?? new Field[0]);
            Tables = tables?.ToArray() ?? new Table[0];
            LayoutId = layoutId;
            Optionen = optionen ?? Optionen;
            ReportBezeichnung = reportBezeichnung;
            DataMember = dataMember ?? Tables.FirstOrDefault()?.Name;
            IsMainReport = isMainReport;
        }

        public IEnumerable<Table> Tables { get; }

        public string DataMember { get; }

        public bool IsMainReport { get; }

        /// <summary>
        /// Die Daten stehen fest; abgeleitete Modelle laden sie hier neu.
        /// </summary>
        public override void Refresh()
        {
        }
    }
}
