/*
 * Turns enum values into display text and reads one attribute off an enum member by reflection.
 * Display text comes from each member's DescriptionAttribute, falling back to the member name.
 */
using Talrovel.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Talrovel.Common
{
  /// <summary>Extensions on the Enum type.</summary>
  public static class EnumExtensions
  {
    private const char ENUM_SEPERATOR_CHARACTER = ';';

    /// <summary>Gets the description.</summary>
    /// <param name="value">The value.</param>
    /// <returns>The value of the description.</returns>
    public static string GetDescription(this Enum value)
    {
      // A flags combination prints as names joined by ", ", so each part is looked up alone. For
      // A|B where only A has Description "Alpha", the result is "Alpha; B". An undefined value
      // prints as a number, finds no field and keeps that number as text.
      string[] array = ((object) value).ToString().Split(',');
      string[] contents = new string[array.Length];
      for (int index = 0; index < array.Length; ++index)
      {
        FieldInfo field = value.GetType().GetField(array[index].Trim());
        IEnumerable<DescriptionAttribute> descriptionAttributes = field == null ? Enumerable.Empty<DescriptionAttribute>() : ((IEnumerable<object>) field.GetCustomAttributes(false)).OfType<DescriptionAttribute>();
        contents[index] = descriptionAttributes.Any<DescriptionAttribute>() ? descriptionAttributes.First<DescriptionAttribute>().Description : array[index].Trim();
      }
      return string.Join("; ", contents);
    }

    /// <summary>
    /// Lazily pairs every declared value of T with its description. T must be an enum, since each
    /// value is cast to Enum.
    /// </summary>
    public static IEnumerable<KeyValuePair<T, string>> GetAsKeyValuePairs<T>() where T : struct
    {
      foreach (object obj in Enum.GetValues(typeof (T)))
        yield return new KeyValuePair<T, string>((T) obj, ((Enum) obj).GetDescription());
    }

    /// <summary>Gets the attribute of a enum value.</summary>
    /// <typeparam name="T">The type of the attribute.</typeparam>
    /// <param name="enumValue">Value of the enum.</param>
    public static T TryGetAttribute<T>(this Enum enumValue) where T : Attribute
    {
      // A flags combination prints as several names, matches no member and gives null. More than
      // one T attribute on the member makes SingleOrDefault throw.
      MemberInfo memberInfo = ((IEnumerable<MemberInfo>) enumValue.GetType().GetMember(((object) enumValue).ToString())).SingleOrDefault<MemberInfo>();
      object obj = memberInfo == null ? null : ((IEnumerable<object>) memberInfo.GetCustomAttributes(typeof (T), false)).SingleOrDefault<object>();
      return (T) obj;
    }
  }
}
