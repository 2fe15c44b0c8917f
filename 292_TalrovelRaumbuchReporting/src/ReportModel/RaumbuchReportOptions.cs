using System.Collections.Generic;
using Talrovel.Printing.Contracts;

namespace Talrovel.Raumbuch.Reporting.ReportModel
{
    /// <summary>
    /// Options of the room-book report: the four parts that can be printed and the filter of the
    /// buildings printed in the room book ("1-3, 5"; empty prints all).
    /// </summary>
    public class RaumbuchReportOptions : ReportOptionen
    {
        public string GebäudeFilter { get; set; }

        public static RaumbuchReportOptions CreateDefault()
        {
            return new RaumbuchReportOptions
            {
                Variables = new List<PrintVariable>
                {
                    new PrintVariable { Id = "Erfassungsbogen", Name = "Erfassungsbogen" },
                    new PrintVariable { Id = "Raumtypen", Name = "Raumtypen" },
                    new PrintVariable { Id = "Raumübersicht", Name = "Raumübersicht" },
                    new PrintVariable { Id = "Raumbuch", Name = "Raumbuch" }
                }
            };
        }
    }
}
