/*
 * Holds one imported measurement row: the date and time of day kept separately, the inlet
 * temperature in °C, and the flow. Processing overwrites the flow in place when normalising.
 */
using System;

namespace Talrovel.KTS.Services.Bedarfsermittlung
{
    public class Messwert
    {
        /// <summary>
        /// Datumsanteil
        /// </summary>
        public DateTime Datum { get; set; }

        /// <summary>
        /// Messwert: Temperatur am Warmwasserzulauf in °C
        /// </summary>
        public double Temperatur { get; set; }

        /// <summary>
        /// Zeitanteil
        /// </summary>
        public TimeSpan Uhrzeit { get; set; }

        /// <summary>
        /// Messwert: Zugewanderter Volumenstrom am Warmwasserzulauf
        /// </summary>
        public double Volumenstrom { get; set; }
    }
}
