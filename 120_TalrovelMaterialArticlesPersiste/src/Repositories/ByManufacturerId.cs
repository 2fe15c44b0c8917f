/*
 * Wraps a read-only dictionary so that looking up a manufacturer id yields the stored value, or
 * null when the id is absent, rather than throwing.
 */
namespace Talrovel.Material.Articles.Persistence.Repositories
{
    using System.Collections.Generic;
    using Contract;

    public class ByManufacturerId<T> : IByManufacturerId<T> 
    where T : class
    {
        private readonly IReadOnlyDictionary<string, T> _dictionary;

        public ByManufacturerId(IReadOnlyDictionary<string, T> dictionary)
        {
            _dictionary = dictionary;
        }

        public T TryGet(string manufacturerId)
        {
            T result;
            // Key matching follows whatever comparer the supplied dictionary was built with.
            if (_dictionary.TryGetValue(manufacturerId, out result))
            {
                return result;
            }

            return default(T); // null
        }
    }
}
