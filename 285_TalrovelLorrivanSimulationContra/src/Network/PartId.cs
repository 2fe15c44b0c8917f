/*
 * Wraps a string as the identifier that keys network parts, sections and result dictionaries.
 * Equality, hashing and the == and != operators all go through Value, so two separate instances
 * built from the same text act as the same key.
 */
using System;

namespace Talrovel.Lorrivan.Simulation.Contract.Network
{
    [Serializable]
    public class PartId : IEquatable<PartId>
    {
        /// <summary>
        /// Shared instance; because equality is by Value, any PartId built from the same text
        /// equals it, not only this reference.
        /// </summary>
        public static PartId Empty = new PartId(string.Empty);

        /// <summary>
        /// Value may be null; two such instances then compare equal and both hash to 0.
        /// </summary>
        public PartId(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public override string ToString()
        {
            return Value;
        }


        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <returns>
        /// true if the specified object  is equal to the current object; otherwise, false.
        /// </returns>
        /// <param name="obj">The object to compare with the current object. </param>
        public override bool Equals(object obj)
        {
            if (obj is null)
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            // Exact type match is required here, so an instance of a derived type never equals a
            // base PartId through this overload.
            if (obj.GetType() != GetType())
                return false;
            return Equals((PartId)obj);
        }

        /// <summary>
        /// Serves as a hash function for a particular type. 
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            return Value != null ? Value.GetHashCode() : 0;
        }

        /// <inheritdoc />
        public bool Equals(PartId other)
        {
            if (other is null)
                return false;
            if (ReferenceEquals(this, other))
                return true;
            // String == is ordinal and case-sensitive, so "a" and "A" give different ids.
            return Value == other.Value;
        }

        public static bool operator ==(PartId left, PartId right)
        {
            // Static object.Equals returns true when both are null, false when only one is, and
            // otherwise calls the virtual Equals(object).
            return Equals(left, right);
        }

        public static bool operator !=(PartId left, PartId right)
        {
            return !Equals(left, right);
        }
    }
}
