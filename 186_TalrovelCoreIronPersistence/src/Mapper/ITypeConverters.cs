/*
 * Contract for registering value converters and for converting a value to a runtime or generic
 * target type; every data block map copy goes through it.
 */
using System;

namespace Talrovel.Core.IronPersistence.Mapper
{
    public interface ITypeConverters
    {
        void RegisterTypeConverter(IValueTypeConverter valueTypeConverter);
        void RegisterTypeConverter<TSource, TTarget>(Func<TSource, TTarget> convertToTarget, Func<TTarget, TSource> convertToSource);
        void RegisterEnumConverter<TEnum>(TEnum[] enumValues, string[] stringValues);
        object Convert(object value, Type type);
        T Convert<T>(object value);
    }
}
