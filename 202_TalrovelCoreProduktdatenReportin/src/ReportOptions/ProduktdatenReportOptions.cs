/*
 * Options of the product data report: CreateDefault starts with an empty variable list, and the
 * report model is carried at run time only.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Talrovel.Core.Produktdaten.Reporting.ReportModels;
using Talrovel.Printing.Contracts;

namespace Talrovel.Core.Produktdaten.Reporting.ReportOptions
{
	/// <summary>
	/// Optionen des Produktdatenreports.
	/// </summary>
	public class ProduktdatenReportOptions : ReportOptionen
	{
		public static ProduktdatenReportOptions CreateDefault()
		{
			return new ProduktdatenReportOptions { Variables = new List<PrintVariable>() };
		}

		/// <summary>
		/// XmlIgnore leaves the model out of serialized options, so options read back have none.
		/// </summary>
		[XmlIgnore]
		public ProduktdatenReportModel ReportModel { get; set; }
	}
}
