/*
 * Holds the loaded series groups in memory and returns a group by its id. It turns each sorted set
 * of Produktfolge into a ProduktfolgenGruppe built from the set's elements in their sorted order.
 */
using Talrovel.KTS.Products.Produktfolgen.Model;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.KTS.Products.Produktfolgen
{
    public class ProduktfolgenGruppenRepository : IProduktfolgenGruppenRepository
    {
        public ProduktfolgenGruppenRepository(IDictionary<string, SortedSet<Produktfolge>> produktfolgenGruppenDictionary)
        {
            ProduktfolgenGruppenDictionary = produktfolgenGruppenDictionary.ToDictionary(pair => pair.Key,
                pair => new ProduktfolgenGruppe(pair.Value.ToArray()));
        }

        private IDictionary<string, ProduktfolgenGruppe> ProduktfolgenGruppenDictionary { get; }

        public ProduktfolgenGruppe GetProduktfolgenGruppe(string produktfolgenGruppeId)
        {
            // An unknown id throws KeyNotFoundException from the dictionary indexer, so this never
            // returns null.
            return ProduktfolgenGruppenDictionary[produktfolgenGruppeId];
        }
    }
}
