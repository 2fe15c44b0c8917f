/*
 * Tags a unit property of a domain type with its format code (FormatBezeichner), its default
 * format string such as "{0:KWH2}" and its unit sign. FormatableTypesRepository and the
 * globalizers find the unit properties through it.
 */
using System;
using System.Text.RegularExpressions;

namespace Talrovel.Common.Domaintypes.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class FormatProviderAttribute : Attribute
    {
        public string FormatBezeichner { get; set; }
        public string DefaultFormatString { get; set; }
        public string EinheitenZeichen { get; set; }

        /// <summary>
        /// The default format string as a format for the plain double value: the digits of the
        /// format code give the decimals, so "{0:KWH2}" gives "{0:F2}"; without digits "{0}".
        /// </summary>
        public string GetDefaultDoubleFormatString()
        {
            if (DefaultFormatString == null) return null;
            var match = Regex.Match(DefaultFormatString, ":[^\\d}]*(\\d+)}");
            return match.Success ? "{0:F" + match.Groups[1].Value + "}" : "{0}";
        }
    }
}
