/*
 * Holds the roughness of a pipe wall in m and reads it in mm. Built like the other domain
 * types: equality within a tolerance, ordering on top of it, formatting through
 * DomainTypesFormatProvider.
 */
using System;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes.Geometrie
{
    /// <summary>
    /// The only serialized state is _value in meters, and default(Rohrrauigkeit) equals Zero.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Rohrrauigkeit : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        /// <summary>
        /// Two roughnesses within 0.0000001 m (0.0001 mm) count as equal.
        /// </summary>
        private const double Tolerance = 0.0000001;

        /// <summary>
        /// Stored value in m.
        /// </summary>
        [DataMember]
        private double _value;

        /// <summary>
        /// Takes meters directly; code outside the assembly creates values through FromMm.
        /// </summary>
        internal Rohrrauigkeit(double value)
        {
            _value = value;
        }

        /// <summary>
        /// Roughness in mm: 0.00007 m reads as 0.07 mm.
        /// </summary>
        [FormatProvider(FormatBezeichner = "MM", DefaultFormatString = "{0:MM3}", EinheitenZeichen = "mm")]
        public double InMm { get { return _value / Faktor_Mm_To_Base; } }

        public static Rohrrauigkeit Zero { get; } = new Rohrrauigkeit(0);

        /// <summary>
        /// Meters per mm; FromMm multiplies by it and InMm divides by it.
        /// </summary>
        internal const double Faktor_Mm_To_Base = 0.001;

        [DomainTypeMethodInfo("MM")]
        public static Rohrrauigkeit FromMm(double value) => new Rohrrauigkeit(value * Faktor_Mm_To_Base);

        /// <summary>
        /// The unboxing cast throws for null and for an object of another type.
        /// </summary>
        public int CompareTo(object value) => Compare(this, (Rohrrauigkeit)value);

        public int CompareTo(Rohrrauigkeit value) => Compare(this, value);

        /// <summary>
        /// Returns 0 for values within Tolerance before the raw values are compared.
        /// </summary>
        public static int Compare(Rohrrauigkeit l1, Rohrrauigkeit l2) => l1 == l2 ? 0 : l1 > l2 ? 1 : -1;

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            // Equality within Tolerance is not transitive. With 0, 0.00000008 and 0.00000016 m,
            // each neighbouring pair is equal, but the two ends are not.
            return Math.Abs(((Rohrrauigkeit)obj)._value - _value) <= Tolerance;
        }

        /// <summary>
        /// Values that are equal within Tolerance can differ in their bits, so only a constant hash
        /// keeps equal values on equal hashes.
        /// </summary>
        public override int GetHashCode() => 0;

        public static bool operator ==(Rohrrauigkeit leftSide, Rohrrauigkeit rightSide) => leftSide.Equals(rightSide);
        public static bool operator !=(Rohrrauigkeit leftSide, Rohrrauigkeit rightSide) => !(leftSide == rightSide);
        /// <summary>
        /// A value is greater only by more than Tolerance, so &lt; (built from &gt;=) also needs
        /// that gap.
        /// </summary>
        public static bool operator >(Rohrrauigkeit leftSide, Rohrrauigkeit rightSide) => leftSide != rightSide && leftSide._value > rightSide._value;
        public static bool operator >=(Rohrrauigkeit leftSide, Rohrrauigkeit rightSide) => leftSide == rightSide || leftSide > rightSide;
        public static bool operator <(Rohrrauigkeit leftSide, Rohrrauigkeit rightSide) => !(leftSide >= rightSide);
        public static bool operator <=(Rohrrauigkeit leftSide, Rohrrauigkeit rightSide) => leftSide == rightSide || leftSide < rightSide;
        public static Rohrrauigkeit operator +(Rohrrauigkeit leftSide, Rohrrauigkeit rightSide) => new Rohrrauigkeit(leftSide._value + rightSide._value);
        public static Rohrrauigkeit operator -(Rohrrauigkeit leftSide, Rohrrauigkeit rightSide) => new Rohrrauigkeit(leftSide._value - rightSide._value);
        public static Rohrrauigkeit operator *(Rohrrauigkeit leftSide, double rightSide) => new Rohrrauigkeit(leftSide._value * rightSide);
        public static Rohrrauigkeit operator /(Rohrrauigkeit leftSide, double rightSide) => new Rohrrauigkeit(leftSide._value / rightSide);
        /// <summary>
        /// The ratio of two roughnesses is a plain number. Dividing by Zero follows double rules
        /// and gives infinity or NaN.
        /// </summary>
        public static double operator /(Rohrrauigkeit leftSide, Rohrrauigkeit rightSide) => leftSide._value / rightSide._value;

        public override string ToString() => ToString(null, null);

        /// <summary>
        /// The passed formatProvider is not used; a new DomainTypesFormatProvider formats this
        /// value with the given format.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            var provider = new DomainTypesFormatProvider();
            return provider.Format(format, this, provider);
        }

        /// <summary>
        /// Meters are the SI base unit, so the stored value passes out and in unscaled.
        /// </summary>
        public double InSiBasisEinheiten => _value;

        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) => new Rohrrauigkeit(valueInSiBasisEinheiten);
    }
}
