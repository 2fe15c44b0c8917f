using System;
using System.Globalization;

namespace Talrovel.Common.Utilities.Services
{
  /// <summary>
  /// One section of a numeric filter: a single number ("7") or a range with both ends included ("1-3").
  /// </summary>
  public class NumericRange
  {
    private readonly int _from;
    private readonly int _to;

    /// <exception cref="ArgumentException">The section is no number and no range of two numbers.</exception>
    public NumericRange(string section)
    {
      var bounds = section.Split('-');
      if (bounds.Length > 2
          || !int.TryParse(bounds[0], NumberStyles.None, CultureInfo.InvariantCulture, out _from)
          || !int.TryParse(bounds[bounds.Length - 1], NumberStyles.None, CultureInfo.InvariantCulture, out _to))
      {
        throw new ArgumentException($"'{section}' is neither a number nor a range of numbers.", nameof(section));
      }
    }

    public bool Pass(int value)
    {
      return value >= _from && value <= _to;
    }
  }
}
