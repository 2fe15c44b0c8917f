/*
 * Checks whether a product may run at a section's fluid temperature; the Teilstrecke overload
 * takes medium and temperature from the section and delegates to the core check.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Services.Extensions
{
    public static class ProduktExtensions
    {
        public static bool IsBetriebsTemperaturAllowed(this IProdukt produkt, Teilstrecke teilstrecke)
        {
            return IsBetriebsTemperaturAllowed(produkt, teilstrecke.Medium, teilstrecke.FluidTemperatur);
        }

        public static bool IsBetriebsTemperaturAllowed(this IProdukt produkt, Medium medium, Temperatur? fluidTemperatur)
        {
            // Products without a maximum operating temperature have no limit and always pass.
            if (!(produkt is IProduktMitMaximalerBetriebsTemperatur produktWithMaxBetriebstemperatur))
            {
                return true;
            }

            // An unknown fluid temperature also passes.
            if (!fluidTemperatur.HasValue)
            {
                return true;
            }

            // No limit for this medium counts as allowed; otherwise the temperature must not
            // exceed it, e.g. a fluid at 70 against a limit of 60 fails, at 60 it passes.
            var maximaleBetriebsTemperaturFürMedium = produktWithMaxBetriebstemperatur.TryGetMaximaleBetriebsTemperatur(medium);
            return maximaleBetriebsTemperaturFürMedium == null || fluidTemperatur <= maximaleBetriebsTemperaturFürMedium;
        }

    }
}
