/*
 * Provides the properties of a water-glycol mix with 50 % glycol through the IFluid interface.
 * Conductivity, density and kinematic viscosity come from static spline curves at 10 °C steps
 * between 0 and 100 °C. These curves are evaluated at the temperature in °C and scaled to SI
 * units. The tables are built lazily on the first property call. Vapour pressure is delegated to a
 * static GlykolVerdampfungsDruck, while mean specific heat is the fixed 3480 J/(kg·K). Since all
 * state is static, every instance shares the curves.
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
    public class GlykolN50 : IFluid
    {
        public Verhältnis GlykolGehalt => Verhältnis.FromProzent(50);

        public string DisplayName => Resources.Fluid_GlykolN50;

        public override string ToString()
        {
            return this.DisplayName;
        }

        public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel => SpezifischeWärmekapazität.FromJouleProKgUndKelvin(3480);

        public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur)
        {
            // Taken as W/(m·K) unchanged, so the 20 °C point 0.392 becomes 0.392 W/(m·K).
            return Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion(temperatur.InGradC));
        }

        public Dichte GetDichte(Temperatur temperatur)
        {
            // Scales g/cm³ to kg/m³: the 20 °C point 1.072 becomes 1072 kg/m³.
            return Dichte.FromKgProM3((Dichten.Value.ErzeugendeFunktion(temperatur.InGradC) * 1000));
        }

        public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur)
        {
            // Scales mm²/s to m²/s: the 20 °C point 4.10 becomes 4.1e-6 m²/s.
            return KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion(temperatur.InGradC) / 1e6);
        }

        public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur)
        {
            throw new NotImplementedException();
        }

        private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK()
        {
            // Conductivity pairs (°C, W/(m·K)) rising from 0.380 at 0 °C to 0.443 at 100 °C.
            return new SplineKennlinie(new List<WertePaar>
                {
                    // Quelle: https://www.wikisio.com/dokumente/standard/view/48310-sio.html
                    // ICP 300 SIL2 Thermal 15 - 50
                    new WertePaar(0, 0.380),
                    new WertePaar(10, 0.386),
                    new WertePaar(20, 0.392),
                    new WertePaar(30, 0.399),
                    new WertePaar(40, 0.405),
                    new WertePaar(50, 0.411),
                    new WertePaar(60, 0.418),
                    new WertePaar(70, 0.424),
                    new WertePaar(80, 0.430),
                    new WertePaar(90, 0.437),
                    new WertePaar(100, 0.443)
                });
        }

        private static SplineKennlinie CreateDichtenIngProcm3()
        {

            // Density pairs (°C, g/cm³) falling from 1.083 at 0 °C to 1.020 at 100 °C; the unit
            // must match the ×1000 in GetDichte.
            return new SplineKennlinie(new List<WertePaar>
                {
                    // Quelle: https://www.wikisio.com/dokumente/standard/view/48310-sio.html
                    // ICP 300 SIL2 Thermal 15 - 50
                    new WertePaar(0, 1.083),
                    new WertePaar(10, 1.078),
                    new WertePaar(20, 1.072),
                    new WertePaar(30, 1.067),
                    new WertePaar(40, 1.061),
                    new WertePaar(50, 1.055),
                    new WertePaar(60, 1.048),
                    new WertePaar(70, 1.042),
                    new WertePaar(80, 1.035),
                    new WertePaar(90, 1.027),
                    new WertePaar(100, 1.020)
                });
        }

        private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros()
        {
            // Viscosity pairs (°C, mm²/s) falling from 8.83 at 0 °C to 0.75 at 100 °C; the unit
            // must match the 1e6 divisor.
            return new SplineKennlinie(new List<WertePaar>
                {
                    // Quelle: https://www.glykol-plus.de/alles-ueber-glykol/glykolgemische/
                    // KINEMATISCHE VISKOSITÄTEN der Gemische mit WASSER in mm²/s und °C 
                    new WertePaar(0, 8.83),
                    new WertePaar(10, 5.84),
                    new WertePaar(20, 4.10),
                    new WertePaar(30, 3.01),
                    new WertePaar(40, 2.29),
                    new WertePaar(50, 1.75),
                    new WertePaar(60, 1.39),
                    new WertePaar(70, 1.15),
                    new WertePaar(80, 0.96),
                    new WertePaar(90, 0.84),
                    new WertePaar(100, 0.75)
                });
        }

        /// <inheritdoc/>
        public Druck GetVerdampfungsDruck(Temperatur temperatur)
        {
            // Only the temperature is passed to the static evaluator; the glycol share of this
            // class is not part of the call.
            return GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
        }

        public static IFluid Fluid = new GlykolN50();

        /// <summary>
        /// Lazy runs each builder once on the first .Value read and keeps the curve; these fields
        /// are used only in the getters, after type initialisation has finished.
        /// </summary>
        private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);
        private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);
        private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);
        private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();
    }
}
