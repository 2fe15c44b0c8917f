/*
 * Builds a new options object in which only the symbol-to-product-sequence mappings are replaced;
 * every other constructor argument is taken from the given options, which stay unchanged. The
 * mappings are copied into an array, so later changes to the passed sequence do not reach the
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class AbwasserOptionsExtensions
    {
        public static AbwasserOptionen WithSymbolToProduktfolgeMappings(this AbwasserOptionen abwasserOptions, IEnumerable<SymbolToProduktfolgeMappingOptionen> symbolToProduktfolgeMappings)
        {
            return new AbwasserOptionen(abwasserOptions.CapturingOptions, abwasserOptions.DimensioningOptions,
                abwasserOptions.BauteilEigenschaftenOptions, abwasserOptions.AbwasserMaterialOptionen,
                abwasserOptions.HerstellerId, abwasserOptions.OptionenSindKonfiguriert,
                abwasserOptions.ExpertenOptionenAktiv,
                symbolToProduktfolgeMappings.ToArray(), abwasserOptions.AusgeblendeteRohre,
                abwasserOptions.VerlegeArten);
        }
    }
}
