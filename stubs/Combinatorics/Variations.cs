// Stand-in for the Combinatorics.Collections library (Combinatorics.dll), which no registry here serves.
// Only what the callers use: Variations<T> (ordered selections of a given size, with or without
// repetition of an element), its Count and its enumeration, and GenerateOption.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Combinatorics.Collections
{
    public enum GenerateOption
    {
        WithoutRepetition,
        WithRepetition
    }

    /// <summary>
    /// All ordered selections of <c>lowerIndex</c> elements of the given values. Without repetition each
    /// element (by position) is used at most once; with repetition any element may recur.
    /// </summary>
    public class Variations<T> : IEnumerable<IReadOnlyList<T>>
    {
        private readonly T[] _values;
        private readonly int _lowerIndex;

        public Variations(IEnumerable<T> values, int lowerIndex, GenerateOption type = GenerateOption.WithoutRepetition)
        {
            _values = values.ToArray();
            _lowerIndex = lowerIndex;
            Type = type;
        }

        public GenerateOption Type { get; }

        public int UpperIndex => _values.Length;

        public int LowerIndex => _lowerIndex;

        /// <summary>n^k with repetition, n!/(n-k)! without.</summary>
        public long Count
        {
            get
            {
                var n = _values.Length;
                if (_lowerIndex < 0 || (Type == GenerateOption.WithoutRepetition && _lowerIndex > n))
                    return 0;
                long count = 1;
                for (var i = 0; i < _lowerIndex; i++)
                    count *= Type == GenerateOption.WithRepetition ? n : n - i;
                return count;
            }
        }

        public IEnumerator<IReadOnlyList<T>> GetEnumerator()
        {
            if (Count == 0)
                yield break;
            var n = _values.Length;
            var indices = new int[_lowerIndex];
            var used = new bool[n];
            var depth = 0;
            for (var i = 0; i < _lowerIndex; i++)
                indices[i] = -1;
            // Depth-first walk over the index positions, in lexicographic order of the indices.
            while (depth >= 0)
            {
                if (depth == _lowerIndex)
                {
                    yield return indices.Select(i => _values[i]).ToList();
                    depth--;
                    continue;
                }
                if (indices[depth] >= 0 && Type == GenerateOption.WithoutRepetition)
                    used[indices[depth]] = false;
                var next = indices[depth] + 1;
                while (next < n && Type == GenerateOption.WithoutRepetition && used[next])
                    next++;
                if (next >= n)
                {
                    indices[depth] = -1;
                    depth--;
                    continue;
                }
                indices[depth] = next;
                if (Type == GenerateOption.WithoutRepetition)
                    used[next] = true;
                depth++;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
