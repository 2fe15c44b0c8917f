/*
 * Declares only the contract, with no implementation, for enumerating, looking up by identifier
 * string, and persisting ProduktfolgenGruppe objects.
 */
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using System.Collections.Generic;

namespace Talrovel.Material.ProductSeries.Contracts
{
    public interface IProduktfolgenGruppenRepository
    {
        /// <summary>
        /// Only a getter is declared, so changes go through SaveProduktfolgenGruppe.
        /// </summary>
        IEnumerable<ProduktfolgenGruppe> ProduktfolgenGruppen { get; }

        ProduktfolgenGruppe GetProduktfolgenGruppe(string produktfolgenGruppeId);

        ProduktfolgenGruppe TryGetProduktfolgenGruppe(string produktfolgenGruppeId);

        void SaveProduktfolgenGruppe(ProduktfolgenGruppe produktfolgenGruppe);
    }
}
