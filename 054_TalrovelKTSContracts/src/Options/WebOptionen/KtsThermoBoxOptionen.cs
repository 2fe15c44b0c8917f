/*
 * Options for the box units: a fixed article number, minimum and maximum count, optional limits
 * and temperatures where null means none was given, a design variant and two feature flags.
 */
namespace Talrovel.KTS.Contracts.Options.WebOptionen
{
    public class KtsThermoBoxOptionen
    {
        public string FestgelegteArtikelNummer { get; set; }
        public int MaximalAnzahlThermoboxen { get; set; }

        public double? MaximalerDruckVerlustInHPa { get; set; }
        public int MindestAnzahlThermoboxen { get; set; }
        public double? SpitzenvolumenstromNachDinInLtrProSek { get; set; }

        public double? TemperaturPwcInGradCelsius { get; set; }

        public double? TemperaturPwhInGradCelsius { get; set; }

        public ThermoBoxAusführung ThermoBoxAusführung { get; set; }

        public bool Spülbar { get; set; }

        public bool BacNet { get; set; }
    }
}
