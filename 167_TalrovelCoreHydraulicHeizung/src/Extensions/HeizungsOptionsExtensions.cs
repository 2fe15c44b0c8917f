/*
 * Replaces the symbol-to-Produktfolge mappings of a HeizungsOptionen without changing the
 * original, by building a new instance from the existing values with only the mappings swapped in.
 */
using System.Collections.Generic;
using System.Linq;

using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;

using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.Heizung.Extensions {
    /// <summary>
    /// Stellt Erweiterungsmethoden für Heizungsoptionen bereit.
    /// </summary>
    public static class HeizungsOptionsExtensions {
        /// <summary>
        /// The original options stay unchanged, so callers must use the returned instance.
        /// </summary>
        [Pure]
        public static HeizungsOptionen WithSymbolToProduktfolgeMappings( this HeizungsOptionen heizungsOptions,
            IEnumerable<SymbolToProduktfolgeMappingOptionen> symbolToProduktfolgeMappings ) {
            // All other constructor arguments are taken from heizungsOptions; ToArray enumerates
            // the given mappings once at call time.
            return new HeizungsOptionen( heizungsOptions.HeizungsErfassungsOptionen, heizungsOptions.HeizungsBerechnungsOptionen, heizungsOptions.HerstellerId,
                heizungsOptions.OptionenSindKonfiguriert, heizungsOptions.ExpertenOptionenAktiv, symbolToProduktfolgeMappings.ToArray(),
                heizungsOptions.AusgeblendeteRohre, heizungsOptions.VerlegeArten );
        }
    }
}
