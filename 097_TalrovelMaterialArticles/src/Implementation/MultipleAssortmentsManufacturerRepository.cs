/*
 * Indexes the given manufacturer data once, at construction, in a dictionary keyed by manufacturer
 * and assortment, then answers lookups from it. Indexing and lookup build the key through the same
 * string join, so they always agree; a pair with no entry yields null rather than an exception.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Material.Articles.Contract.Model;
using Talrovel.Material.Articles.Contract.Repositories;

namespace Talrovel.Material.Articles.Implementation
{
    public class MultipleAssortmentsManufacturerRepository : IMultipleAssortmentsManufacturerRepository
    {
        private readonly Dictionary<string, ManufacturerData> _dictionary;

        public MultipleAssortmentsManufacturerRepository(ManufacturerData[] manufacturersAssortments)
        {
            // ToDictionary throws if two entries share a manufacturer and assortment pair.
            _dictionary = manufacturersAssortments.ToDictionary(GetKey, ma => ma);
        }

        private string GetKey(ManufacturerData ma)
        {
            return GetKey(ma.ManufacturerId, ma.AssortmentId);
        }

        private string GetKey(ManufacturerId manufacturerId, AssortmentId assortmentId)
        {
            // Joins both values with a semicolon, so values 12 and 3 give the key "12;3".
            return manufacturerId.Value + ";" + assortmentId.Value;
        }

        public ManufacturerData TryGetManufacturerData(ManufacturerId manufacturerId, AssortmentId assortmentId)
        {
            string key = GetKey(manufacturerId,assortmentId);
            if (_dictionary.TryGetValue(key, out ManufacturerData value))
            {
                return value;
            }

            return null;

        }
    }
}
