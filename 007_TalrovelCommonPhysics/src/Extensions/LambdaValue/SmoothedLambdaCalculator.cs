/*
 * Friction factor calculator that blends linearly across a band of ±Delta around Reynolds 2320, so
 * λ has no jump there. Below 2320−Delta it returns 64/Re, and from 2320+Delta it returns the
 * Prandtl-Colebrook value. In between it returns a weighted mix of the two values taken at the
 * band edges.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using System;

namespace Talrovel.Common.Physics.Extensions.LambdaValue
{
    public class SmoothedLambdaCalculator : ILambdaCalculator
    {
        /// <summary>
        /// Half-width of the transition band in Reynolds units. The shared default instance uses 1.
        /// </summary>
        public double Delta { get; }

        public SmoothedLambdaCalculator(double delta)
        {
            // Negative Delta is rejected. Zero is allowed and gives a hard switch at 2320, since
            // every Re then hits one of the two early returns and the division by 2·Delta is never
            // reached.
            if (delta < 0)
            {
                throw new ArgumentException($"{nameof(delta)} is {delta} but may not be negative");
            }

            Delta = delta;
        }

        /// <summary>
        /// Berechnet den Widerstandsbeiwert λ eines kreisrunden Rohrs 
        /// </summary>
        public double GetLambdaRohr(
            IFluid fluid,
            Durchmesser innenDurchmesser,
            StrömungsGeschwindigkeit fließgeschwindigkeit,
            double rauigkeit,
            Temperatur? temperatur)
        {
            if (innenDurchmesser.InMilliMeter < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(innenDurchmesser));
            }

            if (rauigkeit < 0 || rauigkeit > 1)
            {
                throw new ArgumentOutOfRangeException(nameof(rauigkeit), "Die Rauigkeit darf nicht kleiner als 0 oder größer als 1 mm sein.");
            }

            var reynolds = fluid.GetReynoldszahl(innenDurchmesser, fließgeschwindigkeit, temperatur);
            if (reynolds <= 0)
            {
                return double.PositiveInfinity;
            }

            var laminarLambda = 64 / reynolds;

            //laminar: ny <2320 [Hagen-Poiseuille]
            if (reynolds < (2320 - Delta))
            {
                return laminarLambda;
            }

            // From here the laminar value is fixed at the lower band edge, so the blend starts
            // exactly where the laminar branch stops.
            laminarLambda = 64 / (2320 - Delta);
            var turbulentLambda = CalculateLambaForTurbulentFlow(innenDurchmesser, rauigkeit, reynolds);

            if (reynolds >= (2320 + Delta))
            {
                return turbulentLambda;
            }

            //smooth out lambda transition
            var transitionTurbulentLambda = CalculateLambaForTurbulentFlow(innenDurchmesser, rauigkeit, 2320 + Delta);
            // The weight runs from 0 to 1 across the band. Example: Delta 1 and Re 2320 give a
            // weight of 0.5, halfway between 64/2319 ≈ 0.0276 and the turbulent λ at Re 2321.
            var gewichtung = (reynolds - (2320 - Delta)) / (2 * Delta);
            return (1 - gewichtung) * laminarLambda + gewichtung * transitionTurbulentLambda;
        }

        private static double CalculateLambaForTurbulentFlow(Durchmesser innenDurchmesser, double rauigkeit, double reynolds)
        {
            double lambdaOldValue;
            var lambda = 0.01;
            // This is the same iteration as in LambdaCalculator: start at 0.01 and repeat until
            // the relative change is at most 0.0001. Here the diameter is read directly in metres.
            var innenDurchmesserInMeter = innenDurchmesser.InMeter;
            do
            {
                lambdaOldValue = lambda;
                lambda = 1 / (-2 * Math.Log10(2.51 / reynolds / Math.Sqrt(lambdaOldValue) + rauigkeit / 1000 / 3.71 / innenDurchmesserInMeter));
                lambda *= lambda;
            }
            while (!(Math.Abs(lambda / lambdaOldValue - 1) <= 0.0001));

            return lambda;
        }
    }
}
