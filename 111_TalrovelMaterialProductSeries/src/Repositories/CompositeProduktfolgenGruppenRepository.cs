/*
 * Combines several group repositories behind one interface. Listing flattens all their groups
 * lazily. Lookups return the first non-null hit in array order. Saving goes to the one repository
 * that already holds the group's id. The array is kept as passed, so its order decides which
 * repository wins a lookup when ids repeat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;

namespace Talrovel.Material.ProductSeries.Repositories
{
    public class CompositeProduktfolgenGruppenRepository : IGewerksProduktfolgenGruppenRepository
    {
        public CompositeProduktfolgenGruppenRepository(IGewerksProduktfolgenGruppenRepository[] produktfolgenGruppenRepositories)
        {
            ProduktfolgenGruppenRepositories = produktfolgenGruppenRepositories;
           }

        IGewerksProduktfolgenGruppenRepository[] ProduktfolgenGruppenRepositories { get; }

        public IEnumerable<ProduktfolgenGruppe> GetProduktfolgenGruppen(string gewerkId)
        {
            return ProduktfolgenGruppenRepositories.SelectMany(r => r.GetProduktfolgenGruppen(gewerkId));
        }

        public ProduktfolgenGruppe GetProduktfolgenGruppe(string produktfolgenGruppeId, string gewerkId)
        {
            ProduktfolgenGruppe gruppe =
                TryGetProduktfolgenGruppe(produktfolgenGruppeId, gewerkId);
            if (gruppe == null)
            {
                throw new InvalidOperationException("Interner Fehler: Produktfolgengruppe mit der Id '" +
                                                    produktfolgenGruppeId + "' nicht gefunden für Gewerk '" + gewerkId +
                                                    "'.");
            }

            return gruppe;
        }

        public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string produktfolgenGruppeId, string gewerkId)
        {
            // FirstOrDefault stops the lazy Select at the first hit, so later repositories are not
            // queried; the result is null when no repository has the id.
            return ProduktfolgenGruppenRepositories.Select(repository => repository.TryGetProduktfolgenGruppe(produktfolgenGruppeId, gewerkId)).FirstOrDefault(gruppe => gruppe != null);
        }

        public void SaveProduktfolgenGruppe(ProduktfolgenGruppe produktfolgenGruppe, string gewerkId)
        {
            GetRepository(produktfolgenGruppe.Id, gewerkId).SaveProduktfolgenGruppe(produktfolgenGruppe, gewerkId);
        }

        IGewerksProduktfolgenGruppenRepository GetRepository(string produktfolgenGruppeId, string gewerkId)
        {
            // Single requires exactly one repository to know the id: none or several raise
            // InvalidOperationException, so a group that no repository holds yet cannot be saved
            // through here.
            IGewerksProduktfolgenGruppenRepository repository =
                ProduktfolgenGruppenRepositories.Single(
                    r => r.TryGetProduktfolgenGruppe(produktfolgenGruppeId, gewerkId) != null);
            return repository;
        }
    }
}
