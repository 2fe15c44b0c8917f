/*
 * Extension methods on IFluid that the heating design (167's expansion vessel sizing) reads: the
 * lowest temperature a closed heating system is filled and held at, and the static pressure of a
 * fluid column of a given height.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.Common.Physics.Extensions
{
    public static class FluidSystemExtensions
    {
        /// <summary>
        /// Fill temperature of a closed heating system (10 °C), the cold end of its expansion.
        /// </summary>
        public static readonly Temperatur TiefsteSystemTemperatur = Temperatur.FromGradC(10);

        public static Temperatur GetTiefsteSystemTemperatur(this IFluid fluid) => TiefsteSystemTemperatur;

        /// <summary>
        /// Static pressure of a column of this fluid: density at the given temperature times
        /// gravity times height. 10 m of water at 10 °C give about 0.98 bar.
        /// </summary>
        public static DruckVerlust GetDruckVerlustFromHeightDifference(this IFluid fluid, Länge höhe, Temperatur temperatur)
        {
            return DruckVerlust.FromPa(fluid.GetDichte(temperatur).InKgProM3 * Erdbeschleunigung * höhe.InMeter);
        }

        private const double Erdbeschleunigung = 9.80665;
    }
}
