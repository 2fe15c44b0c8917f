/*
 * Looks up a product series group by id for consumers such as ProductDataAdapter.
 */
using Talrovel.KTS.Products.Produktfolgen.Model;

namespace Talrovel.KTS.Products.Produktfolgen
{
    public interface IProduktfolgenGruppenRepository
    {
        ProduktfolgenGruppe GetProduktfolgenGruppe(string produktfolgenGruppeId);
    }
}
