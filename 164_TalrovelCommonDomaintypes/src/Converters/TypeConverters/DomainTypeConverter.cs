/*
 * Shared TypeConverter of the domain types: text is a number, optionally followed by one of the
 * type's unit signs ("12,5 m"); without a sign the type's default unit from
 * FormatableTypesRepository is taken. The value is built by the static factory tagged with the
 * matching DomainTypeMethodInfo code. To text a value converts through its own ToString.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Talrovel.Common.Domaintypes.Attributes;

namespace Talrovel.Common.Domaintypes.Converters.TypeConverters
{
    public abstract class DomainTypeConverter<T> : TypeConverter where T : struct, IFormattable
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (!(value is string text)) return base.ConvertFrom(context, culture, value);

            text = text.Trim();
            var split = text.IndexOf(' ');
            var number = split < 0 ? text : text.Substring(0, split);
            var unit = split < 0 ? null : text.Substring(split + 1).Trim();

            var repository = FormatableTypesRepository.Instance;
            var formatBezeichner = repository.DomainTypeDefaults[typeof(T)];
            if (!string.IsNullOrEmpty(unit))
            {
                repository.GetAttribute(typeof(T), formatBezeichner);
                var attribute = repository.GetFormatProviderAttributePropertyInfos(typeof(T)).Keys
                    .FirstOrDefault(a => a.EinheitenZeichen == unit);
                if (attribute == null)
                    throw new FormatException($"'{unit}' ist keine Einheit von {typeof(T).Name}.");
                formatBezeichner = attribute.FormatBezeichner;
            }

            var factory = typeof(T).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Single(m => m.GetCustomAttribute<DomainTypeMethodInfo>()?.FormatBezeichner == formatBezeichner);
            var doubleValue = double.Parse(number, NumberStyles.Float, culture ?? CultureInfo.CurrentCulture);
            return factory.Invoke(null, new object[] { doubleValue });
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is T domainValue)
                return domainValue.ToString(null, culture);
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
