/*
 * Collects what one request carries: headers and query values as multimaps, path segments as a
 * dictionary, and a body object, all read when the request is built. Multimap keeps several values
 * under one key in the order they were added.
 */
using System.Collections;
using System.Collections.Generic;

namespace Talrovel.ralmeria.Export.Client
{
    /// <summary>
    /// Headers, query and body of one request.
    /// </summary>
    public class RequestOptions
    {
        public Multimap<string, string> HeaderParameters { get; set; } = new Multimap<string, string>();
        public Multimap<string, string> QueryParameters { get; set; } = new Multimap<string, string>();
        public Dictionary<string, string> PathParameters { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Body, sent as JSON.
        /// </summary>
        public object Data { get; set; }

        public string Operation { get; set; }
        public int OperationIndex { get; set; }
    }

    /// <summary>
    /// A key with any number of values, in the order they were added.
    /// </summary>
    public class Multimap<TKey, TValue> : IEnumerable<KeyValuePair<TKey, IList<TValue>>>
    {
        /// <summary>
        /// Each key maps to its own list, created on that key's first Add.
        /// </summary>
        private readonly Dictionary<TKey, IList<TValue>> _dictionary = new Dictionary<TKey, IList<TValue>>();

        public void Add(TKey key, TValue value)
        {
            if (!_dictionary.TryGetValue(key, out var values))
            {
                // The assignment stores the new list in the dictionary and also keeps it in values
                // for the next line.
                _dictionary.Add(key, values = new List<TValue>());
            }
            values.Add(value);
        }

        /// <summary>
        /// Copies value by value, so the other map's lists are never shared with this one.
        /// </summary>
        public void Add(Multimap<TKey, TValue> other)
        {
            foreach (var kv in other)
            {
                foreach (var value in kv.Value)
                {
                    Add(kv.Key, value);
                }
            }
        }

        /// <summary>
        /// Keys come in the order of Dictionary enumeration, which is not guaranteed to be
        /// insertion order; the values under each key keep their order.
        /// </summary>
        public IEnumerator<KeyValuePair<TKey, IList<TValue>>> GetEnumerator() => _dictionary.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
