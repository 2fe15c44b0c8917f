/*
 * Plain data row that pairs a type and a label with a numeric value and the text of its unit.
 */
namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels.Berechnungsvorgaben
{
    public class HydrantenOptionenTabellenZeile
    {
        public string Typ { get; set; }
        public string Bezeichnung { get; set; }
        public double Wert { get; set; }
        public string Einheit { get; set; }
    }
}
