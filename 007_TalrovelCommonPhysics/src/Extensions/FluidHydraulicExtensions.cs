/*
 * Extension methods on IFluid that turn fluid properties into pipe hydraulics values.
 * GetReynoldszahl forms Re from diameter, velocity and kinematic viscosity. GetLambdaRohr hands
 * the friction factor to the shared static LambdaCalculator, whose implementations call back into
 * GetReynoldszahl. GetRwertRohr combines that factor with density into pressure drop per metre.
 * Where the temperature is null, density and viscosity are taken at 10 °C. GetPrandtlZahl stands
 * apart and accepts only Wasser.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions.LambdaValue;
using Talrovel.Common.Physics.Fluids;
using System;

namespace Talrovel.Common.Physics.Extensions
{
    /// <summary>
    /// Extension-Methods für <see cref="IFluid"/> 
    /// </summary>
    public static class FluidHydraulicExtensions
    {
        /// <summary>
        /// LambdaCalculator der für die Berechnung des Widerstandkoeffizienten in der Rohrmechanik verwendet wird.
        /// </summary>
        public static ILambdaCalculator LambdaCalculator = new SmoothedLambdaCalculator(1);

        /// <summary>
        /// Berechnet die Prandtlzahl für Wasser.
        /// </summary>
        /// <param name="fluid">Flüssigkeit, Wasser.</param>
        /// <param name="temperatur">Temperatur.</param>
        public static double GetPrandtlZahl(this IFluid fluid, Temperatur temperatur)
        {
            // Only Wasser is accepted because the heat capacity at a given temperature is read
            // through the Wasser type, while IFluid itself offers only a mean value.
            if (!(fluid is Wasser))
            {
                throw new ArgumentException("Berechnung der Prandtl-Zahl nur für Wasser möglich.");
            }

            // Pr is dynamic viscosity times specific heat capacity in W·s per kg·K, divided by
            // thermal conductivity, all taken at the same temperature.
            var PrandtlZahl = fluid.GetDynamischeViskosität(temperatur).Value * ((Wasser)fluid).GetSpezifischeWärmeKapazität(temperatur).WattSecProKgUndKelvin / (fluid.GetWärmeleitfähigkeit(temperatur).Value);

            return PrandtlZahl;
        }

        /// <summary>
        /// Berechnet den spezifischen Druckabfall für ein Rohr mit kreisförmigen Querschnitt.
        /// </summary>
        /// <param name="fluid">Flüssigkeit.</param>
        /// <param name="innenDurchmesser">Innendurchmesser des Rohrs.</param>
        /// <param name="fließgeschwindigkeit">Fließgeschwindigkeit.</param>
        /// <param name="rauigkeit">Rauigkeit der Rohrwand in Millimetern.</param>
        /// <param name="temperatur">Temperatur.</param>
        /// <returns>Druckabfall in mbar/m.</returns>
        public static RWert GetRwertRohr(
            this IFluid fluid,
            Durchmesser innenDurchmesser,
            StrömungsGeschwindigkeit fließgeschwindigkeit,
            double rauigkeit,
            Temperatur? temperatur = null)
        {
            // Density falls back to 10 °C when no temperature is given, the same fallback
            // GetReynoldszahl uses for viscosity.
            double rho = fluid.GetDichte(temperatur ?? Temperatur.FromGradC(10)).InKgProM3;
            // Zero velocity returns zero early. Past this point Reynolds would be zero and λ
            // infinite, and infinity times a zero velocity squared gives NaN.
            if (fließgeschwindigkeit == StrömungsGeschwindigkeit.Zero)
            {
                return RWert.Zero;
            }


            var lambda = fluid.GetLambdaRohr(innenDurchmesser, fließgeschwindigkeit, rauigkeit, temperatur);

            // Darcy–Weisbach, λ/d · v² · ρ/2, gives Pa per metre, and dividing by 100 turns it
            // into hPa per metre. Example: λ 0.02, d 20 mm, v 1 m/s and ρ 1000 kg/m³ give 0.02 ·
            // 50 · 1 · 500 = 500 Pa/m, so 5 hPa/m.
            var verlust = lambda
                * (1 / (innenDurchmesser.InMilliMeter / 1000))
                * (fließgeschwindigkeit.InMeterProSec * fließgeschwindigkeit.InMeterProSec)
                * (rho / 2) / 100;

            return RWert.FromHPaProM(verlust);
        }

        /// <summary>
        /// Berechnet den Widerstandsbeiwert λ eines kreisrunden Rohrs 
        /// </summary>
        /// <param name="innenDurchmesser">Innendurchmesser des Rohrs.</param>
        /// <param name="fließgeschwindigkeit">Fließgeschwindigkeit.</param>
        /// <param name="rauigkeit">Rauigkeit in mm.</param>
        /// <param name="temperatur">Temperatur.</param>
        /// <returns>Widerstandsbeiwert (dimensionslos).</returns>
        public static double GetLambdaRohr(
            this IFluid fluid,
            Durchmesser innenDurchmesser,
            StrömungsGeschwindigkeit fließgeschwindigkeit,
            double rauigkeit,
            Temperatur? temperatur = null)
        {
            // Every caller shares this one static instance, which by default is a
            // SmoothedLambdaCalculator with Delta 1. Assigning another implementation changes the
            // results of GetLambdaRohr and GetRwertRohr process-wide.
            return LambdaCalculator.GetLambdaRohr(fluid, innenDurchmesser, fließgeschwindigkeit, rauigkeit, temperatur);
        }

        /// <summary>
        /// Berechnet die Reynolds-Zahl
        /// </summary>
        /// <param name="fluid">Flüssigkeit, Verbindung oder Luft</param>
        /// <param name="innenDurchmesser">Innendurchmesser des Rohrs</param>
        /// <param name="fließgeschwindigkeit">Fließgeschwindigkeit in m/s</param>
        /// <param name="temperatur">Temperatur</param>
        /// <returns>Reynoldszahl.</returns>
        public static double GetReynoldszahl(this IFluid fluid, Durchmesser innenDurchmesser, StrömungsGeschwindigkeit fließgeschwindigkeit, Temperatur? temperatur)
        {
            // A null temperature compares as false here, so it passes and is later replaced by 10
            // °C.
            if (temperatur < Temperatur.MinValue)
            {
                throw new ArgumentOutOfRangeException(nameof(temperatur), "Die Temperatur kann nicht unterhalb des absoluten Nullpunktes liegen.");
            }

            var laengeInM = innenDurchmesser.InMilliMeter / 1000;
            var zaehler = laengeInM * fließgeschwindigkeit.InMeterProSec; //m²/s

            // Re = d · v / ν. Example: 20 mm, 1 m/s and ν 1.3e-6 m²/s give 0.02 / 1.3e-6 ≈ 15 385.
            var ny = zaehler / fluid.GetKinematischeViskosität(temperatur ?? Temperatur.FromGradC(10)).Value; //m²/s / m²/s = 1

            return ny;
        }
    }
}
