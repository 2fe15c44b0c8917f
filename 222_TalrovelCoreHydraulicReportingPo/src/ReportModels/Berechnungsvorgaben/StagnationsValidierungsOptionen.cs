using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportModels.Berechnungsvorgaben
{
    /// <summary>
    /// The stagnation validation settings as the report prints them.
    /// </summary>
    public class StagnationsValidierungsOptionen
    {
        public string AusstoßzeitBerechnungsArt { get; set; }
        public string MaxAusstoßzeit { get; set; }
        public string MaxStagnationszeit { get; set; }
        public Temperatur MaxPwcTemperatur { get; set; }
    }
}
