/*
 * Exposes a value through a name plus a getter and setter pair and records whether it was ever
 * written; the untyped interface view casts to T on write.
 */
using System;
using Talrovel.Core.IronPersistence.Exceptions;

namespace Talrovel.Core.IronPersistence.Data
{
    public class NamedProperty<T> : INamedProperty
    {
        private readonly Func<T> _getter;
        private readonly Action<T> _setter;

        public NamedProperty(string key, Func<T> getter, Action<T> setter)
        {
            Name = key;
            _getter = getter;
            _setter = setter;
        }

        public string Name { get; }

        public T Value
        {
            get { return _getter(); }
            set
            {
                // IsSet turns true before the setter runs, so it stays true even if the setter
                // throws.
                IsSet = true;
                _setter(value);
            }
        }
        object INamedProperty.Value
        {
            get { return Value; }
            set { Value = (T)value; }
        }

        public bool IsSet { get; private set; }
    }
}
