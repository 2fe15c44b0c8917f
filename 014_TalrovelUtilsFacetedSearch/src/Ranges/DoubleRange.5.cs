/*
 * Orders DoubleRange values by their From bound, then by To.
 */
namespace Talrovel.Utils.FacetedSearch.Ranges
{
  public class DoubleRange : Range<double>
  {
    public override int CompareTo(object obj)
    {
      var itemToCompare = obj as DoubleRange;
      // A null argument or any object that is not a DoubleRange returns -1, so this range sorts
      // first.
      if (itemToCompare == null)
      {
        return -1;
      }

      if ((this.From == itemToCompare.From) && (this.To == itemToCompare.To))
      {
        return 0;
      }

      if (this.From != itemToCompare.From)
      {
        return this.From < itemToCompare.From ? -1 : 1;
      }

      return this.To < itemToCompare.To ? -1 : 1;
    }
  }

}
