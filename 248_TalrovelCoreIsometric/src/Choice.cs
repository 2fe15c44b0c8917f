/*
 * Holds a fixed, non-empty list of candidate values together with a selected position, and reports
 * the value at that position.
 */
using System;

namespace Talrovel.Core.Isometric
{
    public class Choice
    {
        public double[] Values { get; }

        public int Index { get; set; }

        /// <summary>
        /// Leaves Index unchanged when the index is outside 0..Length-1; with three values, index 3
        /// or -1 does nothing.
        /// </summary>
        public void TrySetIndex(int index)
        {
            if (index < 0)
                return;
            if (index >= this.Values.Length)
                return;
            this.Index = index;
        }

        public double CurrentValue => Values[Index];

        public int Length => this.Values.Length;

        public Choice(params double[] values)
        {
            if (values.Length == 0)
                throw new ArgumentException("no values given");
            this.Values = values;
        }

        public override string ToString() => CurrentValue.ToString("F1");

        /// <summary>
        /// The same array reference goes to the new instance, so clones share Values and only Index
        /// is independent.
        /// </summary>
        public Choice Clone() => new Choice(Values) { Index = Index };
    }
}
