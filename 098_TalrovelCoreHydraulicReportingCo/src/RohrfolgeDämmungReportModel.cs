/*
 * Plain report row whose five columns, Medium, Teilstreckentyp, Rohrfolge, Dämmung and
 * Wärmeleitfähigkeit, are all preformatted strings.
 */
using System;
namespace Talrovel.Core.Hydraulic.Reporting.Common
{
    public class RohrfolgeDämmungReportModel
    {
        public String Medium { get; set; }
        public String Teilstreckentyp { get; set; }
        public String Rohrfolge { get; set; }
        public String Dämmung { get; set; }
        public String Wärmeleitfähigkeit { get; set; }
    }
}
