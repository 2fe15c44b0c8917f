/*
 * Reads a roof drain's nominal size as an integer by removing every "DN" from its Nennmaß text, so
 * "DN100" gives 100.
 */
using System;
using Talrovel.Material.TechnicalData.Dachabläufe;

namespace Talrovel.Core.Hydraulic.Abwasser.Extensions
{
    public static class DachablaufExtensions
    {
        public static int GetNennweite(this IDachablauf dachablaufProdukt)
        {
            return GetNennweiteFromDnString(dachablaufProdukt.Nennmaß);
        }

        private static int GetNennweiteFromDnString(string dnString)
        {
            // Null or empty text throws ArgumentNullException; other text that is not a number
            // after the removal makes Convert.ToInt32 throw.
            if (string.IsNullOrEmpty(dnString))
            {
                throw new ArgumentNullException(nameof(dnString));
            }
            return Convert.ToInt32(dnString.Replace("DN", ""));
        }
    }
}
