using Talrovel.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common
{
  /// <summary>Helper Class for Enumerations.</summary>
  public static class EnumHelper
  {
    /// <summary>Parses the specified string.</summary>
    /// <typeparam name="TEnum">The type of the enum.</typeparam>
    /// <param name="value">The value.</param>
    /// <returns>The enum value.</returns>
    public static TEnum Parse<TEnum>(string value) where TEnum : struct => (TEnum) Enum.Parse(typeof (TEnum), value);

    /// <summary>Gets the values for an enumeration.</summary>
    /// <typeparam name="TEnum">The type of the enumeration.</typeparam>
    /// <returns>Returns the enumeration values.</returns>
    public static IEnumerable<TEnum> GetValues<TEnum>() => Enum.GetValues(typeof (TEnum)).Cast<TEnum>();
  }
}
