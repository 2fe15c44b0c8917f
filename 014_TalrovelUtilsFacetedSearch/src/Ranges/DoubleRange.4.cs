/*
 * Orders double ranges by upper bound alone, the same value the facets use to find buckets.
 */
using System;

namespace Talrovel.Utils.FacetedSearch.Ranges {
    public class DoubleRange : Range<double> {
        public DoubleRange(double from, double to):base(from,to) {
        }

        public override int CompareTo(object obj) {
            DoubleRange o = obj as DoubleRange;
            // This range sorts before null or any argument that is not a DoubleRange.
            if (o == null) return -1;
            else if (o.To == this.To) return 0;
            else if (o.To > this.To) return -1;
            else return 1;
        }
    }
}
