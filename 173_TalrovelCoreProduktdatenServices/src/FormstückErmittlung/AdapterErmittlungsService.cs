using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Utilities.Collections;
using Talrovel.Core.Produktdaten.Services.Caching;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Core.Produktdaten.Services.Extensions;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Produktdaten.Services.FormstückErmittlung
{
    /// <summary>
    /// Finds the adapter combination between two connections through the AdapterKombinierungsService
    /// and keeps every result in the AdapterCache under the cache path, keyed by AdapterParameters.
    /// Connections that fit directly get the empty combination without a cache entry.
    /// </summary>
    public class AdapterErmittlungsService : IAdapterErmittlungsService
    {
        /// <summary>
        /// Largest number of adapters in one combination that the search tries.
        /// </summary>
        public const int MaximaleAdapteranzahl = 6;

        private readonly AdapterKombinierungsService _adapterKombinierungsService;
        private readonly IAnschlussKompatibilitätsService _anschlussKompatibilitätsService;
        private readonly AdapterCache _adapterCache;

        public AdapterErmittlungsService(AdapterKombinierungsService adapterKombinierungsService,
            IAnschlussKompatibilitätsService anschlussKompatibilitätsService, ITechnischeDatenRepository technischeDatenRepository,
            string cachePath)
        {
            _adapterKombinierungsService = adapterKombinierungsService;
            _anschlussKompatibilitätsService = anschlussKompatibilitätsService;
            _adapterCache = new AdapterCache(cachePath, link => technischeDatenRepository.GetProdukt<IAdapter>(link));
        }

        public AdapterKombination GetAdapters(IGeometrieAnschlussDaten anschluss1, IGeometrieAnschlussDaten anschluss2,
            IEnumerable<DatanormLink> availableAdapters, bool kraftschlüssig, bool erlaubeNippNipp = false,
            bool erlaubeMuffMuff = false, bool erlaubeDnErweiterung = true, int? erweiterterDnBereich = null)
        {
            if (_anschlussKompatibilitätsService.IsCompatibleTo(anschluss1, anschluss2, erlaubeNippNipp, erlaubeMuffMuff, true))
                return new AdapterKombination { Adapters = new GerichteterAdapter[0] };

            var adapters = availableAdapters.ToArray();
            var parameters = new AdapterParameters(anschluss1.CreateGeometrieAnschlussDaten(), anschluss2.CreateGeometrieAnschlussDaten(),
                erlaubeDnErweiterung, erlaubeNippNipp, erlaubeMuffMuff, kraftschlüssig, erweiterterDnBereich, string.Join<DatanormLink>(",", adapters));
            return _adapterCache.GetValue(parameters, () =>
            {
                var kombination = _adapterKombinierungsService.ErmittleAdapterKombination(anschluss1, anschluss2, adapters,
                    erlaubeNippNipp, erlaubeMuffMuff, erlaubeDnErweiterung, kraftschlüssig, erweiterterDnBereich, MaximaleAdapteranzahl);
                return new ValueOnDemand<AdapterKombination>(() => kombination);
            }).Value;
        }
    }
}
