/*
 * Collects one exchanger side's intermediate values per iteration. Mean temperature, transfer
 * units and capacity ratio are written first; Reynolds, Prandtl, conductivity and film coefficient
 * follow, and the power step reads them.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Physics.WärmetauscherBerechnung
{
    internal class WärmetauscherSeitenBerechnungsErgebnis
    {
        public double KapazitätsstromVerhältnis { get; set; }
        public Temperatur MittlereFluidTemperatur { get; set; }
        public double PrandtlZahl { get; set; }
        public double ReynoldsZahl { get; set; }
        public double TemperaturÄnderungsGrad { get; set; }
        public Wärmeleitfähigkeit WärmeleitfähigkeitFluid { get; set; }
        public Wärmeübertragungskoeffizient Wärmeübergangskoeffizient { get; set; }
        public double ÜbertragungsEinheiten { get; set; }
    }
}
