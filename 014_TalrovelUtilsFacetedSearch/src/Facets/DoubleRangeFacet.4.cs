/*
 * Sorts each object into a bucket of width Step by the double value its Expression evaluates to,
 * keeping one facet item per bucket and adding the object to that item.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web.UI;

namespace Talrovel.Utils.FacetedSearch.Facets {
    public class DoubleRangeFacet:Facet<Ranges.DoubleRange> {
        public double Step { get; set; }

        internal override void Initialize(IEnumerable objects) {
            // Items are rebuilt from scratch on every call.
            Items.Clear();
            foreach (object o in objects) {
                // An object whose value cannot be evaluated or converted throws here and is
                // skipped by the empty catch.
                try {
                    object value = DataBinder.Eval(o, Expression);
                    if (value == null) {
                        continue;
                    }
                    double ivalue = Convert.ToDouble(value);
                    // Rounding up to a multiple of Step makes the upper bound inclusive: 7.3 with
                    // Step 2.5 gives ceiling(2.92)=3, so pivot 7.5 and range 5 to 7.5, while 5.0
                    // gives pivot 5 and range 2.5 to 5.
                    double pivotvalue = Math.Ceiling(ivalue / Step) * Step;
                    // Buckets are found by upper bound, and a new item is added only when none
                    // matches, so at most one item can match.
                    FacetItem<Ranges.DoubleRange> item = this.Items.Values.SingleOrDefault(i=>i.Value.To == pivotvalue);
                    if (item == null) {
                        Ranges.DoubleRange range=new Ranges.DoubleRange(pivotvalue-Step,pivotvalue);
                        FacetItem<Ranges.DoubleRange> newItem = new FacetItem<Ranges.DoubleRange>(this, range);
                        newItem.AddObject(o);
                        this.Items.Add(range,newItem);
                    }
                    else {
                        item.AddObject(o);
                    }
                } catch {}
            }
        }
    }
}
