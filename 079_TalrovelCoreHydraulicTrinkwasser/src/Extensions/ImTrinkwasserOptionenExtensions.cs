/*
 * Produces a new immutable set of drinking-water options that differs from the given one only in
 * its symbol-to-product-sequence mappings.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions
{
    public static class ImTrinkwasserOptionenExtensions
    {
        public static Hydraulic.Trinkwasser.Contracts.Options.Immutable.TrinkwasserOptionen WithSymbolToProduktfolgeMappings(
            this Hydraulic.Trinkwasser.Contracts.Options.Immutable.TrinkwasserOptionen trinkwasserOptions, IEnumerable<SymbolToProduktfolgeMappingOptionen> symbolToProduktfolgeMappings)
        {
            // Every other setting is passed through unchanged, and the argument order must match
            // the options constructor. The new mappings are materialised once with ToArray, so
            // later changes to the source sequence do not affect the result.
            return new Hydraulic.Trinkwasser.Contracts.Options.Immutable.TrinkwasserOptionen(trinkwasserOptions.Nutzungsarten, trinkwasserOptions.Nutzungseinheiten, trinkwasserOptions.ApparateDimensionierungsOptionen, trinkwasserOptions.BauteilEigenschaftenOptionen, trinkwasserOptions.TrinkwasserDimensionierungsOptionen, trinkwasserOptions.TrinkwasserValidierungsOptionen, trinkwasserOptions.VolumenstromBerechnungsOptionen, trinkwasserOptions.StagnationBeiTerminierungsbauteilenValidierungsOptionen, trinkwasserOptions.TeilstreckenTypSpezifischeOptionen, trinkwasserOptions.MindestdruckOptionen, trinkwasserOptions.NennweitenBerechnungsOptionen, trinkwasserOptions.TrinkwasserMaterialOptionen, trinkwasserOptions.SymbolToPrefixMappings, trinkwasserOptions.HerstellerId, trinkwasserOptions.OptionenSindKonfiguriert, trinkwasserOptions.ExpertenOptionenAktiv, symbolToProduktfolgeMappings.ToArray(), trinkwasserOptions.AusgeblendeteRohre, trinkwasserOptions.VerlegeArten, trinkwasserOptions.HydrantenOptionen, trinkwasserOptions.SimulationOptions, trinkwasserOptions.IsSectionSplitSupported);
        }
    }
}
