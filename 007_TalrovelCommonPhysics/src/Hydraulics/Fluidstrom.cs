/*
 * Represents a flow of one fluid as a mass flow plus a temperature, and combines two flows by
 * mixing them. Both properties start at zero. The volume-flow constructor converts to mass flow
 * through the fluid at the given temperature.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Extensions;
using Talrovel.Common.Physics.Fluids;

namespace Talrovel.Common.Physics.Hydraulics
{
    public class Fluidstrom
    {
        private readonly IFluid _fluid;

        public Massenstrom Massenstrom { get; set; }

        public Temperatur Temperatur { get; set; }

        public Fluidstrom(IFluid fluid)
        {
            this._fluid = fluid;
            this.Massenstrom = Massenstrom.Zero;
            this.Temperatur = Temperatur.Zero;
        }

        public Fluidstrom(IFluid fluid, Massenstrom massenstrom, Temperatur temperatur)
            : this(fluid)
        {
            this.Massenstrom = massenstrom;
            this.Temperatur = temperatur;
        }

        public Fluidstrom(IFluid fluid, Volumenstrom volumenstrom, Temperatur temperatur)
            : this(fluid, fluid.ConvertVolumenstromToMassenstrom(volumenstrom, temperatur), temperatur)
        {
        }

        /// <summary>
        /// Mixing needs the same fluid runtime type on both sides, otherwise it throws
        /// ArgumentException, and the result keeps the left fluid. Temperature is the mass-weighted
        /// mean: 2 kg/s at 60 °C plus 1 kg/s at 30 °C gives 3 kg/s at 50 °C. A zero total mass flow
        /// falls back to the plain average so that nothing is divided by zero.
        /// </summary>
        public static Fluidstrom operator +(Fluidstrom linkeSeite, Fluidstrom rechteSeite)
        {
            if (linkeSeite._fluid.GetType() != rechteSeite._fluid.GetType())
            {
                throw new ArgumentException("Operator darf nur auf dieselben Fluide angewandt werden.");
            }

            var massenstrom = linkeSeite.Massenstrom + rechteSeite.Massenstrom;
            var temperatur = massenstrom == Massenstrom.Zero
                ? Temperatur.FromGradC((linkeSeite.Temperatur.InGradC + rechteSeite.Temperatur.InGradC) / 2.0)
                : Temperatur.FromGradC((linkeSeite.Massenstrom.InKgProSec * linkeSeite.Temperatur.InGradC + rechteSeite.Massenstrom.InKgProSec * rechteSeite.Temperatur.InGradC) / massenstrom.InKgProSec);
            return new Fluidstrom(linkeSeite._fluid, massenstrom, temperatur);
        }

    }
}
