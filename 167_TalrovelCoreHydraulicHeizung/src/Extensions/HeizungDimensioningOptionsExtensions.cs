/*
 * Resolves heating and cooling fluids from their ids through a lookup built once from the default
 * fluid list, and picks the options for one network section.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Heizung.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Optionen;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions
{
    public static class HeizungDimensioningOptionsExtensions
    {
        /// <summary>
        /// Built once when the type is initialised; ToDictionary throws if two default fluids share
        /// an id.
        /// </summary>
        private static readonly IDictionary<FluidId, IFluid> AllFluids = HeizungsOptionenDefaults
            .Fluide.ToDictionary(f => f.GetFluidId());

        public static void GetFluide(this HeizungsDimensionierungsOptionen heizungDimensioningOptions, out IFluid fluidHeizung, out IFluid fluidKälte)
        {
            fluidHeizung = heizungDimensioningOptions.FluidIdHeizung.TryGetFluid();
            fluidKälte = heizungDimensioningOptions.FluidIdKälte.TryGetFluid();
        }

        public static IFluid TryGetFluid(this FluidId fluidId)
        {
            // A missing id, or an id without a value, yields null without a lookup; unknown ids
            // also yield null.
            if (fluidId?.Id == null)
            {
                return null;
            }

            return AllFluids.TryGetValue(fluidId, out var fluid) ? fluid : null;
        }

        public static NetzabschnittOptionen GetNetzabschnittSettings(this HeizungsDimensionierungsOptionen heizungDimensioningOptions, HeizungsNetzabschnitt heizungsNetzabschnitt)
        {
            // Single requires exactly one matching section entry and throws if there is none or
            // there are several.
            return heizungDimensioningOptions.NetzabschnittOptionen.Single(nas => nas.HeizungsNetzabschnitt == heizungsNetzabschnitt);
        }
    }
}
