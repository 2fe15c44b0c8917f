using System;
using System.Collections.Generic;

namespace Talrovel.Common.Utilities
{
    /// <summary>
    /// A value of type T wrapped in its own type, so that ids and names of different kinds can't be mixed up.
    /// Two strong types are equal when they are of the same type and hold equal values.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{Value}")]
    public abstract class StrongType<T> : IEquatable<StrongType<T>>
    {
        protected StrongType(T value)
        {
            if (value == null) { throw new ArgumentNullException("null is not a valid value for " + typeof(StrongType<T>).Name); }
            Value = value;
        }

        public T Value { get; }

        public static implicit operator T(StrongType<T> t)
        {
            return t.Value;
        }

        public static bool operator !=(StrongType<T> left, StrongType<T> right)
        {
            return !Equals(left, right);
        }

        public static bool operator ==(StrongType<T> left, StrongType<T> right)
        {
            return Equals(left, right);
        }

        public bool Equals(StrongType<T> other)
        {
            if (ReferenceEquals(null, other)) { return false; }
            if (ReferenceEquals(this, other)) { return true; }

            return other.GetType() == GetType() && EqualityComparer<T>.Default.Equals(Value, other.Value);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as StrongType<T>);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<T>.Default.GetHashCode(Value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
