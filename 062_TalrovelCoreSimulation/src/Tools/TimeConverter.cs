/*
 * Formats a duration in seconds, after rounding to whole seconds, as hours, minutes and seconds.
 * The unit form leaves out zero hours and minutes: 3725 gives "01 h 02 m 05 s" and 65 gives "01 m
 * 05 s". The colon form always shows minutes and shows hours only when there are any: 3725 gives
 * "01:02:05" and 65 gives "01:05".
 */
using System;

namespace Talrovel.Core.Simulation.Tools
{
    public class TimeConverter
    {
        public static string ConvertToString(double seconds)
        {
            // Math.Round rounds halves to even here, so 2.5 seconds becomes 2.
            var totalSeconds = (int)Math.Round(seconds);

            var h = totalSeconds / 3600;
            totalSeconds -= h * 3600;

            var m = totalSeconds / 60;
            totalSeconds -= m * 60;

            var result = string.Empty;
            if (h > 0) result += string.Format("{0:00} h", h);
            if (m > 0) result += string.Format(" {0:00} m", m);
            result += string.Format(" {0:00} s", totalSeconds);

            return result.Trim();
        }

        public static string ConvertToStringWithoutUnits(double seconds)
        {
            var totalSeconds = (int)Math.Round(seconds);

            var h = totalSeconds / 3600;
            totalSeconds -= h * 3600;

            var m = totalSeconds / 60;
            totalSeconds -= m * 60;

            var result = string.Empty;
            if (h > 0) result += string.Format("{0:00}:", h);
            result += string.Format("{0:00}:", m);
            result += string.Format("{0:00}", totalSeconds);  

            return result.Trim();
        }
    }
}
