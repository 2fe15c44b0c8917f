using System;
using System.Globalization;

namespace Talrovel.Common.Utilities.Attributes
{
    /// <summary>
    /// Display text of an enum value: the text its EnumDescriptionAttribute names, else the member name.
    /// </summary>
    public static class EnumTranslator
    {
        public static string GetDisplayValue(this Enum value, CultureInfo cultureInfo = null)
        {
            // Combined flags and undefined numbers have no field of their own: their name is returned.
            var fi = value.GetType().GetField(value.ToString());
            var attributes = fi?.GetCustomAttributes(typeof(EnumDescriptionAttribute), false) as EnumDescriptionAttribute[];

            if (attributes == null || attributes.Length == 0)
                return value.ToString();

            return attributes[0].GetName(cultureInfo);
        }
    }
}
