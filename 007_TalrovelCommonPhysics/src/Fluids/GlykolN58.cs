/*
 * Describes a 58 % glycol mixture as an IFluid and returns its properties as functions of
 * temperature. Density, kinematic viscosity and thermal conductivity come from tables in 10 °C
 * steps from 0 to 100 °C. Each table becomes a SplineKennlinie once, on first use, and is shared
 * by all instances. The curve is evaluated at the temperature in °C and the result is scaled to SI
 * units. Vapour pressure is delegated to a shared GlykolVerdampfungsDruck, specific heat is a
 * single constant, and dynamic viscosity throws NotSupportedException.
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
    [Serializable]
    public class GlykolN58 : IFluid
    {
        /// <summary>
        /// Shared instance for callers that need no object of their own; the class holds no
        /// instance state.
        /// </summary>
        public static IFluid Fluid = new GlykolN58();

        /// <summary>
        /// Lazy defers building each curve until its first use and builds it once, also across
        /// threads.
        /// </summary>
        private static readonly Lazy<SplineKennlinie> Wärmeleitfähigkeiten = new Lazy<SplineKennlinie>(CreateWärmeleitfähigkeitenInkJProkgK);
        private static readonly Lazy<SplineKennlinie> Dichten = new Lazy<SplineKennlinie>(CreateDichtenIngProcm3);
        private static readonly Lazy<SplineKennlinie> KinematischeViskositäten = new Lazy<SplineKennlinie>(CreateKinematischeViskositätenInmm2Pros);
        private static readonly GlykolVerdampfungsDruck GlykolVerdampfungsDruck = new GlykolVerdampfungsDruck();

        /// <summary>Der prozentuale Anteil von Glykol+ am Gesamtvolumen.</summary>
        /// <remarks>Die Restmenge ist VE-Wasser</remarks>
        public Verhältnis GlykolGehalt
        {
            // Fixed value, because this class stands for the 58 % mixture only.
            get { return Verhältnis.FromProzent(58); }
        }

        public string DisplayName => Resources.Fluid_GlykolN58;

        public override string ToString()
        {
            return DisplayName;
        }

        public SpezifischeWärmekapazität SpezifischeWärmekapazitätMittel
        {
            // One constant for every temperature, 3360 J/(kg·K).
            get { return SpezifischeWärmekapazität.FromJouleProKgUndKelvin(3360); }
        }

        public Wärmeleitfähigkeit GetWärmeleitfähigkeit(Temperatur temperatur)
        {
            // The table values are used directly as W/(m·K).
            return Wärmeleitfähigkeit.FromWattProMeterUndKelvin(Wärmeleitfähigkeiten.Value.ErzeugendeFunktion(temperatur.InGradC));
        }

        public Dichte GetDichte(Temperatur temperatur)
        {
            // The table is in g/cm³, and multiplying by 1000 gives kg/m³; for example, 20 °C gives
            // 1.083, which becomes 1083 kg/m³.
            return Dichte.FromKgProM3(Dichten.Value.ErzeugendeFunktion(temperatur.InGradC) * 1000);
        }

        public KinematischeViskosität GetKinematischeViskosität(Temperatur temperatur)
        {
            // The table is in mm²/s, and dividing by 10⁶ gives m²/s; for example, 0 °C gives
            // 13.69, which becomes 1.369e-5 m²/s.
            return KinematischeViskosität.FromM2ProSekunde(KinematischeViskositäten.Value.ErzeugendeFunktion(temperatur.InGradC) / 1000000.0);
        }

        public DynamischeViskosität GetDynamischeViskosität(Temperatur temperatur)
        {
            // No table exists for dynamic viscosity, so every call throws, and callers must use
            // GetKinematischeViskosität.
            throw new NotSupportedException();
        }

        // ReSharper disable InconsistentNaming
        private static SplineKennlinie CreateWärmeleitfähigkeitenInkJProkgK()
        {
            // Each pair is a temperature in °C and a conductivity.
            var list = new List<WertePaar>
            {
                new WertePaar(0, 0.359),
                new WertePaar(10, 0.364),
                new WertePaar(20, 0.369),
                new WertePaar(30, 0.373),
                new WertePaar(40, 0.378),
                new WertePaar(50, 0.383),
                new WertePaar(60, 0.388),
                new WertePaar(70, 0.393),
                new WertePaar(80, 0.398),
                new WertePaar(90, 0.402),
                new WertePaar(100, 0.407)
            };
            return new SplineKennlinie(list);
        }
        // ReSharper disable InconsistentNaming

        /// <summary>
        /// g/cm³
        /// </summary>
        private static SplineKennlinie CreateDichtenIngProcm3()
        {
            // Density falls from 1.094 to 1.028 between 0 and 100 °C.
            var list = new List<WertePaar>
            {
                new WertePaar(0, 1.094),
                new WertePaar(10, 1.089),
                new WertePaar(20, 1.083),
                new WertePaar(30, 1.076),
                new WertePaar(40, 1.070),
                new WertePaar(50, 1.064),
                new WertePaar(60, 1.057),
                new WertePaar(70, 1.050),
                new WertePaar(80, 1.043),
                new WertePaar(90, 1.036),
                new WertePaar(100, 1.028)
            };
            return new SplineKennlinie(list);
        }
        // ReSharper restore InconsistentNaming

        // ReSharper disable InconsistentNaming
        /// <summary>
        /// cSt
        /// </summary>
        /// <remarks>1cSt == 1mm²/sec</remarks>
        private static SplineKennlinie CreateKinematischeViskositätenInmm2Pros()
        {
            // Viscosity drops steeply with temperature, from 13.69 at 0 °C to 0.83 at 100 °C.
            var list = new List<WertePaar>
            {
                new WertePaar(0, 13.69),
                new WertePaar(10, 8.53),
                new WertePaar(20, 5.56),
                new WertePaar(30, 3.78),
                new WertePaar(40, 2.69),
                new WertePaar(50, 1.99),
                new WertePaar(60, 1.54),
                new WertePaar(70, 1.25),
                new WertePaar(80, 1.05),
                new WertePaar(90, 0.92),
                new WertePaar(100, 0.83)
            };
            return new SplineKennlinie(list);
        }

        public Druck GetVerdampfungsDruck(Temperatur temperatur)
        {
            // Delegates to the shared instance, whose table starts at 50 °C.
            return GlykolVerdampfungsDruck.GetVerdampfungsDruck(temperatur);
        }
        // ReSharper restore InconsistentNaming
    }
}
