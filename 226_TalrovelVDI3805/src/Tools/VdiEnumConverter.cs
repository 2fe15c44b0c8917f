/*
 * Builds a two-way table between every value of an enum and its display name, which is the name
 * from EnumDescriptionAttribute or else the value's own name. The table is filled once in the
 * constructor and used for both directions. Conversion is offered only to and from string, so the
 * values appear and are parsed by their display names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Talrovel.VDI3805.Tools
{
    public class VdiEnumConverter : EnumConverter
    {
        /// <summary>
        /// Maps each enum value to its display name. ConvertFrom searches it by name and ConvertTo
        /// indexes it by value.
        /// </summary>
        private readonly IReadOnlyDictionary<object, string> _values;

        public VdiEnumConverter(Type type)
            : base(type)
        {
            var values = new Dictionary<object, string>();
            var enums = Enum.GetValues(EnumType);

            // Enum.GetValues returns each defined value, so two members with the same underlying
            // number would make Add throw on the second one.
            foreach (var en in enums)
            {
                EnumDescriptionAttribute? descriptionAttribute = TryGetEnumDescriptionAttribute(en);
                values.Add(en, descriptionAttribute == null ? en.ToString() : descriptionAttribute.GetName());
            }

            _values = values;
        }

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
            // When no display name matches, SingleOrDefault gives the default pair, whose Key is
            // null. When two values share a display name, it throws.
            return _values.SingleOrDefault(v => v.Value == value.ToString()).Key;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A value that is not a defined member has no key in the table, so the indexer throws
            // KeyNotFoundException.
            return _values[value];
        }

        public static EnumDescriptionAttribute? TryGetEnumDescriptionAttribute(object value)
        {
            Type type = value.GetType();
            string name = Enum.GetName(type, value);
            // Reads the attribute from the enum field that declares the value. More than one
            // EnumDescriptionAttribute on that field makes SingleOrDefault throw.
            return type.GetField(name).GetCustomAttributes(false).OfType<EnumDescriptionAttribute>().SingleOrDefault();
        }
    }
}
