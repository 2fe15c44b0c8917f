/*
 * Holds one row of a pressure-stage statistics table: a label, one preformatted string per system
 * column, a total and a unit, each settable so the row is filled field by field.
 */
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Properties;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels
{
    public class DruckstufenStatistik
    {
        public string Bezeichnung { get; set; }
        public string ValuePwc { get; set; }
        public string ValueNpw { get; set; }
        public string ValueHydr { get; set; }
        public string ValuePwh { get; set; }
        public string ValuePwcc { get; set; }
        public string ValuePwhc { get; set; }
        public string ValuePwcAb { get; set; }
        public string ValueGesamt { get; set; }
        public string Einheit { get; set; }


        /// <summary>
        /// Leaves every value null until it is assigned.
        /// </summary>
        public DruckstufenStatistik() { }

    }
}
