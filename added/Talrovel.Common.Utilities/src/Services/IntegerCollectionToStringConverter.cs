using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Utilities.Services
{
  /// <summary>
  /// Reads a number filter such as "1-3, 7" (sections as in <see cref="NumericRange"/>) as the numbers
  /// of a range that it lets pass. An empty filter lets the whole range pass.
  /// </summary>
  public class IntegerCollectionToStringConverter
  {
    /// <exception cref="ArgumentException">A section is no number and no range of two numbers.</exception>
    public IEnumerable<int> ConvertStringToIntegerCollection(string filter, int minimum, int maximum)
    {
      var numbers = Enumerable.Range(minimum, Math.Max(0, maximum - minimum + 1));
      if (string.IsNullOrWhiteSpace(filter))
      {
        return numbers.ToArray();
      }

      var ranges = filter.Replace(" ", "").Split(',').Select(section => new NumericRange(section)).ToArray();
      return numbers.Where(number => ranges.Any(range => range.Pass(number))).ToArray();
    }
  }
}
