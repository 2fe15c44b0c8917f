/*
 * Answers active product-sequence lookups by symbol id through an inner
 * AktiveRohrUndProduktfolgenRepository, built from the symbol-to-sequence mappings in the options
 * of the DPNI calculation. The inner repository is created on first access and kept after that,
 * and only Update rebuilds it from the current options.
 */
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.RohrFolgen;
using Talrovel.Core.Produktfolgen.Contracts;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    public class AktiveProduktfolgenRepository<TOptions> : IReadOnlyAktiveProduktfolgenRepository where TOptions: Optionen
    {
        private readonly DpniCalculationBaseWithOptions<TOptions> _dpni;
        private IReadOnlyAktiveProduktfolgenRepository _produktfolgenRepository;

        public IReadOnlyAktiveProduktfolgenRepository ProduktfolgenRepository
        {
            get
            {
                // The first read before any Update call builds the inner repository here.
                if (_produktfolgenRepository is null)
                {
                    Update();
                }
                return _produktfolgenRepository;
            }
        }
        public AktiveProduktfolgenRepository(DpniCalculationBaseWithOptions<TOptions> dpni)
        {
            _dpni = dpni;
        }

        /// <summary>
        /// Call this after the options change, or lookups keep using the mappings read at the
        /// previous build.
        /// </summary>
        public void Update()
        {
            _produktfolgenRepository = new AktiveRohrUndProduktfolgenRepository(
                _dpni.GetOptions().SymbolToProduktfolgeMappings);
        }

        public string GetAktiveProduktFolgeId(string symbolId)
        {
            return ProduktfolgenRepository.GetAktiveProduktFolgeId(symbolId);
        }
    }
}
