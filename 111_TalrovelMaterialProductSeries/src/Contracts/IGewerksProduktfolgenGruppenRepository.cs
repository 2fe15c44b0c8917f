/*
 * Contract for reading and saving Produktfolgen groups by id and gewerkId; in the composite and
 * XML repositories, the Try method returns null for an unknown id while the Get method throws.
 */
using System.Collections.Generic;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;

namespace Talrovel.Material.ProductSeries.Contracts
{
    public interface IGewerksProduktfolgenGruppenRepository
    {
        IEnumerable<ProduktfolgenGruppe> GetProduktfolgenGruppen(string gewerkId);
        ProduktfolgenGruppe GetProduktfolgenGruppe(string produktfolgenGruppeId, string gewerkId);
        ProduktfolgenGruppe TryGetProduktfolgenGruppe(string produktfolgenGruppeId, string gewerkId);
        void SaveProduktfolgenGruppe(ProduktfolgenGruppe produktfolgenGruppe, string gewerkId);
    }
}
