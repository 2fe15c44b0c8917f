/*
 * Declares a facet keyed by DoubleRange values, with a settable double Step and a private nested
 * filter over FacetItem<DoubleRange> entries.
 */
namespace Talrovel.Utils.FacetedSearch.Facets
{
  using System.Collections;

  using Talrovel.Utils.FacetedSearch.Ranges;

  public class DoubleRangeFacet : Facet<DoubleRange>
  {
    public double Step { get; set; }

    internal override void Initialize(IEnumerable objects)
    {
    }

    private sealed class DoubleRangeItemFilter
    {
      internal bool Matches(FacetItem<DoubleRange> i)
      {
        return true;
      }
    }
  }
}
