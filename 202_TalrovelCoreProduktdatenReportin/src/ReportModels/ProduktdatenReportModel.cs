using System.Collections.Generic;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Core.Produktdaten.Reporting.ReportModels
{
	/// <summary>
	/// Datenmodell des Produktdatenreports: die Tabelle der Artikel.
	/// </summary>
	public class ProduktdatenReportModel : ReportDataModel
	{
		public ProduktdatenReportModel(IEnumerable<Table> tables)
			: base(null, tables, "ProduktdatenReport", null, "Produktdaten Report")
		{
		}
	}
}
