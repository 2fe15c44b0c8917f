/*
 * Holds a positive integer nominal width with value equality, so two instances built from the same
 * number compare equal and hash alike.
 */
using System;


namespace Talrovel.Api.Hydraulic.Measurements
{
    [Serializable]
    public sealed class NominalWidth : IEquatable<NominalWidth>
    {
        /// <summary>
        /// Zero or negative input throws ArgumentException, so every instance holds at least 1.
        /// </summary>
        public NominalWidth(int value)
        {
            if (value <= 0)
            {
                throw new ArgumentException($"Nominal width must be positive, not {value}.");
            }

            Value = value;
        }

        public int Value { get; }

        /// <summary>
        /// Both operators go through static object.Equals, which gives true for two nulls and false
        /// for one null, and otherwise calls the overridden Equals; new NominalWidth(50) == new
        /// NominalWidth(50) is true.
        /// </summary>
        public static bool operator !=(NominalWidth? left, NominalWidth? right)
        {
            return !Equals(left, right);
        }

        public static bool operator ==(NominalWidth? left, NominalWidth? right)
        {
            return Equals(left, right);
        }

        public bool Equals(NominalWidth? other)
        {
            if (other is null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return Value == other.Value;
        }

        public override bool Equals(object? obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj is NominalWidth other && Equals(other);
        }

        /// <summary>
        /// The value itself is the hash, which matches Equals comparing only Value.
        /// </summary>
        public override int GetHashCode()
        {
            return Value;
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
