/*
 * Wraps a technical-data repository so that loading runs on a background task started in the
 * constructor. Every read method blocks until that load has finished and then forwards the call
 * unchanged to the repository.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Services;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Repositories;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Talrovel.Core.Produktdaten.Services
{
    public class TechnischeDatenRepositoryWrapper : ITechnischeDatenRepository
    {
        private readonly TechnischeDatenRepository _technischeDatenRepository;
        private readonly Task _getProdukteTask;
        private bool _isInitialized;

        public TechnischeDatenRepositoryWrapper(ITechnischeDatenProvider[] technischeDatenProviders)
        {
            _technischeDatenRepository = new TechnischeDatenRepository(technischeDatenProviders);
            // Started at once, so the constructor returns without waiting and loading overlaps
            // with the caller's further work.
            _getProdukteTask = new Task(GetTechnischeProdukte);
            _getProdukteTask.Start();
        }

        /// <summary>
        /// A single lookup of a fixed link triggers the repository's loading. The flag is set only
        /// after that lookup returns, so a failed load leaves it false.
        /// </summary>
        private void GetTechnischeProdukte()
        {
            PerformanceLogger.Log("Produktdaten laden", () =>
            {
                _technischeDatenRepository.GetProdukt(new DatanormLink("neutral", "CU-R-012"), null);
                _isInitialized = true;
            });
        }

        public IEnumerable<TProdukt> GetAlleProdukte<TProdukt>() where TProdukt : class, IProdukt
        {
            // Once the flag is set, the wait is skipped. Otherwise Wait blocks until the task ends
            // and rethrows a failed load as an AggregateException.
            if (!_isInitialized)
            {
                _getProdukteTask.Wait();
            }

            return _technischeDatenRepository.GetAlleProdukte<TProdukt>();
        }

        public IProdukt GetProdukt(DatanormLink datanormLink, Type type)
        {
            if (!_isInitialized)
            {
                _getProdukteTask.Wait();
            }

            return _technischeDatenRepository.GetProdukt(datanormLink, type);
        }

        public TProdukt GetProdukt<TProdukt>(DatanormLink datanormLink) where TProdukt : IProdukt
        {
            if (!_isInitialized)
            {
                _getProdukteTask.Wait();
            }

            return _technischeDatenRepository.GetProdukt<TProdukt>(datanormLink);
        }

        public IEnumerable<TProdukt> GetProdukte<TProdukt>(IEnumerable<DatanormLink> datanormLinks) where TProdukt : class, IProdukt
        {
            if (!_isInitialized)
            {
                _getProdukteTask.Wait();
            }

            return _technischeDatenRepository.GetProdukte<TProdukt>(datanormLinks);
        }

        /// <summary>
        /// Every read method follows the same wait-then-forward pattern, so a new member needs the
        /// same guard.
        /// </summary>
        public IEnumerable<object> GetProdukte(DatanormLink datanormLink)
        {
            if (!_isInitialized)
            {
                _getProdukteTask.Wait();
            }

            return _technischeDatenRepository.GetProdukte(datanormLink);
        }
    }
}
