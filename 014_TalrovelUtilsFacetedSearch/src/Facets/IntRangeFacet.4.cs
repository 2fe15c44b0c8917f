/*
 * Buckets boxed int values the same way as the double facet, using a modulo formula instead of
 * rounding.
 */
using System.Collections;
using System.Linq;
using System.Web.UI;

namespace Talrovel.Utils.FacetedSearch.Facets {
    public class IntRangeFacet : Facet<Ranges.IntRange> {
        public int Step { get; set; }

        internal override void Initialize(IEnumerable objects) {
            Items.Clear();
            foreach (object o in objects) {
                try {
                    object value = DataBinder.Eval(o, Expression);
                    if (value == null) {
                        continue;
                    }
                    // Unboxing succeeds only when the value is exactly an int, so other numeric
                    // types throw and the object is skipped.
                    int ivalue = (int) value;
                    // Rounds down to a multiple of Step and adds Step, so the lower bound is
                    // inclusive: 7 with Step 5 gives 7-2+5=10 and range 5 to 10, and 10 gives
                    // range 10 to 15. The double modulo handles negatives, so -3 gives 0 and range
                    // -5 to 0.
                    int pivotvalue = ivalue - ((ivalue % Step + Step) % Step) + Step;
                    FacetItem<Ranges.IntRange> item = this.Items.Values.SingleOrDefault(i=>i.Value.To == pivotvalue);
                    if (item == null) {
                        Ranges.IntRange range=new Ranges.IntRange(pivotvalue-Step,pivotvalue);
                        FacetItem<Ranges.IntRange> newItem = new FacetItem<Ranges.IntRange>(this, range);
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
