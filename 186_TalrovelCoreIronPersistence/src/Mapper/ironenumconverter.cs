/*
 * Converts between enum values and strings through two parallel arrays, where the value at index i
 * of one array pairs with the string at index i of the other; the constructor rejects arrays of
 * different lengths.
 */
using System;

namespace Talrovel.Core.IronPersistence.Mapper
{
    public class IronEnumConverter<T> : IValueTypeConverter
    {
        private readonly T[] _enumValues;
        private readonly string[] _stringValues;

        public IronEnumConverter(T[] enumValues, string[] stringValues)
        {
            if (enumValues.Length != stringValues.Length)
            {
                throw new Exceptions.IronPersistenceUnspecifiedException("Die Anzahl der Enum-Werte muss der Anzahl der String-Werte entsprechen.");
            }
            _enumValues = enumValues;
            _stringValues = stringValues;
        }

        public Type SourceType => typeof(T);

        public Type TargetType => typeof(string);

        public object ConvertToSource(object source)
        {
            // The search is linear and compares the boxed input with string equality, so matching
            // is case-sensitive and the first equal entry wins when a string repeats.
            int index = Array.IndexOf(_stringValues, source);
            if (index < 0)
            {
                throw new Exceptions.IronPersistenceUnspecifiedException("Der String-Wert '" + source + "' ist keinem Enum-Wert zugeordnet.");
            }
            return _enumValues[index];
        }

        public object ConvertToTarget(object source)
        {
            var index = Array.IndexOf(_enumValues, source);
            return _stringValues[index];
        }
    }
}
