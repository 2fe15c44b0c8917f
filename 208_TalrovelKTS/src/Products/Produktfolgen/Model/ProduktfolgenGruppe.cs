/*
 * The product series of one KTS group, in the order they were given.
 */
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.KTS.Products.Produktfolgen.Model
{
    public class ProduktfolgenGruppe
    {
        public ProduktfolgenGruppe(IEnumerable<Produktfolge> produktfolgen)
        {
            Produktfolgen = produktfolgen.ToList();
        }

        public IReadOnlyList<Produktfolge> Produktfolgen { get; }

        /// <summary>
        /// Null when no series of the group has the id.
        /// </summary>
        public Produktfolge TryGetProduktfolge(string produktfolgeId)
        {
            return Produktfolgen.FirstOrDefault(p => p.Id == produktfolgeId);
        }
    }
}
