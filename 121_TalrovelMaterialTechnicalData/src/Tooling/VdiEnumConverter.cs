/*
 * Converts enum values to and from display texts for one enum type. The constructor maps every
 * defined value to the name from its EnumDescriptionAttribute, or to its ToString when the member
 * has no such attribute. Both conversion directions then only read that map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Talrovel.Common.Utilities.Attributes;

namespace Talrovel.Material.TechnicalData.Tooling
{
  public class VdiEnumConverter : EnumConverter
  {
    #region Private Fields

    private readonly IReadOnlyDictionary<object, string> _values;

    #endregion Private Fields

    #region Public Constructors

    public VdiEnumConverter(Type type)
      : base(type)
    {
      var values = new Dictionary<object, string>();

      var enumValues = Enum.GetValues(EnumType);

      foreach (var eVal in enumValues)
      {
        var attribute = TryGetEnumDescriptionAttribute(eVal);

        // Dictionary.Add throws if two members share one underlying value, because both box to
        // equal keys.
        values.Add(eVal, attribute == null ? eVal.ToString() : attribute.GetName(null));
      }

      _values = values;
    }

    #endregion Public Constructors

    #region Public Methods

    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
    {
      return sourceType == typeof(string);
    }

    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
    {
      return destinationType == typeof(string);
    }

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
    {
      // Matches the exact display text. An unknown text yields the default pair and so null, and
      // two values with the same text make SingleOrDefault throw.
      return _values.SingleOrDefault(v => v.Value == value.ToString()).Key;
    }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      // Culture and destinationType are ignored; a value missing from the map throws
      // KeyNotFoundException.
      return _values[value];
    }

    #endregion Public Methods

    #region Public Methods

    public static EnumDescriptionAttribute TryGetEnumDescriptionAttribute(object value)
    {
      var type = value.GetType();
      var name = Enum.GetName(type, value);
      return type.GetField(name).GetCustomAttributes(false).OfType<EnumDescriptionAttribute>().SingleOrDefault();
    }

    #endregion Public Methods
  }
}
