/*
 * Orders IntRange values by From, then by To.
 */
namespace Talrovel.Utils.FacetedSearch.Ranges
{
  public class IntRange : Range<int>
  {
    public IntRange(int from, int to) : base(from, to)
    {
    }

    public override int CompareTo(object obj)
    {
      var itemToCompare = obj as IntRange;
      // Null or a non-IntRange argument returns -1, placing this range first.
      if (itemToCompare == null)
      {
        return -1;
      }

      if ((this.From == itemToCompare.From) && (this.To == itemToCompare.To))
      {
        return 0;
      }

      int fromResult = this.From.CompareTo(itemToCompare.From);
      // Equal From values fall through to To, so (2,4) against (2,9) compares negative.
      return fromResult != 0 ? fromResult : this.To.CompareTo(itemToCompare.To);
    }
  }

}
