/*
 * Builds the help base address from three parts: the version's first dot- or comma-separated part
 * as a year, the product id, and the current culture's lower-case two-letter language. The year is
 * a default when that part is empty or non-numeric, and has 2000 added when below 2000.
 */
using System.Globalization;
using System.Linq;

namespace Talrovel.Common.OnlineHelp;

public static class OnlineHelpUtils
{
  public static string GetOnlineHelpBaseUrl(string version, OnlineHelpProductId productId)
  {
    var numberPart = version.Split(new[] { '.', ',' }).FirstOrDefault();
    const int defaultYear = 2025;
    var isNumber = int.TryParse(numberPart, out var year);
    if (!string.IsNullOrEmpty(numberPart))
    {
      if (!isNumber)
      {
        year = defaultYear;
      }
    }
    else
    {
      year = defaultYear;
    }

    if (year < 2000)
    {
      year = 2000 + year;
    }

    return $"https://help.docs.example/{year}/{productId}/{CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower()}/";
  }
}
