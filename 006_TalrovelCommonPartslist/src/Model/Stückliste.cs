/*
 * Keeps Stück items in insertion order and offers read-only enumeration and a count, plus add,
 * remove and replace. Combine and the + operator build new lists that hold the same item
 * instances, not copies.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Partslist.Model
{
    public class Stückliste : IReadOnlyCollection<Stück>
    {
        private readonly IList<Stück> _items = new List<Stück>();

        public Stückliste()
        {
        }

        public Stückliste(IEnumerable<Stück> items)
        {
            Add(items);
        }

        /// <inheritdoc />
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <inheritdoc />
        public IEnumerator<Stück> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        /// <inheritdoc />
        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Duplicates are not checked. The item is returned to allow chaining.
        /// </summary>
        public Stück Add(Stück newItem)
        {
            _items.Add(newItem);
            return newItem;
        }

        public IEnumerable<Stück> Add(IEnumerable<Stück> newItems)
        {
            foreach (Stück newItem in newItems)
            {
                Add(newItem);
            }

            // Returns the caller's own sequence. A lazy sequence will be enumerated again if the
            // caller reads the result.
            return newItems;
        }

        public bool Remove(Stück stück)
        {
            return _items.Remove(stück);
        }

        public int Remove(IEnumerable<Stück> stücke)
        {
            // Calls Remove once per element and counts the successes. Each call removes only the
            // first occurrence. Removing a and x, where x is not in the list, returns 1.
            return stücke.Count(Remove);
        }

        public void Replace(IEnumerable<Stück> zuErsetzendeStücke, Stück ersatz)
        {
            // Materialising first makes First and Remove see the same items.
            var stücke = zuErsetzendeStücke as Stück[] ?? zuErsetzendeStücke.ToArray();

            // First throws on empty input. If the first item is not in the list, IndexOf returns
            // -1 and Insert throws.
            int index = _items.IndexOf(stücke.First());

            // The replacement takes the position of the first replaced item. It is inserted before
            // the removal so that this position is still valid.
            _items.Insert(index, ersatz);

            Remove(stücke);
        }

        public static Stückliste Combine(IEnumerable<Stückliste> stücklisten)
        {
            var stücke = new List<Stück>();
            foreach (var stueckliste in stücklisten)
            {
                stücke.AddRange(stueckliste);
            }

            // The new list holds the same instances, so editing an item affects every list that
            // contains it.
            return new Stückliste(stücke);
        }

        public static Stückliste operator +(Stückliste s1, Stückliste s2)
        {
            var stücke = new List<Stück>();
            stücke.AddRange(s1);
            stücke.AddRange(s2);

            return new Stückliste(stücke);
        }
    }
}
