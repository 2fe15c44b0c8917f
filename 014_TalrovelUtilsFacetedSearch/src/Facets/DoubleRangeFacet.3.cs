/*
 * Defines a facet over DoubleRange values, carrying a settable double Step alongside the inherited
 * Facet behaviour.
 */
using System.Collections.Generic;
using Talrovel.Utils.FacetedSearch.Ranges;

namespace Talrovel.Utils.FacetedSearch.Facets
{
    public class DoubleRangeFacet : Facet<DoubleRange>
    {
        public double Step { get; set; }

        internal override void Initialize(System.Collections.IEnumerable objects)
        {
            
        }
    }
}
