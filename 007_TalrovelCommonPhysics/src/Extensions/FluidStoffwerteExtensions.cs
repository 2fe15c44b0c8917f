/*
 * Extension methods on IFluid for mean property values over a temperature range and for the volume
 * change between two temperatures, all built on the fluid's GetDichte. The mean density is a plain
 * average of densities sampled in equal steps of at most 5 K, from the lower to the upper
 * temperature. The expansion compares the densities at the two end temperatures.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.Common.Physics.Extensions
{
    /// <summary>
    /// Extension-Methods für <see cref="IFluid"/> 
    /// </summary>
    public static class FluidStoffwerteExtensions
    {
        /// <summary>
        /// Largest step, in Kelvin, between two density samples in GetMittlereDichte.
        /// </summary>
        private const double TemperaturIntervallMax = 5.0;

        #region Public Methods

        /// <summary>
        /// Berechnet spezifische Wärmekapazität zwischen der minimalen und maximalen Temperatur. 
        /// </summary>
        public static SpezifischeWärmekapazität GetMittlereSpezifischeWärmeKapazität(this IFluid fluid, Temperatur temperaturMax, Temperatur temperaturMin)
        {
            // Returns the mean capacity stored on the fluid itself.
            return fluid.SpezifischeWärmekapazitätMittel;
        }

        /// <summary>
        /// Berechnet die mittlere Dichte zwischen zwei Temperaturen in °C.
        /// </summary>
        /// <returns>Mittlere Dichte. </returns>
        public static Dichte GetMittlereDichte(this IFluid fluid, Temperatur temperaturMax, Temperatur temperaturMin)
        {
            // The accepted range is 0 to 100 °C, and it is checked before any density is read.
            if (temperaturMax.InGradC > 100)
            {
                throw new ArgumentOutOfRangeException(nameof(temperaturMax), "Ermittlung der mittleren Dichte von Wasser: Maximaler Temperatur (100 °C) überschritten");
            }

            if (temperaturMin.InGradC < 0)
            {
                throw new ArgumentOutOfRangeException(nameof(temperaturMin), "Ermittlung der mittleren Dichte von Wasser: Minimale Temperatur (0 °C) unterschritten");
            }

            //Sonderfall: Berechnung nur für einen Temperaturwert
            if (temperaturMin == temperaturMax)
            {
                // Equal temperatures return the single density directly, because a zero spread
                // would otherwise make the step size 0/0.
                var dichteNurEinWert = fluid.GetDichte(temperaturMin);
                return dichteNurEinWert;
            }

            //Spreizung
            var spreizung = fluid.GetSpreizung(temperaturMin, temperaturMax);

            //Alle 5 Kelvin messen
            var summeDichten = 0d;
            var temperaturZaehler = temperaturMin;

            //Exakte Intervallschrittänge bei Spreizungen größer 5 K
            var exakteSchrittGroesse = new TemperaturDifferenz(spreizung.InKelvin / Math.Ceiling(spreizung.InKelvin / TemperaturIntervallMax));

            var anzahlZaehler = 0;
            var anzahlSchritte = Math.Ceiling(spreizung.InKelvin / TemperaturIntervallMax);
            // The step splits the spread into the fewest equal parts no wider than 5 K. Example: a
            // 12 K spread gives ceil(2.4) = 3 parts of 4 K, so the densities at min, min+4, min+8
            // and min+12 are averaged.
            while (anzahlZaehler <= anzahlSchritte)
            {
                summeDichten += fluid.GetDichte(anzahlZaehler < anzahlSchritte ? temperaturZaehler : temperaturMax).InKgProM3;
                temperaturZaehler += exakteSchrittGroesse;
                anzahlZaehler++;
            }

            // Dividing by the sample count makes this the arithmetic mean of the sampled
            // densities.
            var mittlereDichte = new Dichte(summeDichten / anzahlZaehler);
            return mittlereDichte;
        }

        /// <summary>
        /// Berechnet die Volumenreduzierung ohne Berücksichtigung der Kältemittelanteile.
        /// </summary>
        /// <param name="startWert">Kälteste Temperatur.</param>
        /// <param name="endWert">Wärmste Temperatur.</param>
        public static Verhältnis GetWärmeAusdehnung(this IFluid fluid, Temperatur startWert, Temperatur endWert)
        {
            var dichteStart = fluid.GetDichte(startWert);
            var dichteEnde = fluid.GetDichte(endWert);
            // The volume change is referred to the end density: -(ρEnd − ρStart)/ρEnd. Example:
            // 1000 kg/m³ at the start and 980 at the end give 20/980 ≈ 0.0204, returned as about
            // 2.04 %. A denser end gives a negative ratio.
            var diff = dichteEnde - dichteStart;

            //Wärmeausdehnung bezogen auf die dichte bei Volllast
            var volumen = -1.0 / dichteEnde.InKgProM3 * diff.InKgProM3;

            var result = Verhältnis.FromProzent(volumen * 100);

            return result;
        }

        #endregion
    }
}
