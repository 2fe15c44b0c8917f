using System;

namespace Talrovel.Utils.FacetedSearch.Ranges
{
    /// <summary>
    /// A range of values from <see cref="From"/> to <see cref="To"/>, the value of one item of a range facet.
    /// </summary>
    public abstract class Range<T> : IComparable
    {
        protected Range(T from, T to)
        {
            From = from;
            To = to;
        }

        public T From { get; }

        public T To { get; }

        public abstract int CompareTo(object obj);

        public override string ToString()
        {
            return From + " - " + To;
        }
    }
}
