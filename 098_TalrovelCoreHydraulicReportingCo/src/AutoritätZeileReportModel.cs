/*
 * Plain report row holding a Bezeichnung and three double values: Autorität, AutoritätMin and
 * AutoritätMax.
 */
using System;
namespace Talrovel.Core.Hydraulic.Reporting.Common
{
    public class AutoritätZeileReportModel
    {

        public Double Autorität { get; set; }
        public Double AutoritätMin { get; set; }
        public Double AutoritätMax { get; set; }


        public String Bezeichnung { get; set; }
    }
}
