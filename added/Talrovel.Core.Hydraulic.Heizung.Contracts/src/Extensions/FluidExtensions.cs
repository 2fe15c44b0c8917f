using Talrovel.Common.Physics.Fluids;

namespace Talrovel.Core.Hydraulic.Heizung.Contracts.Extensions
{
    public static class FluidExtensions
    {
        /// <summary>
        /// Die Kennung ist der Name der Fluidklasse (Wasser, GlykolL25, ...): sie hängt nicht von der
        /// Sprache des Anzeigenamens ab. Null ergibt null.
        /// </summary>
        public static FluidId GetFluidId(this IFluid fluid)
        {
            return fluid == null ? null : new FluidId(fluid.GetType().Name);
        }
    }
}
