/*
 * Turns a date string into a DateTime, or returns null when no form fits. The general
 * culture-aware parse runs first. Only if it fails are two digit-only forms tried, chosen by
 * length: six digits are read as day, month and two-digit year, and eight digits as four-digit
 * year, month and day.
 */
using System;

namespace Talrovel.Material.Articles.Utils
{
    public static class DateTimeUtils
    {
        public static DateTime? TryParse(String dateTimeString)
        {
            if (DateTime.TryParse(dateTimeString, out DateTime result))
            {
                return result;
            }
            // Six characters are read as ddMMyy with the two-digit year pivoted at 90, so year
            // digits 95 give 1900 + 95 = 1995, while 45 become 145 and so 2045.
            if (dateTimeString.Length == 6)
            {
                try
                {
                    int day = int.Parse(dateTimeString.Substring(0, 2));
                    int month = int.Parse(dateTimeString.Substring(2, 2));
                    int year = int.Parse(dateTimeString.Substring(4, 2));
                    if (year < 90)
                    {
                        year += 100; // geht bis 2089
                    }

                    return new DateTime(1900 + year, month, day);
                }
                catch (Exception e) when (e is FormatException || e is ArgumentOutOfRangeException)
                {
                    // ignore
                }
            }

            if (dateTimeString.Length == 8)
            {
                try
                {
                    int year = int.Parse(dateTimeString.Substring(0, 4));
                    int month = int.Parse(dateTimeString.Substring(4, 2));
                    int day = int.Parse(dateTimeString.Substring(6, 2));
                    return new DateTime(year, month, day);
                }
                catch (Exception e) when (e is FormatException || e is ArgumentOutOfRangeException)
                {
                    // ignore
                }
            }

            return null;
        }
    }
}
