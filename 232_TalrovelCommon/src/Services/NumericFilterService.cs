/*
 * Splits a filter at commas after removing spaces into NumericRange sections; a value passes if
 * any section passes.
 */
using System.Linq;

namespace Talrovel.Common.Services;

using Talrovel.Common.Utilities.Services;

public class NumericFilterService(string filter)
{
  readonly NumericRange[] ranges = filter.Replace(" ", "") // remove spaces
                 .Split(',').Select(section => new NumericRange(section)).ToArray();

  public bool Pass(int value)
  {
    return ranges.Any(r => r.Pass(value));
  }
}
