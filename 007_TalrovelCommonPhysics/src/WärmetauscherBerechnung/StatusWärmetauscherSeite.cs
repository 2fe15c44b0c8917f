/*
 * Holds one exchanger side's inlet and outlet temperatures and mass flow; the calculation services
 * overwrite the outlet temperature on each trial and then read its mean and span.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Physics.WärmetauscherBerechnung
{
    public class StatusWärmetauscherSeite
    {
        public Temperatur Austrittstemperatur { get; set; }
        public Temperatur Eintrittstemperatur { get; set; }
        public Domaintypes.Hydraulik.Massenstrom Massenstrom { get; set; }

        internal Temperatur MittlereTemperatur => Temperatur.FromGradC(Eintrittstemperatur.InGradC + Austrittstemperatur.InGradC) / 2.0;

        public TemperaturDifferenz GetTemperaturDifferenz()
        {
            // The absolute value keeps the span positive both for the cooling primary side and for
            // the warming secondary side.
            return new TemperaturDifferenz(System.Math.Abs(Austrittstemperatur.InGradC - Eintrittstemperatur.InGradC));
        }
    }
}
