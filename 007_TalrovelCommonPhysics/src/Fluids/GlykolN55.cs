/*
 * Represents a water-glycol mix with 55 % glycol as an IFluid. Conductivity, density and kinematic
 * viscosity are read from static spline curves between 0 and 100 °C, and each result is scaled
 * from table units into SI units. The curve tables are created once, on first use, through Lazy.
 * Vapour pressure goes to a static GlykolVerdampfungsDruck, and mean specific heat is the constant
 * 3400 J/(kg·K). Instances hold no state, so the shared Fluid and any new one return the same
 * values.
 */
namespace Talrovel.Common.Physics.Fluids
{
    using System;
    using System.Collections.Generic;

    using Domaintypes;
    using Domaintypes.Hydraulik;
    using Domaintypes.Thermodynamik;

    using Kennlinien;

    using Properties;

    [Serializable]
    public class GlykolN55 : IFluid
    {
        public Verhältnis GlykolGehalt => Verhältnis.FromProzent(55);

        public string DisplayName => Resources.Fluid_GlykolN55;

        public override string ToString()
        {
            return this.DisplayName;
        }

        public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(3400);

        public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur)
        {
            // The curve gives W/(m·K) directly: 0.377 at 20 °C is returned as 0.377 W/(m·K).
            return Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion(temperatur.InGradC));
        }

        public Dichte GetDichte(Temperatur temperatur)
        {
            // Multiplies g/cm³ by 1000 for kg/m³, so the 20 °C point 1.079 yields 1079 kg/m³.
            return Dichte.FromKgProM3((Dichten.Value.ErzeugendeFunktion(temperatur.InGradC) * 1000));
        }

        public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur)
        {
            // Divides mm²/s by 1e6 for m²/s, so the 20 °C point 4.95 yields 4.95e-6 m²/s.
            return KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion(temperatur.InGradC) / 1e6);
        }

        public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur)
        {
            throw new NotImplementedException();
        }

        private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK()
        {
            // Conductivity in W/(m·K) from 0.367 at 0 °C to 0.420 at 100 °C, read without scaling.
            return new SplineKennlinie(new List<WertePaar>
                {
                    // Quelle: https://www.wikisio.com/dokumente/standard/view/48310-sio.html
                    // ICP 300 SIL2 Thermal 25 - 55
                    new WertePaar(0, 0.367),
                    new WertePaar(10, 0.372),
                    new WertePaar(20, 0.377),
                    new WertePaar(30, 0.383),
                    new WertePaar(40, 0.388),
                    new WertePaar(50, 0.393),
                    new WertePaar(60, 0.399),
                    new WertePaar(70, 0.404),
                    new WertePaar(80, 0.410),
                    new WertePaar(90, 0.415),
                    new WertePaar(100, 0.420)
                });
        }

        private static SplineKennlinie CreateDichtenIngProcm3()
        {
            // Density in g/cm³ from 1.090 at 0 °C to 1.025 at 100 °C; GetDichte's ×1000 assumes
            // this unit.
            return new SplineKennlinie(new List<WertePaar>
                {
                    // Quelle: https://www.wikisio.com/dokumente/standard/view/48310-sio.html
                    // ICP 300 SIL2 Thermal 25 - 55
                    new WertePaar(0, 1.090),
                    new WertePaar(10, 1.085),
                    new WertePaar(20, 1.079),
                    new WertePaar(30, 1.073),
                    new WertePaar(40, 1.067),
                    new WertePaar(50, 1.060),
                    new WertePaar(60, 1.054),
                    new WertePaar(70, 1.047),
                    new WertePaar(80, 1.040),
                    new WertePaar(90, 1.033),
                    new WertePaar(100, 1.025)
                });
        }

        private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros()
        {
            // Viscosity in mm²/s from 11.59 at 0 °C to 0.80 at 100 °C, the widest range of the
            // four mixes; GetKinematischeViskosität's 1e6 divisor assumes this unit.
            return new SplineKennlinie(new List<WertePaar>
                {
                    // Quelle: https://www.glykol-plus.de/alles-ueber-glykol/glykolgemische/
                    // KINEMATISCHE VISKOSITÄTEN der Gemische mit WASSER in mm²/s und °C 
                    new WertePaar(0, 11.59),
                    new WertePaar(10, 7.36),
                    new WertePaar(20, 4.95),
                    new WertePaar(30, 3.48),
                    new WertePaar(40, 2.54),
                    new WertePaar(50, 1.93),
                    new WertePaar(60, 1.52),
                    new WertePaar(70, 1.24),
                    new WertePaar(80, 1.04),
                    new WertePaar(90, 0.90),
                    new WertePaar(100, 0.80)
                });
        }

        /// <inheritdoc/>
        public Druck GetVerdampfungsDruck(Temperatur temperatur)
        {
            // The static evaluator gets only the temperature, with no glycol share from this
            // class.
            return GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
        }

        public static IFluid Fluid = new GlykolN55();

        /// <summary>
        /// Each Lazy builds its curve on the first .Value read and returns that same curve for all
        /// later calls and instances.
        /// </summary>
        private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);
        private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);
        private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);
        private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();
    }
}
