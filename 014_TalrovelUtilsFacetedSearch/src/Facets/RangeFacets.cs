/*
 * Builds fixed-width range facets over int or double values. Each Initialize takes a range from
 * Intersect over the objects and the facet's Expression. It walks Step-wide buckets from the one
 * holding the minimum to the one holding the maximum, and passes each bucket to ExpandValues. It
 * then keeps only buckets that hold objects and sets Count to how many remain.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Talrovel.Utils.FacetedSearch.Ranges;

namespace Talrovel.Utils.FacetedSearch.Facets
{
	public class IntRangeFacet : Facet<Talrovel.Utils.FacetedSearch.Ranges.IntRange>
	{
		public int Step {
			get;
			set;
			
		}
		
		internal override void Initialize (System.Collections.IEnumerable objects)
		{
			// The exact type check means a subclass's Initialize does no bucketing here.
			if (this.GetType () == typeof(IntRangeFacet)) {
				Range<int> range = Intersect<int> (objects, this.Expression);
				if (range == null) {
					return;
				}
				// Example: Minimum 3, Maximum 27 and Step 10 give i = 0, 1, 2 and buckets 0 - 9,
				// 10 - 19 and 20 - 29. Each upper bound is inclusive and sits one below the next
				// bucket's start.
				for (var i = (int)Math.Floor ((double)range.Minimum / Step); i < Math.Ceiling ((double)range.Maximum / Step); i++) {
					ExpandValues (new FacetItem<Talrovel.Utils.FacetedSearch.Ranges.IntRange> (this, range.Minimum <= i * Step && i * Step < range.Maximum ? 0 : 1, new Talrovel.Utils.FacetedSearch.Ranges.IntRange ((int)i * Step, ((int)i * Step + this.Step) - 1, "{0} - {1}")));
				}
				for (var i = 0; i < values.Count; i++) {
					((FacetItem<Talrovel.Utils.FacetedSearch.Ranges.IntRange>)values [i]).Objects = ((FacetItem<Talrovel.Utils.FacetedSearch.Ranges.IntRange>)values [i]).Objects.Where (o => true);
				}
				// Empty buckets are dropped, so Count counts only the buckets that hold objects.
				values = values.Where (i => i.Count > 0).ToList ();
				Count = values.Count;
			}
		}
	}
	
	public class DoubleRangeFacet : Facet<Talrovel.Utils.FacetedSearch.Ranges.DoubleRange>
	{
		public double Step {
			get;
			set;
			
		}
		
		internal override void Initialize (System.Collections.IEnumerable objects)
		{
			if (this.GetType () == typeof(DoubleRangeFacet)) {
				Range<double> range = Intersect<double> (objects, this.Expression);
				// With no range, values and Count are left as they were.
				if (range == null) {
					return;
				}
				for (var i = Math.Floor (range.Minimum / Step); i < Math.Ceiling (range.Maximum / Step); i++) {
					// Subtracting 0.01 keeps a bucket's end label below the next start at the
					// two-decimal format, so 0 - 9.99 is followed by 10 - 19.99 when Step is 10.
					ExpandValues (new FacetItem<Talrovel.Utils.FacetedSearch.Ranges.DoubleRange> (this, range.Minimum <= i * Step && i * Step < range.Maximum ? 0 : 1, new Talrovel.Utils.FacetedSearch.Ranges.DoubleRange (i * Step, (i * Step + this.Step) - (double)1 / 100, "{0:0.##} - {1:0.##}")));
				}
				for (var i = 0; i < values.Count; i++) {
					((FacetItem<Talrovel.Utils.FacetedSearch.Ranges.DoubleRange>)values [i]).Objects = ((FacetItem<Talrovel.Utils.FacetedSearch.Ranges.DoubleRange>)values [i]).Objects.Where (o => true);
				}
				values = values.Where (i => i.Count > 0).ToList ();
				Count = values.Count;
			}
		}
	}
}
