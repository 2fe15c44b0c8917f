/*
 * Declares a facet keyed by IntRange values, with a settable int Step and a private nested filter
 * over FacetItem<IntRange> entries.
 */
namespace Talrovel.Utils.FacetedSearch.Facets
{
  using System.Collections.Generic;

  using Talrovel.Utils.FacetedSearch.Ranges;
  using System.Collections;

  public class IntRangeFacet : Facet<IntRange>
  {
    public int Step { get; set; }

    internal override void Initialize(IEnumerable objects)
    {
    }

    private sealed class IntRangeItemFilter
    {
      internal bool Matches(FacetItem<IntRange> i)
      {
        return true;
      }
    }
  }
}
