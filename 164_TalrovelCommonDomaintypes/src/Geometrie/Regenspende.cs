/*
 * Holds a rainfall intensity (Regenspende) in l/(s·ha) and reads it in gallons per hour and
 * square foot. Built like the other domain types: equality within a tolerance, ordering on top of
 * it, formatting through DomainTypesFormatProvider (default unit l/(s·ha)).
 */
using System;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes.Geometrie
{
    /// <summary>
    /// As a struct, default(Regenspende) equals Zero. The field _value is the only state that is
    /// serialized.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Regenspende : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        /// <summary>
        /// Two values within 0.001 l/(s·ha) count as equal, and Compare and the ordering operators
        /// build on this.
        /// </summary>
        private const double Tolerance = 0.001;

        /// <summary>
        /// Stored value in l/(s·ha).
        /// </summary>
        [DataMember]
        private double _value;

        /// <summary>
        /// Takes l/(s·ha) directly; code outside the assembly creates values through the From
        /// factories.
        /// </summary>
        internal Regenspende(double value)
        {
            _value = value;
        }

        /// <summary>
        /// Rainfall intensity in l/(s·ha).
        /// </summary>
        [FormatProvider(FormatBezeichner = "LSH", DefaultFormatString = "{0:LSH1}", EinheitenZeichen = "l/(s·ha)")]
        public double InLtrProSekHa { get { return _value; } set { _value = value; } }

        /// <summary>
        /// In imperial gallons per hour and ft²: 1 l/(s·ha) = 0.36 l/(h·m²).
        /// </summary>
        [FormatProvider(FormatBezeichner = "IGHF", DefaultFormatString = "{0:IGHF4}", EinheitenZeichen = "gal/(h·ft²)")]
        public double InImperialGalProStdAndSquareFoot { get { return _value / Faktor_ImperialGalProStdAndSquareFoot_To_Base; } }

        /// <summary>
        /// In US gallons per hour and ft².
        /// </summary>
        [FormatProvider(FormatBezeichner = "USGHF", DefaultFormatString = "{0:USGHF4}", EinheitenZeichen = "US gal/(h·ft²)")]
        public double InUsGalProStdAndSquareFoot { get { return _value / Faktor_UsGalProStdAndSquareFoot_To_Base; } }

        public static Regenspende Zero { get; } = new Regenspende(0);

        /// <summary>
        /// l/(s·ha) in one gallon per hour and ft²: 1 l/(s·ha) is 0.36 l/(h·m²), and 1 m² is
        /// 10.7639104 ft².
        /// </summary>
        internal const double Faktor_ImperialGalProStdAndSquareFoot_To_Base = 4.54609 * 10.7639104 / 0.36;
        /// <summary>
        /// The US-gallon counterpart: 3.785411784 × 10.7639104 / 0.36 ≈ 113.18 l/(s·ha) per US
        /// gal/(h·ft²).
        /// </summary>
        internal const double Faktor_UsGalProStdAndSquareFoot_To_Base = 3.785411784 * 10.7639104 / 0.36;

        [DomainTypeMethodInfo("LSH")]
        public static Regenspende FromInLtrProSekHa(double value) => new Regenspende(value);

        /// <summary>
        /// For example, 2 imperial gal/(h·ft²) is stored as about 2 × 135.93 = 271.85 l/(s·ha).
        /// </summary>
        [DomainTypeMethodInfo("IGHF")]
        public static Regenspende FromImperialGalProStdAndSquareFoot(double value) => new Regenspende(value * Faktor_ImperialGalProStdAndSquareFoot_To_Base);

        [DomainTypeMethodInfo("USGHF")]
        public static Regenspende FromUsGalProStdAndSquareFoot(double value) => new Regenspende(value * Faktor_UsGalProStdAndSquareFoot_To_Base);

        /// <summary>
        /// The unboxing cast throws for null and for an object of any other type.
        /// </summary>
        public int CompareTo(object value) => Compare(this, (Regenspende)value);

        public int CompareTo(Regenspende value) => Compare(this, value);

        /// <summary>
        /// Equality is checked first, so values within Tolerance give 0 even when their raw values
        /// differ.
        /// </summary>
        public static int Compare(Regenspende l1, Regenspende l2) => l1 == l2 ? 0 : l1 > l2 ? 1 : -1;

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            // Equality within a tolerance is not transitive. With 0, 0.0008 and 0.0016, each
            // neighbouring pair is equal, but the first and third are not.
            return Math.Abs(((Regenspende)obj)._value - _value) <= Tolerance;
        }

        /// <summary>
        /// Values that are equal within Tolerance can differ in their bits, so a constant hash is
        /// what keeps equal values on equal hashes.
        /// </summary>
        public override int GetHashCode() => 0;

        public static bool operator ==(Regenspende leftSide, Regenspende rightSide) => leftSide.Equals(rightSide);
        public static bool operator !=(Regenspende leftSide, Regenspende rightSide) => !(leftSide == rightSide);
        /// <summary>
        /// A value is greater only by more than Tolerance, so 1.0005 is not greater than 1.0
        /// because they compare equal.
        /// </summary>
        public static bool operator >(Regenspende leftSide, Regenspende rightSide) => leftSide != rightSide && leftSide._value > rightSide._value;
        public static bool operator >=(Regenspende leftSide, Regenspende rightSide) => leftSide == rightSide || leftSide > rightSide;
        /// <summary>
        /// &lt; is the negation of &gt;=, so it too needs a gap larger than Tolerance.
        /// </summary>
        public static bool operator <(Regenspende leftSide, Regenspende rightSide) => !(leftSide >= rightSide);
        public static bool operator <=(Regenspende leftSide, Regenspende rightSide) => leftSide == rightSide || leftSide < rightSide;
        public static Regenspende operator +(Regenspende leftSide, Regenspende rightSide) => new Regenspende(leftSide._value + rightSide._value);
        public static Regenspende operator -(Regenspende leftSide, Regenspende rightSide) => new Regenspende(leftSide._value - rightSide._value);
        public static Regenspende operator *(Regenspende leftSide, double rightSide) => new Regenspende(leftSide._value * rightSide);
        /// <summary>
        /// Dividing by 0 follows double rules and gives infinity or NaN instead of throwing.
        /// </summary>
        public static Regenspende operator /(Regenspende leftSide, double rightSide) => new Regenspende(leftSide._value / rightSide);
        /// <summary>
        /// Dividing two rates gives a plain ratio; for example, 300 / 150 l/(s·ha) = 2.
        /// </summary>
        public static double operator /(Regenspende leftSide, Regenspende rightSide) => leftSide._value / rightSide._value;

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
        /// The stored l/(s·ha) value is reported as the SI base value, and FromSiBasisEinheiten
        /// takes it back unscaled.
        /// </summary>
        public double InSiBasisEinheiten => _value;

        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) => new Regenspende(valueInSiBasisEinheiten);
    }
}
