/*
 * Models a water-glycol mix with 40 % glycol as an IFluid by turning a temperature in °C into
 * thermal conductivity, density and kinematic viscosity. Each of these comes from a static spline
 * curve over 0 to 100 °C, built from a fixed table on first use. Each getter feeds
 * temperatur.InGradC into its curve and scales the result into SI units. Vapour pressure goes to a
 * shared GlykolVerdampfungsDruck, and mean specific heat is one constant. All data is static, so
 * every instance, including the shared Fluid, reads the same curves.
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
    public class GlykolN40 : IFluid
    {
        public Verhältnis GlykolGehalt => Verhältnis.FromProzent(40);

        public string DisplayName => Resources.Fluid_GlykolN40;

        public override string ToString()
        {
            return this.DisplayName;
        }

        /// <summary>
        /// One value of 3670 J/(kg·K) that does not depend on temperature, unlike the curve-based
        /// properties below.
        /// </summary>
        public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(3670);

        public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur)
        {
            // The curve output is used as W/(m·K) without scaling, so a table value such as 0.43
            // at 20 °C means 0.43 W/(m·K).
            return Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion(temperatur.InGradC));
        }

        public Dichte GetDichte(Temperatur temperatur)
        {
            // The density table is in g/cm³, and multiplying by 1000 gives kg/m³: a curve value of
            // 1.059 (the 20 °C point) becomes 1059 kg/m³.
            return Dichte.FromKgProM3((Dichten.Value.ErzeugendeFunktion(temperatur.InGradC) * 1000));
        }

        public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur)
        {
            // The viscosity table is in mm²/s, and dividing by 1e6 gives m²/s: the 20 °C point
            // 3.18 becomes 3.18e-6 m²/s.
            return KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion(temperatur.InGradC) / 1e6);
        }

        public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur)
        {
            throw new NotImplementedException();
        }

        private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK()
        {
            // Pairs are (°C, W/(m·K)) every 10 °C, rising from 0.415 at 0 °C to 0.49 at 100 °C;
            // they are used unscaled by GetWärmeleitfähigkeit.
            return new SplineKennlinie(new List<WertePaar>
                {
                    // Quelle: https://www.wikisio.com/dokumente/standard/view/48310-sio.html
                    // ICP 300 SIL2 Thermal 5 - 40
                    new WertePaar(0, 0.415),
                    new WertePaar(10, 0.422),
                    new WertePaar(20, 0.43),
                    new WertePaar(30, 0.437),
                    new WertePaar(40, 0.445),
                    new WertePaar(50, 0.452),
                    new WertePaar(60, 0.46),
                    new WertePaar(70, 0.467),
                    new WertePaar(80, 0.475),
                    new WertePaar(90, 0.482),
                    new WertePaar(100, 0.49)
                });
        }

        private static SplineKennlinie CreateDichtenIngProcm3()
        {
            // Pairs are (°C, g/cm³), falling from 1.068 to 1.013; they must stay in g/cm³ because
            // GetDichte multiplies by 1000.
            return new SplineKennlinie(new List<WertePaar>
                {
                    // Quelle: https://www.wikisio.com/dokumente/standard/view/48310-sio.html
                    // ICP 300 SIL2 Thermal 5 - 40
                    new WertePaar(0, 1.068),
                    new WertePaar(10, 1.064),
                    new WertePaar(20, 1.059),
                    new WertePaar(30, 1.054),
                    new WertePaar(40, 1.049),
                    new WertePaar(50, 1.043),
                    new WertePaar(60, 1.037),
                    new WertePaar(70, 1.031),
                    new WertePaar(80, 1.025),
                    new WertePaar(90, 1.019),
                    new WertePaar(100, 1.013)
                });
        }

        private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros()
        {
            // Pairs are (°C, mm²/s), dropping about tenfold from 6.84 at 0 °C to 0.66 at 100 °C;
            // GetKinematischeViskosität divides by 1e6.
            return new SplineKennlinie(new List<WertePaar>
                {
                    // Quelle: https://www.glykol-plus.de/alles-ueber-glykol/glykolgemische/
                    // KINEMATISCHE VISKOSITÄTEN der Gemische mit WASSER in mm²/s und °C 
                    new WertePaar(0, 6.84),
                    new WertePaar(10, 4.57),
                    new WertePaar(20, 3.18),
                    new WertePaar(30, 2.3),
                    new WertePaar(40, 1.72),
                    new WertePaar(50, 1.33),
                    new WertePaar(60, 1.07),
                    new WertePaar(70, 0.9),
                    new WertePaar(80, 0.78),
                    new WertePaar(90, 0.71),
                    new WertePaar(100, 0.66)
                });
        }

        /// <inheritdoc/>
        public Druck GetVerdampfungsDruck(Temperatur temperatur)
        {
            // The evaluator receives only the temperature, so no glycol share from this class
            // reaches it.
            return GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
        }

        public static IFluid Fluid = new GlykolN40();

        /// <summary>
        /// Lazy builds each curve once, on the first .Value read, and reuses it afterwards; the
        /// fields are read only inside the getters, so their place after Fluid in static
        /// initialisation does not matter.
        /// </summary>
        private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);
        private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);
        private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);
        private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();
    }
}
