/*
 * Defines a facet over IntRange values, carrying a settable integer Step alongside the inherited
 * Facet behaviour.
 */
using System.Collections.Generic;
using Talrovel.Utils.FacetedSearch.Ranges;

namespace Talrovel.Utils.FacetedSearch.Facets
{
    public class IntRangeFacet : Facet<IntRange>
    {
        public int Step { get; set; }

        internal override void Initialize(System.Collections.IEnumerable objects)
        {
            
        }
    }
}
