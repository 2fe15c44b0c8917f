/*
 * Combines several VDI data providers into one. Product queries concatenate the results of every
 * wrapped provider in the order of the given sequence. The repository property wraps each
 * provider's repository in a composite that asks them one by one for a Datanorm link and returns
 * the first non-null hit. Both classes keep the sequence they were given and enumerate it again on
 * each call.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts;
using Talrovel.Common.Domaintypes;
using Microsoft.Extensions.Logging;
using Talrovel.VDIErweiterungen;
using Talrovel.VDI3805.Blatt29;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider
{
    /// <summary>
    /// Wrapper für einzelne Vdi-Datenprovider.
    /// Deshalb auch als ein Datenprovider aufgefasst.
    /// </summary>
    class CompositeVdiDatenProvider : IVdiDatenProvider, ITechnischeDatenProvider
    {
        private readonly IEnumerable<IVdiDatenProvider> _vdiProviders;

        public CompositeVdiDatenProvider(IEnumerable<IVdiDatenProvider> vdiProviders)
        {
            _vdiProviders = vdiProviders;
        }

        /// <summary>
        /// SelectMany is deferred, so the providers are only queried, and their exceptions only
        /// surface, when the caller enumerates the result.
        /// </summary>
        public IEnumerable<IProdukt> TryGetProdukte(DatanormLink datanormLink) =>
            _vdiProviders.SelectMany(p => p.TryGetProdukte(datanormLink));

        public IEnumerable<IProdukt> GetAlleProdukte() =>
            _vdiProviders.SelectMany(p => p.GetAlleProdukte());

        /// <summary>
        /// A new composite is built on every access, and its lazy Select fetches each provider's
        /// repository again whenever it is enumerated.
        /// </summary>
        public IVdiRepository VdiRepository =>
            new CompositeVdiRepository(_vdiProviders.Select(p => p.VdiRepository));
    }


    class CompositeVdiRepository : IVdiRepository
    {
        private readonly IEnumerable<IVdiRepository> _repositories;

        public CompositeVdiRepository(IEnumerable<IVdiRepository> repositories)
        {
            _repositories = repositories;
        }

        public DatanormLink TryGetDatanormLink(int blattNummer, string herstellerName, string revisionsDatum, string tgaNummer)
        {
            // The sequence order sets the priority: once one repository returns a link, the later
            // ones are not asked.
            foreach (var repo in _repositories)
            {
                var datanormLink = repo.TryGetDatanormLink(blattNummer, herstellerName, revisionsDatum, tgaNummer);
                if (datanormLink != null)
                    return datanormLink;
            }

            // Reached when the sequence is empty or no repository knows the link.
            return null;
        }
    }
}
