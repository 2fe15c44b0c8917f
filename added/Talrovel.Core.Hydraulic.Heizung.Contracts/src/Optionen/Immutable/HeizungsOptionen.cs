/*
 * Holds the top-level heating options. The base Optionen receives the manufacturer id, the two
 * configuration flags and the three mapping arrays, and this class adds the read-only capture and
 * calculation groups and marks itself IImmutableOptions.
 */
using System;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable
{
    [Serializable]
    public class HeizungsOptionen : Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.Optionen, IImmutableOptions
    {
        /// <summary>
        /// The base constructor runs before the two assignments below, so neither heating group is
        /// set while it runs.
        /// </summary>
        public HeizungsOptionen(HeizungsErfassungsOptionen heizungsErfassungsOptionen, HeizungsBerechnungsOptionen heizungsBerechnungsOptionen,
            string herstellerId, bool optionenSindKonfiguriert, bool expertenOptionenAktiv,
            SymbolToProduktfolgeMappingOptionen[] symbolToProduktfolgeMappings, AusgeblendetesRohrOptionen[] ausgeblendeteRohre,
            VerlegeArtOptionen[] verlegeArten)
            : base(herstellerId, optionenSindKonfiguriert, expertenOptionenAktiv, symbolToProduktfolgeMappings, ausgeblendeteRohre, verlegeArten)
        {
            HeizungsErfassungsOptionen = heizungsErfassungsOptionen;
            HeizungsBerechnungsOptionen = heizungsBerechnungsOptionen;
        }

        public HeizungsErfassungsOptionen HeizungsErfassungsOptionen { get; }
        public HeizungsBerechnungsOptionen HeizungsBerechnungsOptionen { get; }
    }
}
