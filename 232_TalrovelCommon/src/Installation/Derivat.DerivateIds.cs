using System;
using System.Linq;

namespace Talrovel.Common.Installation
{
  public sealed partial class Derivat
  {
    /// <summary>
    /// The derivative ids of a list as product series and picker records store it ("DE-N;CH-N", see
    /// ProduktfolgeViewModel): split at ';', each id trimmed, empty entries left out.
    /// </summary>
    public static string[] GetDerivateIdsFromString(string derivate)
    {
      return (derivate ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
        .Select(id => id.Trim())
        .Where(id => id.Length > 0)
        .ToArray();
    }
  }
}
