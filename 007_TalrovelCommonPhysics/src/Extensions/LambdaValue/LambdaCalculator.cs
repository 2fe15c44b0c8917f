/*
 * Computes the friction factor λ of a round pipe in two regimes split at Reynolds 2320, taking Re
 * from GetReynoldszahl. Below the split λ is 64/Re. Above it, λ comes from the Prandtl-Colebrook
 * equation solved by fixed-point iteration, so λ jumps at the boundary.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using System;

namespace Talrovel.Common.Physics.Extensions.LambdaValue
{
    /// <summary>
    /// Standard calculation of lambda value.
    /// </summary>
    /// <seealso cref="Talrovel.Common.Physics.Extensions.LambdaValue.ILambdaCalculator" />
    public class LambdaCalculator : ILambdaCalculator
    {
        /// <summary>
        /// Berechnet den Widerstandsbeiwert λ eines kreisrunden Rohrs 
        /// </summary>
        /// <param name="innenDurchmesser">Innendurchmesser des Rohrs.</param>
        /// <param name="fließgeschwindigkeit">Fließgeschwindigkeit.</param>
        /// <param name="rauigkeit">Rauigkeit in mm.</param>
        /// <param name="temperatur">Temperatur.</param>
        /// <returns>Widerstandsbeiwert (dimensionslos).</returns>
        public double GetLambdaRohr(
            IFluid fluid,
            Durchmesser innenDurchmesser,
            StrömungsGeschwindigkeit fließgeschwindigkeit,
            double rauigkeit,
            Temperatur? temperatur)
        {
            // Diameters below 1 mm and roughness outside 0 to 1 mm are rejected before any
            // calculation.
            if (innenDurchmesser.InMilliMeter < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(innenDurchmesser));
            }

            if (rauigkeit < 0 || rauigkeit > 1)
            {
                throw new ArgumentOutOfRangeException(nameof(rauigkeit), "Die Rauigkeit darf nicht kleiner als 0 oder größer als 1 mm sein.");
            }

            var ny = fluid.GetReynoldszahl(innenDurchmesser, fließgeschwindigkeit, temperatur);
            // Zero or negative Reynolds, as from zero velocity, returns positive infinity
            // directly.
            if (ny <= 0)
            {
                return double.PositiveInfinity;
            }

            //laminar: ny <2320 [Hagen-Poiseuille]
            if (ny < 2320)
            {
                // Example: Re 1600 gives 64/1600 = 0.04.
                return 64 / ny;
            }

            //turbulent [Prandtl-Colebrook-Formel]
            double lambdaOldValue;
            // The iteration starts at λ 0.01, with the inner diameter taken from millimetres to metres.
            var lambda = 0.01;
            var innenDurchmesserInMeter = innenDurchmesser.InMilliMeter / 1000; // m
            do
            {
                lambdaOldValue = lambda;
                // Each pass puts the previous λ into the right side and squares 1/(−2·log10(...)),
                // with roughness converted from mm to m and divided by 3.71 times that diameter.
                // The loop ends once λ changes by at most 0.01 % relative to the previous pass.
                lambda = 1 / (-2 * Math.Log10(2.51 / ny / Math.Sqrt(lambdaOldValue) + rauigkeit / 1000 / 3.71 / innenDurchmesserInMeter));
                lambda *= lambda;
            }
            while (!(Math.Abs(lambda / lambdaOldValue - 1) <= 0.0001));

            return lambda;
        }
    }
}
