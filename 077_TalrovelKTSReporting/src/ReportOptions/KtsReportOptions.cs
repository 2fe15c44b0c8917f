/*
 * Report options for the KTS report: the defaults take the base cover-sheet variables and add one
 * table-of-contents variable.
 */
using Talrovel.Printing.Contracts;
using Talrovel.KTS.Reporting.ReportModels;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Talrovel.KTS.Reporting.ReportOptions
{
    public class KtsReportOptions : DeckblattReportOptionen
    {
        public static new KtsReportOptions CreateDefault()
        {
            var zusatzVars = new List<PrintVariable>(new[]
            {
                new PrintVariable() { Id = "Inhaltsverzeichnis", Name = "Inhaltsverzeichnis" }
            });
            // The list returned by the base defaults is extended in place, and the new options
            // take that same list.
            var baseVars = DeckblattReportOptionen.CreateDefault().Variables;
            baseVars.AddRange(zusatzVars);
            var kts = new KtsReportOptions();
            kts.Variables = baseVars;
            return kts;
        }

        /// <summary>
        /// XmlIgnore keeps the attached report model out of serialized options.
        /// </summary>
        [XmlIgnore]
        public KtsReportDataModel ReportModel { get; set; }
    }
}
