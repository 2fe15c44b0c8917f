/*
 * Wraps a pair of delegates that convert between two fixed types, so they can be stored and called
 * through the untyped IValueTypeConverter interface.
 */
using System;

namespace Talrovel.Core.IronPersistence.Mapper
{
    public class ValueTypeConverter<TSource, TTarget> : IValueTypeConverter
    {
        private readonly Func<TSource, TTarget> _convertToTarget;
        private readonly Func<TTarget, TSource> _convertToSource;

        public Type SourceType => typeof(TSource);

        public Type TargetType => typeof(TTarget);

        public ValueTypeConverter(Func<TSource, TTarget> convertToTarget, Func<TTarget, TSource> convertToSource)
        {
            _convertToTarget = convertToTarget;
            _convertToSource = convertToSource;
        }

        /// <summary>
        /// The cast throws InvalidCastException when the object is not the delegate's input type;
        /// ConvertToSource expects a TTarget value.
        /// </summary>
        public object ConvertToTarget(object source)
        {
            return _convertToTarget((TSource)source);
        }

        public object ConvertToSource(object source)
        {
            return _convertToSource((TTarget)source);
        }
    }
}
