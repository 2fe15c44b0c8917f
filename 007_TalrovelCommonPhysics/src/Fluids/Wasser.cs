/*
 * Supplies temperature-dependent properties of water as an IFluid. Thermal conductivity and vapour
 * pressure come from tables that become SplineKennlinie curves once, on first use. Density, both
 * viscosities and specific heat are closed-form approximations in °C. The mean specific heat is a
 * constant 4190 J/(kg·K), separate from the temperature-dependent GetSpezifischeWärmeKapazität.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.Physics.Properties;

namespace Talrovel.Common.Physics.Fluids
{
    /// <summary>
    ///     Stoffwerte von Wasser bei verschiedenen Temperaturen
    /// </summary>
    [Serializable]
    public class Wasser : IFluid
    {
        /// <summary>
        /// Shared instance; the class keeps no instance state.
        /// </summary>
        public static IFluid Fluid = new Wasser();

        private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeiten);
        private static readonly Lazy<SplineKennlinie> VerdampfungsDrücke = new Lazy<SplineKennlinie>(CreateVerdampfungsDrücke);

        // ReSharper disable InconsistentNaming
        private static SplineKennlinie CreateWärmeleitfähigkeiten()
        {
            // Each pair is °C with W/(m·K), from 0 to 100 °C in 10 K steps.
            var list = new List<WertePaar>
            {
                new WertePaar(0, 0.562),
                new WertePaar(10, 0.582),
                new WertePaar(20, 0.5995),
                new WertePaar(30, 0.615),
                new WertePaar(40, 0.6286),
                new WertePaar(50, 0.6405),
                new WertePaar(60, 0.6508),
                new WertePaar(70, 0.6596),
                new WertePaar(80, 0.6670),
                new WertePaar(90, 0.673),
                new WertePaar(100, 0.6776)
            };

            return new SplineKennlinie(list);
        }

        /// <summary>
        ///     in bar absolut
        /// </summary>
        private static SplineKennlinie CreateVerdampfungsDrücke()
        {
            // The step narrows to 5 K between 100 and 110 °C, where the value passes 1.01 bar.
            var list = new List<WertePaar>
            {
                new WertePaar(10, 0.01),
                new WertePaar(20, 0.02),
                new WertePaar(30, 0.04),
                new WertePaar(40, 0.07),
                new WertePaar(50, 0.12),
                new WertePaar(60, 0.20),
                new WertePaar(70, 0.31),
                new WertePaar(80, 0.47),
                new WertePaar(90, 0.70),
                new WertePaar(100, 1.01),
                new WertePaar(105, 1.21),
                new WertePaar(110, 1.43),
                new WertePaar(120, 1.98),
                new WertePaar(130, 2.70),
                new WertePaar(140, 3.61),
                new WertePaar(150, 4.76),
                new WertePaar(160, 6.18)
            };

            return new SplineKennlinie(list);
        }

        public string DisplayName => Resources.Fluid_Wasser;

        public override string ToString()
        {
            return DisplayName;
        }

        /// <summary>Der prozentuale Anteil von Glykol+ am Gesamtvolumen.</summary>
        /// <remarks>Die Restmenge ist VE-Wasser</remarks>
        public Verhältnis GlykolGehalt
        {
            get { return Verhältnis.FromProzent(0); }
        }

        public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel
        {
            get { return SpezifischeWärmekapazität.FromJouleProKgUndKelvin(4190); }
        }

        public Dichte GetDichte(Temperatur temperatur)
        {
            // The branch keeps the base of Math.Pow non-negative, because a negative base with the
            // fractional exponent 1.65 returns NaN; at or below 4 °C the value is 1000. For
            // example, 24 °C gives 1000 − 2^1.65, about 1000 − 3.14 = 996.86.
            var result = temperatur.InGradC > 4
                ? new Dichte(1000 - Math.Pow((temperatur.InGradC - 4) / 10, 1.65))
                : new Dichte(1000);

            return result;
        }

        public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur)
        {
            // At 0 °C the result is the numerator 0.001795. At 20 °C the divisor is 1 + 0.72 +
            // 0.074 = 1.794, giving about 0.001001.
            var result = new DynamischeViskosität(0.001795 / (1 + 0.036 * temperatur.InGradC + 0.000185 * temperatur.InGradC * temperatur.InGradC));

            return result;
        }

        public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur)
        {
            // At 20 °C the divisor is 1 + 0.674 + 0.0884 = 1.7624, giving about 1.01e-6.
            var result = new KinematischeViskosität(0.00000178 / (1 + 0.0337 * temperatur.InGradC + 0.000221 * temperatur.InGradC * temperatur.InGradC));

            return result;
        }

        public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur)
        {
            return Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion(temperatur.InGradC));
        }

        internal SpezifischeWärmekapazität GetSpezifischeWärmeKapazität(Temperatur temperatur)
        {
            // Only even powers of x are used, so the curve is symmetric about 40 °C and has its
            // minimum of 4180 there. For example, 200 °C gives x = 0.5, x² = 0.25 and x⁴ = 0.0625,
            // so 1000 · 4.4925 = 4492.5.
            var x = (temperatur.InGradC - 40) / 320;
            var x2 = x * x;
            var result = new SpezifischeWärmekapazität(1000 * (4.18 + x2 + x2 * x2));

            return result;
        }

        public Druck GetVerdampfungsDruck(Temperatur temperatur)
        {
            // The table values are bar absolute, and the curve is evaluated at the temperature in
            // °C.
            return Druck.FromBar(VerdampfungsDrücke.Value.ErzeugendeFunktion(temperatur.InGradC));
        }
    }
}
