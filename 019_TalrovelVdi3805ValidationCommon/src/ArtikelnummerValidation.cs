/*
 * Finds Artikelnummern records among the root's flattened sub-records that share a DatanormNummer,
 * and returns one SearchResult for each repeated number, pointing at the first record that carries
 * it.
 */
using Talrovel.Vdi3805.Validation;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Vdi3805.Validation.Common
{
    public class ArtikelnummerValidation : IValidator
    {
        public string Name
        {
            get { return "Doppelte Artikelnummern"; }
        }

        public bool Active
        {
            get { return true; }
        }

        public IEnumerable<SearchResult> Validate(Vdi3805Record root)
        {
            var artikelnummern = root.GetFlattenSubRecords().OfType<Artikelnummern>();
            // If three records carry the same number, they form one group, so only one result is
            // reported for that number.
            var results = artikelnummern
                .GroupBy(a => a.DatanormNummer)
                .Where(g => g.Count() > 1)
                .Select(r => new SearchResult($"Doppelte Artikelnummer gefunden: " + r.Key, r.First()));

            // The query is deferred, so the records are flattened and grouped each time the caller
            // enumerates the results.
            return results;
        }
    }
}
