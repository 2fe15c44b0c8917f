/*
 * Finds the coupling for a pipe by delegating to the adapter combination service with the pipe's
 * first connection, the available adapters and the force-locking flag. Results are stored in a
 * static cache shared by all instances. The key is built from the pipe's link, the string forms of
 * the adapters and the flag, so the adapter sequence is enumerated for the key and again, on a
 * miss, by the delegated call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Collections;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Produktdaten.Services.FormstückErmittlung
{
    public class RohrKupplungsErmittlungsService : IRohrKupplungsErmittlungsService, IDisposable
    {
        private readonly AdapterKombinierungsService _adapterKombinierungsService;

        public RohrKupplungsErmittlungsService(AdapterKombinierungsService adapterKombinierungsService)
        {
            _adapterKombinierungsService = adapterKombinierungsService;
        }

        private static readonly Cache<string, AdapterKombination> RohrKupplungsCache = new Cache<string, AdapterKombination>();
        private static readonly IDisposable CachingBlock = RohrKupplungsCache.CreateCachingBlock();

        public AdapterKombination GetRohrKupplung(IRohr rohr, IEnumerable<DatanormLink> availableAdapters, bool kraftschlüssig)
        {
            var cacheId = $"{rohr.DatanormLink},{string.Join(",", availableAdapters)},{kraftschlüssig}";
            return RohrKupplungsCache.GetValue(cacheId, () => _adapterKombinierungsService.ErmittleRohrKupplung(rohr.Anschluss1, availableAdapters, kraftschlüssig));
        }

        public void Dispose()
        {
        }
    }
}
