/*
 * Immutable, serializable top-level options: manufacturer id, configuration and expert flags, and
 * arrays of symbol-to-product-sequence mappings, hidden pipes and laying types. The arrays are
 * stored as passed, without copying or null checks.
 */
using System;

namespace Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable
{
    [Serializable]
    public class Optionen
    {
        public Optionen(string herstellerId, bool optionenSindKonfiguriert, bool expertenOptionenAktiv, SymbolToProduktfolgeMappingOptionen[] symbolToProduktfolgeMappings, AusgeblendetesRohrOptionen[] ausgeblendeteRohre, VerlegeArtOptionen[] verlegeArten)
        {
            // A null or empty manufacturer id is replaced by a fixed default id, so HerstellerId
            // is never null or empty afterwards.
            if (String.IsNullOrEmpty(herstellerId))
            {
                herstellerId = "telviro";
            }

            HerstellerId = herstellerId;
            OptionenSindKonfiguriert = optionenSindKonfiguriert;
            ExpertenOptionenAktiv = expertenOptionenAktiv;
            SymbolToProduktfolgeMappings = symbolToProduktfolgeMappings;
            AusgeblendeteRohre = ausgeblendeteRohre;
            VerlegeArten = verlegeArten;
        }

        public string HerstellerId { get; }
        public bool OptionenSindKonfiguriert { get; }
        public bool ExpertenOptionenAktiv { get; }
        public SymbolToProduktfolgeMappingOptionen[] SymbolToProduktfolgeMappings { get; }
        public AusgeblendetesRohrOptionen[] AusgeblendeteRohre { get; }
        public VerlegeArtOptionen[] VerlegeArten { get; }
    }  
}
