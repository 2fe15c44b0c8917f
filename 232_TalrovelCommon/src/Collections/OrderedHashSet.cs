/*
 * Pairs a dictionary that maps each item to its list node with a linked list that holds the order.
 * Add, Contains and Remove look items up in the dictionary without scanning the list, and Remove
 * unlinks the stored node directly. Enumeration and CopyTo walk the list. Every change updates
 * both structures, which keeps Count equal to the list length.
 */
using System.Collections;
using System.Collections.Generic;

namespace Talrovel.Common.Collections
{
    /// <summary>
    /// A set that keeps its items in the order they were first added; adding an item twice keeps
    /// its first place.
    /// </summary>
    public class OrderedHashSet<T> : ICollection<T>
    {
        private readonly Dictionary<T, LinkedListNode<T>> _knoten = new Dictionary<T, LinkedListNode<T>>();
        private readonly LinkedList<T> _liste = new LinkedList<T>();

        public int Count => _knoten.Count;

        public bool IsReadOnly => false;

        /// <summary>
        /// Through the interface the bool is dropped, so a duplicate is ignored without notice.
        /// </summary>
        void ICollection<T>.Add(T item) => Add(item);

        public bool Add(T item)
        {
            // A null item throws ArgumentNullException from the dictionary.
            if (_knoten.ContainsKey(item))
            {
                return false;
            }

            _knoten.Add(item, _liste.AddLast(item));
            return true;
        }

        public void Clear()
        {
            _knoten.Clear();
            _liste.Clear();
        }

        public bool Contains(T item) => _knoten.ContainsKey(item);

        public void CopyTo(T[] array, int arrayIndex) => _liste.CopyTo(array, arrayIndex);

        public bool Remove(T item)
        {
            if (!_knoten.TryGetValue(item, out var knoten))
            {
                return false;
            }

            _knoten.Remove(item);
            _liste.Remove(knoten);
            return true;
        }

        public IEnumerator<T> GetEnumerator() => _liste.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
