/*
 * Groups range objects into consecutive IntRange bins of width Step: Initialize takes the lowest
 * lower bound and the highest upper bound, aligns edges to Step, and maps each bin to the objects
 * whose ranges overlap it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

using Talrovel.Utils.FacetedSearch.Ranges;


namespace Talrovel.Utils.FacetedSearch.Facets
{
    public class IntRangeFacet : Facet<IntRange>
    {
        public int Step
        {
            get;
            set;
        }

        internal override void Initialize(System.Collections.IEnumerable objects)
        {
            this.values = new Dictionary<FacetItem<IntRange>, object[]>();

            Type typeParameterType = typeof(IntRange);
            // Name must match a member of IntRange, or First throws; an empty objects sequence
            // makes Min throw below.
            MemberInfo member = typeParameterType.GetMember(this.Name).First();

            var minValue = objects.Cast<object>().Min(x => (int)((x as IValueRange).LowerBound.GetFieldValue(member.Name)));
            var maxValue = objects.Cast<object>().Max(x => (int)((x as IValueRange).UpperBound.GetFieldValue(member.Name)));
            if (minValue > maxValue) { int swap = minValue; minValue = maxValue; maxValue = swap; }

            var values = new List<int>();
            // Integer division aligns the edges to Step, and Step must be positive for the loop to
            // end. Example: bounds 7 and 23 with Step 5 give edges 5 through 25, hence four bins.
            for (var i = (minValue / Step) * Step; i <= (maxValue / Step + 1) * Step; i += Step)
                values.Add(i);

            Dictionary<int, FacetItem<IntRange>> heap = new Dictionary<int, FacetItem<IntRange>>();

            for (var j = 0; j < values.Count - 1; j++)
            {
                FacetItem<IntRange> fi;

                if (!heap.ContainsKey(values[j]))
                    heap.Add(values[j], fi = new FacetItem<IntRange>()
                    {
                        Value = new IntRange()
                        {
                            Start = values[j],
                            End = values[j + 1]
                        }
                    });
                else
                    fi = heap[values[j]];

                // Overlap is inclusive at both ends, so an object spanning 10 to 15 appears in
                // three bins: [5,10], [10,15] and [15,20].
                this.values.Add(fi, objects.Cast<object>().Where(x => (int)((x as IValueRange).UpperBound.GetFieldValue(member.Name)) >= fi.Value.Start
                    && (int)((x as IValueRange).LowerBound.GetFieldValue(member.Name)) <= fi.Value.End).ToArray());
            }
        }
    }
}
