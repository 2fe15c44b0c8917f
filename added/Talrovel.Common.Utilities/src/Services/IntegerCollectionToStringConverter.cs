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

    /// <summary>
    /// Writes numbers as such a filter: runs of consecutive numbers as ranges ("1-3,7").
    /// </summary>
    public string ConvertIntegerCollectionToString(IEnumerable<int> numbers)
    {
      var sections = new List<string>();
      var sorted = numbers.Distinct().OrderBy(n => n).ToArray();
      for (var i = 0; i < sorted.Length; i++)
      {
        var start = sorted[i];
        while (i + 1 < sorted.Length && sorted[i + 1] == sorted[i] + 1)
        {
          i++;
        }

        sections.Add(start == sorted[i] ? start.ToString() : start + "-" + sorted[i]);
      }

      return string.Join(",", sections);
    }
  }
}
