/*
 * Pairs a default format string with a unit sign and builds a selector that holds the format with
 * and without the unit.
 */
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes
{
    public class FormatAngaben
    {
        public string DefaultFormatString { get; set; }
        public string Einheit { get; set; }

        public IFormatStringSelector CreateFormatStringSelector()
        {
            // Example: "{0:ss}" with "s" gives "{0:ss} s" as the format with unit.
            return new FormatStringSelector
            {
                FormatStringOhneEinheit = DefaultFormatString,
                FormatStringMitEinheit = string.Format("{0} {1}", DefaultFormatString, Einheit)
            };
        }
    }

    public class FormatStringSelector : IFormatStringSelector
    {
        public string FormatStringMitEinheit { get; set; }
        public string FormatStringOhneEinheit { get; set; }
    }
}
