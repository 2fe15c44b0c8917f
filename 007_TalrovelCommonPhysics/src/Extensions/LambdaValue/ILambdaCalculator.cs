/*
 * Contract for computing the friction factor λ of a round pipe. FluidHydraulicExtensions routes
 * every λ request through the instance in its static LambdaCalculator field, and LambdaCalculator
 * and SmoothedLambdaCalculator implement it.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.Common.Physics.Extensions.LambdaValue
{
    public interface ILambdaCalculator
    {
        /// <summary>
        /// Berechnet den Widerstandsbeiwert λ eines kreisrunden Rohrs 
        /// </summary>
        double GetLambdaRohr(IFluid fluid, Durchmesser innenDurchmesser, StrömungsGeschwindigkeit fließgeschwindigkeit, double rauigkeit, Temperatur? temperatur);
    }
}
