/*
 * Converts enum values, by default of the Themes enum, to the text of their DescriptionAttribute
 * and back, falling back to the member name when no description exists.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Talrovel.Common.WpfTelerik.Themes;

namespace Talrovel.Common.WpfTelerik.Converter.TypeConverter
{
    /// <summary>
    /// Konvertiert Enum-Werte anhand ihres DescriptionAttribute in lesbare Texte und zurück.
    /// </summary>
    public class ThemeConverter : EnumConverter
    {
        private readonly Type _enumType;

        public ThemeConverter(Type type) : base(type)
        {
            _enumType = type;
        }
        public ThemeConverter() : this(typeof(Themes.Themes))
        {
            _enumType = typeof(Themes.Themes);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            // Only string is offered as a target, whatever the base class would support.
            return destType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The value must be a defined member, because its name is needed to find the field
            // that carries the description. For example, a member whose description reads "Light"
            // turns into that text.
            DescriptionAttribute attributes = (DescriptionAttribute)Attribute.GetCustomAttribute(_enumType.GetField(Enum.GetName(_enumType, value)), typeof(DescriptionAttribute));

            return attributes == null ? value.ToString() : attributes.Description;
        }

        ///////////////////////////////////////////////////// 
        // Konvertierung von Text zu enum 
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            System.Reflection.FieldInfo[] fields = _enumType.GetFields();
            // Descriptions are compared by exact, case-sensitive string equality, and the first
            // matching field wins.
            FieldInfo res = fields.Where(fI =>
            {
                DescriptionAttribute attribute = (DescriptionAttribute)Attribute.GetCustomAttribute(fI, typeof(DescriptionAttribute));
                return attribute != null && (string)value == attribute.Description;
            }).FirstOrDefault();

            // Text that matches no description is parsed as a member name, and Enum.Parse throws
            // for unknown names.
            return res != null ? Enum.Parse(_enumType, res.Name) : Enum.Parse(_enumType, (string)value);
        }
    }
}
