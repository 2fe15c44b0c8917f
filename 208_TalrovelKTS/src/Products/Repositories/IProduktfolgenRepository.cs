/*
 * Looks up the product sequences of a group by the group's id, and a sequence's name by the
 * sequence's id.
 */
namespace Talrovel.KTS.Products.Repositories
{
    using System.Collections.Generic;

    using Talrovel.KTS.Products.Produktfolgen.Model;

    public interface IProduktfolgenRepository
    {
        IEnumerable<Produktfolge> GetProduktfolgen(string produktfolgenGruppeId);

        string GetProduktfolgenName(string produktfolgenId);
    }
}
