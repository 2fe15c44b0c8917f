/*
 * Describes a water-glycol mix with 45 % glycol as an IFluid, using three lazily built static
 * spline curves over 0 to 100 °C. The getters pass temperatur.InGradC to a curve and convert the
 * result from table units to SI units. Vapour pressure is delegated to a static
 * GlykolVerdampfungsDruck, and mean specific heat is the constant 3600 J/(kg·K). No instance holds
 * state, so the shared Fluid and any new GlykolN45 give identical answers.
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
    public class GlykolN45 : IFluid
    {
        public Verhältnis GlykolGehalt => Verhältnis.FromProzent(45);

        public string DisplayName => Resources.Fluid_GlykolN45;

        public override string ToString()
        {
            return this.DisplayName;
        }

        public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(3600);

        public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur)
        {
            // The table is already in W/(m·K), so no factor is applied; the 20 °C point gives
            // 0.411 W/(m·K).
            return Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion(temperatur.InGradC));
        }

        public Dichte GetDichte(Temperatur temperatur)
        {
            // Converts g/cm³ to kg/m³ by multiplying by 1000: the 20 °C point 1.066 becomes 1066
            // kg/m³.
            return Dichte.FromKgProM3((Dichten.Value.ErzeugendeFunktion(temperatur.InGradC) * 1000));
        }

        public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur)
        {
            // Converts mm²/s to m²/s by dividing by 1e6: the 20 °C point 3.61 becomes 3.61e-6
            // m²/s.
            return KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion(temperatur.InGradC) / 1e6);
        }

        public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur)
        {
            throw new NotImplementedException();
        }

        private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK()
        {
            // Conductivity in W/(m·K) at 10 °C steps, from 0.397 at 0 °C up to 0.466 at 100 °C.
            return new SplineKennlinie(new List<WertePaar>
                {
                    // Quelle: https://www.wikisio.com/dokumente/standard/view/48310-sio.html
                    // ICP 300 SIL2 Thermal 10 - 45
                    new WertePaar(0, 0.397),
                    new WertePaar(10, 0.404),
                    new WertePaar(20, 0.411),
                    new WertePaar(30, 0.417),
                    new WertePaar(40, 0.424),
                    new WertePaar(50, 0.431),
                    new WertePaar(60, 0.438),
                    new WertePaar(70, 0.445),
                    new WertePaar(80, 0.452),
                    new WertePaar(90, 0.459),
                    new WertePaar(100, 0.466)
                });
        }

        private static SplineKennlinie CreateDichtenIngProcm3()
        {
            // Density in g/cm³, from 1.076 at 0 °C down to 1.017 at 100 °C; GetDichte relies on
            // this unit for its ×1000 step.
            return new SplineKennlinie(new List<WertePaar>
                {
                    // Quelle: https://www.wikisio.com/dokumente/standard/view/48310-sio.html
                    // ICP 300 SIL2 Thermal 10 - 45
                    new WertePaar(0, 1.076),
                    new WertePaar(10, 1.071),
                    new WertePaar(20, 1.066),
                    new WertePaar(30, 1.060),
                    new WertePaar(40, 1.055),
                    new WertePaar(50, 1.049),
                    new WertePaar(60, 1.043),
                    new WertePaar(70, 1.037),
                    new WertePaar(80, 1.030),
                    new WertePaar(90, 1.024),
                    new WertePaar(100, 1.017)
                });
        }

        private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros()
        {
            // Kinematic viscosity in mm²/s, from 7.74 at 0 °C down to 0.73 at 100 °C; the values
            // must stay in mm²/s for the 1e6 divisor in GetKinematischeViskosität.
            return new SplineKennlinie(new List<WertePaar>
                {
                    // Quelle: https://www.glykol-plus.de/alles-ueber-glykol/glykolgemische/
                    // KINEMATISCHE VISKOSITÄTEN der Gemische mit WASSER in mm²/s und °C 
                    new WertePaar(0, 7.74),
                    new WertePaar(10, 5.15),
                    new WertePaar(20, 3.61),
                    new WertePaar(30, 2.63),
                    new WertePaar(40, 1.99),
                    new WertePaar(50, 1.55),
                    new WertePaar(60, 1.25),
                    new WertePaar(70, 1.04),
                    new WertePaar(80, 0.90),
                    new WertePaar(90, 0.79),
                    new WertePaar(100, 0.73)
                });
        }

        /// <inheritdoc/>
        public Druck GetVerdampfungsDruck(Temperatur temperatur)
        {
            // Passes only the temperature on, so the result carries no dependence on this class's
            // 45 % share.
            return GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
        }

        public static IFluid Fluid = new GlykolN45();

        /// <summary>
        /// Each curve is built once, on the first .Value access, and then shared by all calls and
        /// instances.
        /// </summary>
        private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);
        private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);
        private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);
        private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();
    }
}
