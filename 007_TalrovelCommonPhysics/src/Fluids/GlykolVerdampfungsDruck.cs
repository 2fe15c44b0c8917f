/*
 * Supplies the vapour pressure of the glycol mixture for GlykolN58 from a table that maps °C to
 * bar between 50 and 160 °C. The table becomes a SplineKennlinie once, on first use, and is shared
 * across all instances.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;

namespace Talrovel.Common.Physics.Fluids
{
    internal class GlykolVerdampfungsDruck
    {
        private static readonly Lazy<SplineKennlinie> VerdampfungsDrücke = new Lazy<SplineKennlinie>(CreateVerdampfungsDrücke);

        private static SplineKennlinie CreateVerdampfungsDrücke()
        {
            var list = new List<WertePaar>
            {
                new WertePaar(50, 0.1),
                new WertePaar(60, 0.2),
                new WertePaar(70, 0.3),
                new WertePaar(80, 0.4),
                new WertePaar(90, 0.6),
                new WertePaar(100, 0.9),
                new WertePaar(110, 1.23),
                new WertePaar(120, 1.7),
                new WertePaar(130, 2.33),
                new WertePaar(140, 3.13),
                new WertePaar(150, 4.15),
                new WertePaar(160, 5.41)
            };


            return new SplineKennlinie(list);
        }

        public Druck GetVerdampfungsDruck(Temperatur temperatur)
        {
            // Evaluates the curve at the temperature in °C and reads the value as bar; for
            // example, 100 °C gives 0.9 bar.
            return Druck.FromBar(VerdampfungsDrücke.Value.ErzeugendeFunktion(temperatur.InGradC));
        }
    }
}
