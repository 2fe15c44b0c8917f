/*
 * Groups range objects into consecutive DoubleRange bins of width Step: Initialize takes the
 * lowest lower bound and the highest upper bound, widens them out to multiples of Step, and maps
 * each bin to the objects that overlap it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

using Talrovel.Utils.FacetedSearch.Ranges;


namespace Talrovel.Utils.FacetedSearch.Facets
{
    public class DoubleRangeFacet : Facet<DoubleRange>
    {
        public double Step
        {
            get;
            set;
        }

        internal override void Initialize(System.Collections.IEnumerable objects)
        {
            this.values = new Dictionary<FacetItem<DoubleRange>, object[]>();

            Type typeParameterType = typeof(DoubleRange);
            // Name must match a member of DoubleRange, or First throws; an empty objects sequence
            // makes Min throw below.
            MemberInfo member = typeParameterType.GetMember(this.Name).First();

            var minValue = objects.Cast<object>().Min(x => (double)((x as IValueRange).LowerBound.GetFieldValue(member.Name)));
            var maxValue = objects.Cast<object>().Max(x => (double)((x as IValueRange).UpperBound.GetFieldValue(member.Name)));
            if (minValue > maxValue) { double swap = minValue; minValue = maxValue; maxValue = swap; }

            var values = new List<double>();
            // Step must be positive for the loop to end. Example: bounds 2.3 and 7.1 with Step 2
            // give edges 2, 4, 6, 8; rounding snaps each edge to a multiple of Step, which
            // repeated addition can drift from.
            for (var i = Math.Floor(minValue / Step) * Step; i <= Math.Floor(maxValue / Step + 1) * Step; i += Step)
                values.Add(Math.Round(i/Step)*Step);

            Dictionary<double, FacetItem<DoubleRange>> heap = new Dictionary<double, FacetItem<DoubleRange>>();

            for (var j = 0; j < values.Count - 1; j++)
            {
                FacetItem<DoubleRange> fi;

                if (!heap.ContainsKey(values[j]))
                    heap.Add(values[j], fi = new FacetItem<DoubleRange>()
                    {
                        Value = new DoubleRange()
                        {
                            Start = values[j],
                            End = values[j + 1]
                        }
                    });
                else
                    fi = heap[values[j]];

                // Both tests include shared edges, so an object whose range ends at 4 lands in
                // both [2,4] and [4,6].
                this.values.Add(fi, objects.Cast<object>().Where(x => (double)((x as IValueRange).UpperBound.GetFieldValue(member.Name)) >= fi.Value.Start
                    && (double)((x as IValueRange).LowerBound.GetFieldValue(member.Name)) <= fi.Value.End).ToArray());
            }
        }
    }
}
