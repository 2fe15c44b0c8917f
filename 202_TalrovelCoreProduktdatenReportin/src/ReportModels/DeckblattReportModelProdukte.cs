/*
 * Cover page model of the product data report, which hands the two version strings to the report
 * as string fields.
 */
using System.Collections.Generic;
using Talrovel.Printing.Contracts;
using Talrovel.Printing.Contracts.UniversalReportModel;

namespace Talrovel.Core.Produktdaten.Reporting.ReportModels
{
	/// <summary>
	/// Deckblatt des Produktdatenreports mit Name und Nummer der Studio-Version.
	/// </summary>
	public class DeckblattReportModelProdukte : ReportModel
	{
		public string StudioVersionName { get; set; }

		public string StudioVersionNumber { get; set; }

		public override IEnumerable<Field> GetVariables()
		{
			return new[]
			{
				new Field("StudioVersionName", typeof(string), StudioVersionName),
				new Field("StudioVersionNumber", typeof(string), StudioVersionNumber)
			};
		}

		/// <summary>
		/// GetVariables reads the properties on every call, so there is nothing to refresh.
		/// </summary>
		public override void Refresh()
		{
		}
	}
}
