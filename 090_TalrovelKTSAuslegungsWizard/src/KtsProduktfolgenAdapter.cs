/*
 * Serves Produktfolge lookups for one wizard instance from a fixed in-memory snapshot. The
 * constructor reads four groups from the product data and keeps, for each Produktfolge, only its
 * id, name, Datanorm links, group id and a 1-based order. GetProduktfolgen returns a stored group
 * by id, and GetProduktfolgenName searches all stored groups.
 */
using Talrovel.Core.Products;
using Talrovel.KTS.Products.Produktfolgen.Model;
using Talrovel.KTS.Products.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.KTS.AuslegungsWizard
{
    /// <summary>
    ///     Dieser Adapter wird verwendet, um die Produktfolgen pro Auslegungs-Wizard Instanz bereit zu stellen.
    /// </summary>
    /// <remarks>
    /// Die Produktfolgen sind <see cref="Produktfolge"/> sind Ausschnitte der "richtigen" Produktfolgen von Talrovel.KTS.
    /// Sie enthalten je Produkt lediglich die Datanorm.
    /// </remarks>
    public class KtsProduktfolgenAdapter : IProduktfolgenRepository
    {
        #region Fields

        private readonly IDictionary<string, IEnumerable<Produktfolge>> _produktfolgenGruppen = new Dictionary<string, IEnumerable<Produktfolge>>();

        #endregion Fields
        #region Constructors

        public KtsProduktfolgenAdapter(IProductData productData)
        {
            // Only these four group ids can be looked up later; each is loaded eagerly, and Add
            // throws if a key repeats.
            _produktfolgenGruppen.Add("KTS-FRISCHWASSERSTATION", CreateProduktfolge(productData, "KTS-FRISCHWASSERSTATION"));
            _produktfolgenGruppen.Add("KTS-THERMOTANK", CreateProduktfolge(productData, "KTS-THERMOTANK"));
            _produktfolgenGruppen.Add("KTS-3_WEGE_VENTIL", CreateProduktfolge(productData, "KTS-3_WEGE_VENTIL"));
            _produktfolgenGruppen.Add("HZ-ROHRSYSTEM", CreateProduktfolge(productData, "HZ-ROHRSYSTEM"));
        }


        #endregion Constructors
        #region Methods

        /// <summary>
        /// Gibt die Produkte der Produktfolge <paramref name="produktfolgenGruppeId"/> zurück.
        /// </summary>
        public IEnumerable<Produktfolge> GetProduktfolgen(string produktfolgenGruppeId)
        {
            // An id outside the four loaded groups makes the dictionary indexer throw
            // KeyNotFoundException.
            return _produktfolgenGruppen[produktfolgenGruppeId];
        }

        private IEnumerable<Produktfolge> CreateProduktfolge(IProductData productData, string produktfolgenGruppeId)
        {
            var g = productData.ProduktfolgenGruppenRepository.GetProduktfolgenGruppe(produktfolgenGruppeId);
            // The lambda captures this counter and pre-increments it, so the first Produktfolge
            // gets Order 1, the second 2, and so on.
            var order = 0;
            // ToList runs the projection once so the numbers stay fixed; a lazy sequence would
            // keep counting on every re-enumeration.
            return g.Produktfolgen.Select(p =>
            {

                var produktfolge = new Produktfolge
                {
                    Id = p.Id,
                    Name = p.Name,
                    Produkte = p.Produkte.Select(i => i.DatanormLink).ToList(),
                    ProduktfolgenGruppenId = produktfolgenGruppeId,
                    Order = ++order
                };

                return produktfolge;
            }).ToList();
        }

        public string GetProduktfolgenName(string produktfolgenId)
        {
            // SingleOrDefault returns null, giving a null name, when no group holds the id, and
            // throws InvalidOperationException when more than one does.
            var produktfolge = _produktfolgenGruppen.Values.SelectMany(g => g).Where(pf => pf.Id == produktfolgenId).SingleOrDefault();
            return produktfolge?.Name;
        }


        #endregion Methods
    }
}
