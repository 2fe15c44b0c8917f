/*
 * Holds a thermal expansion coefficient as a base value in m/(m*K) and shows it in mm/(m*K)
 * through a factor of 1000. The base value is what gets serialized, as Value, and what
 * InSiBasisEinheiten returns. From_mmProMK is the only unit factory. Equality and ordering allow a
 * tolerance of 0.001 mm/(m*K), through the same operator chain as the other domain types.
 * Arithmetic yields new coefficients, except that dividing a plain number by a coefficient
 * produces a Wärmeübertragungswiderstand.
 */
using System;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
#pragma warning disable 660,661
namespace Talrovel.Common.Domaintypes.Thermodynamik
{
    [Serializable]
    [DataContract]
    public struct Wärmeausdehnungskoeffizient : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        /// <summary>
        /// Converts the base value to mm/(m*K): a base value of 0.000012 reads as 0.012 mm/(m*K).
        /// </summary>
        internal const double Faktor_Base_To_mmProMK = 1000.0;
        /// <summary>
        /// The inverse of the factor above, used by From_mmProMK.
        /// </summary>
        internal const double Faktor_mmProMK_To_Base = 0.001;
        /// <summary>
        /// Given in mm/(m*K) and converted to base units, so two coefficients up to 0.001
        /// mm/(m*K) apart, which is 0.000001 m/(m*K), count as equal.
        /// </summary>
        private const  double Tolerance              = 0.001 * Faktor_mmProMK_To_Base;
        private double _value;
        private static readonly Wärmeausdehnungskoeffizient _zero = new Wärmeausdehnungskoeffizient(0.0);

        [FormatProvider(FormatBezeichner = "MMMK", DefaultFormatString = "{0:MMMK0}", EinheitenZeichen = "mm/(m*K)")]
        public double In_mmProMK => _value * Faktor_Base_To_mmProMK;

        /// <summary>
        /// Serialized in base units, not in mm/(m*K).
        /// </summary>
        [DataMember]
        public double      Value { get { return _value; } set { _value = value; } }
        public static Wärmeausdehnungskoeffizient Zero { get { return _zero; } }

        /// <summary>
        /// Takes the base value with no range check, so negative values and NaN are kept.
        /// </summary>
        public Wärmeausdehnungskoeffizient(double Wärmeausdehnungskoeffizient)
        { _value = Wärmeausdehnungskoeffizient; }

        /// <summary>
        /// Unboxes without a type test; a value of another type throws InvalidCastException, and
        /// null throws NullReferenceException.
        /// </summary>
        public int CompareTo(object value) => Compare(this, (Wärmeausdehnungskoeffizient)value);

        public static Wärmeausdehnungskoeffizient From_mmProMK(double wärmeausdehnungsKoeffizientIn_mmProMK)
        {
            // For example, 0.012 mm/(m*K) gives a base value of 0.000012.
            return new Wärmeausdehnungskoeffizient(wärmeausdehnungsKoeffizientIn_mmProMK * Faktor_mmProMK_To_Base);
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            return Math.Abs(((Wärmeausdehnungskoeffizient) obj).Value - Value) <= Tolerance;
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// The formatProvider argument is not consulted; a new DomainTypesFormatProvider formats
        /// this value, and MMMK is the only format letter this type declares.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            var provider = new DomainTypesFormatProvider();
            return provider.Format(format, this, provider);
        }

        public override string ToString() => ToString(null, null);

        /// <summary>
        /// Returns 0 within the tolerance, and otherwise -1 or 1 by the raw base value.
        /// </summary>
        public static int Compare(Wärmeausdehnungskoeffizient l1, Wärmeausdehnungskoeffizient l2)
        {
            if (l1 != l2)
            {
                if (l1 <= l2)
                {
                    return -1;
                }

                return 1;
            }

            return 0;
        }

        public int CompareTo(Wärmeausdehnungskoeffizient value) => Compare(this, value);

        public static bool           operator ==(Wärmeausdehnungskoeffizient leftSide, Wärmeausdehnungskoeffizient rightSide) => leftSide.Equals(rightSide);
        public static bool           operator !=(Wärmeausdehnungskoeffizient leftSide, Wärmeausdehnungskoeffizient rightSide) => !(leftSide == rightSide);
        /// <summary>
        /// The &gt; operator needs inequality first, and the other ordering operators are built
        /// from == and &gt;, so values within the tolerance are never ordered.
        /// </summary>
        public static bool           operator >(Wärmeausdehnungskoeffizient leftSide, Wärmeausdehnungskoeffizient rightSide) => leftSide != rightSide && leftSide._value > rightSide._value;
        public static bool           operator >=(Wärmeausdehnungskoeffizient leftSide, Wärmeausdehnungskoeffizient rightSide) => leftSide == rightSide || leftSide > rightSide;
        public static bool           operator <(Wärmeausdehnungskoeffizient leftSide, Wärmeausdehnungskoeffizient rightSide) => !(leftSide >= rightSide);
        public static bool           operator <=(Wärmeausdehnungskoeffizient leftSide, Wärmeausdehnungskoeffizient rightSide) => leftSide == rightSide || leftSide < rightSide;
        public static Wärmeausdehnungskoeffizient operator +(Wärmeausdehnungskoeffizient leftSide, Wärmeausdehnungskoeffizient rightSide) => new Wärmeausdehnungskoeffizient(leftSide._value + rightSide._value);
        public static Wärmeausdehnungskoeffizient operator -(Wärmeausdehnungskoeffizient leftSide, Wärmeausdehnungskoeffizient rightSide) => new Wärmeausdehnungskoeffizient(leftSide._value - rightSide._value);
        public static Wärmeausdehnungskoeffizient operator *(Wärmeausdehnungskoeffizient leftSide, double value) => new Wärmeausdehnungskoeffizient(leftSide.Value * value);
        public static Wärmeausdehnungskoeffizient operator /(Wärmeausdehnungskoeffizient leftSide, double value) => new Wärmeausdehnungskoeffizient(leftSide.Value / value);
        public static double         operator /(Wärmeausdehnungskoeffizient leftSide, Wärmeausdehnungskoeffizient rightSide) => leftSide._value / rightSide._value;
        /// <summary>
        /// Divides the number by the raw base value and passes the quotient to the
        /// Wärmeübertragungswiderstand constructor: 1 / 0.5 gives 2. A zero coefficient yields
        /// infinity or NaN under double division.
        /// </summary>
        public static Wärmeübertragungswiderstand operator /(double leftSide, Wärmeausdehnungskoeffizient rightSide) =>new Wärmeübertragungswiderstand(leftSide/rightSide._value);

        public double InSiBasisEinheiten => _value;

        /// <summary>
        /// An instance method that ignores the current value and returns a new boxed coefficient
        /// built from the base value.
        /// </summary>
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
        {
            return new Wärmeausdehnungskoeffizient(valueInSiBasisEinheiten);
        }
    }
}
