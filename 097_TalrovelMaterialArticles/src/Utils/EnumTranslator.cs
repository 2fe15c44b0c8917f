/*
 * Turns an enum value into display text through the EnumDescriptionAttribute on its field, falling
 * back to the value's name.
 */
using System;
using System.Globalization;
using System.Reflection;
using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Material.Articles.Utils
{
    public static class EnumTranslator
    {
        public static string GetDisplayValue(Enum value, CultureInfo cultureInfo = null)
        {
            // Combined flags or undefined numbers match no field, so fi is null and ToString is
            // returned.
            var fi = value.GetType().GetField(value.ToString());

            EnumDescriptionAttribute[] attributes = fi?.GetCustomAttributes(typeof(EnumDescriptionAttribute), false) as EnumDescriptionAttribute[];

            if (attributes == null)
                return value.ToString();

            if (attributes.Length == 0)
                return value.ToString();

            return attributes[0].GetName(cultureInfo);
        }
    }
}
