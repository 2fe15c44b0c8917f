/*
 * Keeps a set of registered value converters and turns a value into a requested type. It first
 * tries a converter in its forward direction, then one registered the other way round, then the
 * framework's general conversion. Data block maps receive it for every copy.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Talrovel.Core.IronPersistence.Mapper
{
    public class TypeConverters : ITypeConverters
    {
        /// <summary>
        /// ValueTypeConverter instances compare by reference, so registering the same pair twice
        /// keeps both, and Convert's SingleOrDefault then throws InvalidOperationException for that
        /// pair.
        /// </summary>
        private readonly HashSet<IValueTypeConverter> _typeConverters = new HashSet<IValueTypeConverter>();

        public void RegisterTypeConverter(IValueTypeConverter valueTypeConverter)
        {
            _typeConverters.Add(valueTypeConverter);
        }

        public void RegisterTypeConverter<TSource, TTarget>(Func<TSource, TTarget> convertToTarget, Func<TTarget, TSource> convertToSource)
        {
            _typeConverters.Add(new ValueTypeConverter<TSource, TTarget>(convertToTarget, convertToSource));
        }

        public void RegisterEnumConverter<TEnum>(TEnum[] enumValues, string[] stringValues)
        {
            _typeConverters.Add(new IronEnumConverter<TEnum>(enumValues, stringValues));
        }

        public object Convert(object value, Type type)
        {
            if (value == null)
                return null;

            // Nullable targets are unwrapped, so asking for int? with an int value returns the
            // value unchanged.
            var targetType = Nullable.GetUnderlyingType(type) ?? type;

            if (value == null || value.GetType() == targetType)
                return value;

            var sourceType = value.GetType();

            var typeConverter = _typeConverters.SingleOrDefault(t => t.SourceType == sourceType && t.TargetType == targetType);
            if (typeConverter != null)
                return typeConverter.ConvertToTarget(value);

            typeConverter = _typeConverters.SingleOrDefault(t => t.SourceType == targetType && t.TargetType == sourceType);
            if (typeConverter != null)
                return typeConverter.ConvertToSource(value);

            // Uses the invariant culture, so the string "1.5" becomes 1.5 as a double whatever the
            // thread culture; types with no conversion throw InvalidCastException.
            return System.Convert.ChangeType(value, targetType, CultureInfo.InvariantCulture);
        }

        public T Convert<T>(object value)
        {
            return (T)Convert(value, typeof(T));
        }
    }
}
