/*
 * Parses enums by name, ignoring case; the int overload goes through the name, so an undefined
 * value throws.
 */
using System;

namespace Talrovel.Core.CadCtrl.Extensions
{
    public static class EnumExtensions
    {
        public static T ToEnum<T>(this string value)
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }
        public static T ToEnum<T>(this int value)
        {
            return ToEnum<T>(Enum.GetName(typeof(T), value));
        }
    }
}
