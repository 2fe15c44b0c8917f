/*
 * Wraps a single value of type T so that distinct identifier types share equality, hashing, string
 * output and an implicit conversion back to T. Equality and hash code both depend on Value through
 * EqualityComparer<T>.Default, so equal values give equal hashes.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Api.Hydraulic.Utility
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{Value}")]
    public abstract class StrongType<T> : IEquatable<StrongType<T>>
    { 
        protected StrongType(T value)
        {
            // Boxing and then casting lets the null test compile for any T. It throws for a null
            // reference or an empty Nullable, never for other value types such as int.
            if ((T)(object)value == null) { throw new ArgumentNullException("null is not a valid value for " + typeof(StrongType<T>).Name); }
            Value = value;
        }

        public T Value { get; }

        public static implicit operator T (StrongType<T> t)
        {
            return t.Value;
        }
        
        #region equality members

        /// <summary>
        /// Both operators call the static object.Equals. It returns true for the same reference,
        /// false when one side is null, and otherwise calls the overridden Equals(object).
        /// </summary>
        public static bool operator != (StrongType<T> left, StrongType<T> right)
        {
            return !Equals(left, right);
        }

        public static bool operator == (StrongType<T> left, StrongType<T> right)
        {
            return Equals(left, right);
        }

        public bool Equals(StrongType<T> other)
        {
            if (ReferenceEquals(null, other)) { return false; }
            if (ReferenceEquals(this, other)) { return true; }

            return EqualityComparer<T>.Default.Equals(Value, other.Value);
        }

        /// <summary>
        /// Requires the exact runtime type, so two different subclasses wrapping the same value are
        /// unequal here. The typed Equals(StrongType&lt;T&gt;) above checks only Value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is null) { return false; }
            if (ReferenceEquals(this, obj)) { return true; }
            if (obj.GetType() != GetType()) { return false; }

            return Equals((StrongType<T>)obj);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<T>.Default.GetHashCode(Value);
        }

        #endregion

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
