/*
 * Holds one distinct value of a facet and the objects read with it; Facet<T>.Initialize creates
 * one item per new key and calls AddObject for each object whose value converts to that key.
 */
using System.Collections;
using System.Collections.Generic;
using Talrovel.Utils.FacetedSearch.Interfaces;

namespace Talrovel.Utils.FacetedSearch.Facets
{
    /// <summary>
    /// One value of a facet with the objects that carry it.
    /// </summary>
    public class FacetItem<T> : IFacetItem
    {
        private readonly List<object> objects = new List<object>();

        public FacetItem(IFacet parent, T value)
        {
            Parent = parent;
            Value = value;
        }

        public IFacet Parent { get; }

        public T Value { get; }

        /// <summary>
        /// Hit count used for OrderByHitList; it counts AddObject calls, so an object added twice
        /// counts twice.
        /// </summary>
        public int Count => objects.Count;

        public IEnumerable Objects => objects;

        public void AddObject(object o)
        {
            objects.Add(o);
        }

        public override string ToString()
        {
            return Value?.ToString();
        }
    }
}
