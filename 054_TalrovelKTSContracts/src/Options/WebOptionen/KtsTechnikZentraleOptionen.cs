/*
 * Plant-room settings: set-up areas for two kinds of unit, ceiling height and access width in
 * metres, and three flags that switch individual size and access checks, all off by default.
 */
namespace Talrovel.KTS.Contracts.Options.WebOptionen
{
    public class KtsTechnikZentraleOptionen
    {
        public KtsAufstellfläche AufstellflächeThermoBox { get; set; }
        public KtsAufstellfläche AufstellflächeThermoTank { get; set; }

        public double DeckenHöheInMeter { get; set; }

        public bool IstAufstellmaßValidierungThermoBoxEnabled { get; set; }

        public bool IstAufstellmaßValidierungThermoTankEnabled { get; set; }

        public bool IstZugangsValidierungThermoTankEnabled { get; set; }
        public double ZugangsBreiteInMeter { get; set; }
    }
}
