/*
 * Persists found adapter combinations to Adapters.cache under the given folder, keyed by
 * AdapterParameters. Each value is stored as a SerializableAdapterKombination that keeps only
 * product links. On load the value is rebuilt lazily, and each link is resolved through the
 * injected function only when the value is first read.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Utilities.Collections;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Talrovel.Core.Produktdaten.Services.Caching
{
    public class AdapterCache : PersistableCache<AdapterParameters, ValueOnDemand<AdapterKombination>, SerializableAdapterKombination>
    {
        private readonly Func<DatanormLink, IProdukt> _getProduktFunc;

        /// <summary>
        /// The executing assembly's file version is handed to the base class together with the file
        /// path.
        /// </summary>
        public AdapterCache(string cachePath, Func<DatanormLink, IProdukt> getProduktFunc)
            : base(Path.Combine(cachePath, "Adapters.cache"), FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion)
        {
            _getProduktFunc = getProduktFunc;
        }

        protected override SerializableAdapterKombination ValueToSerializableObject(ValueOnDemand<AdapterKombination> value)
        {
            return new SerializableAdapterKombination(value.Value);
        }

        protected override ValueOnDemand<AdapterKombination> ValueFromSerializableObject(SerializableAdapterKombination sak)
        {
            // Because the rebuild is deferred, loading the cache never calls getProduktFunc. A
            // failing lookup, or a product that is not an IAdapter, shows up on first access to
            // Value instead.
            var adapterKombination = new ValueOnDemand<AdapterKombination>(() => new AdapterKombination
            {
                Adapters = sak.Adapters.Select(l => new GerichteterAdapter((IAdapter)_getProduktFunc(l.Link), l.IstGedreht)).ToArray(),
                Exception = sak.ExceptionMessage != null ? new InvalidProductDataException(sak.ExceptionMessage) : null,
                Kosten = sak.Kosten,
                HatNennweitenVerjüngung = sak.HatNennweitenVerjüngung,
                OptimaleKombinationGefunden = sak.OptimaleKombinationGefunden
            });

            return adapterKombination;
        }

    }
}
