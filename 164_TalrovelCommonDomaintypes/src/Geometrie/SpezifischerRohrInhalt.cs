/*
 * Holds the water content of a pipe per metre of length in m³/m and reads it in l/m. Built like
 * the other domain types: equality within a tolerance, ordering on top of it, formatting through
 * DomainTypesFormatProvider.
 */
using System;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes.Geometrie
{
    /// <summary>
    /// Keeps a pipe's content per metre as one double in m³/m and builds everything else on it.
    /// FromLtrProMeter scales litres per metre into the stored value and InLtrProMeter scales it
    /// back. Comparison and the ordering operators all go through the tolerant Equals, while
    /// arithmetic works on the raw stored values. Outside the assembly, values come only from the
    /// factory, Zero, arithmetic and FromSiBasisEinheiten.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct SpezifischerRohrInhalt : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        /// <summary>
        /// Half-width of the equality band in m³/m. 0.0000001 m³/m is 0.0001 l/m, so 0.25 l/m and
        /// 0.25005 l/m count as equal.
        /// </summary>
        private const double Tolerance = 0.0000001;

        /// <summary>
        /// Stored value in m³/m.
        /// </summary>
        [DataMember]
        private double _value;

        /// <summary>
        /// Takes the value already in m³/m, with no scaling.
        /// </summary>
        internal SpezifischerRohrInhalt(double value)
        {
            _value = value;
        }

        /// <summary>
        /// Content in litres per metre.
        /// </summary>
        [FormatProvider(FormatBezeichner = "LM", DefaultFormatString = "{0:LM3}", EinheitenZeichen = "l/m")]
        public double InLtrProMeter { get { return _value / Faktor_LtrProMeter_To_Base; } }

        public static SpezifischerRohrInhalt Zero { get; } = new SpezifischerRohrInhalt(0);

        internal const double Faktor_LtrProMeter_To_Base = 0.001;

        /// <summary>
        /// Example: FromLtrProMeter(0.2) stores 0.2 × 0.001 = 0.0002 m³/m, and InLtrProMeter reads
        /// 0.0002 / 0.001 = 0.2 back.
        /// </summary>
        [DomainTypeMethodInfo("LM")]
        public static SpezifischerRohrInhalt FromLtrProMeter(double value) => new SpezifischerRohrInhalt(value * Faktor_LtrProMeter_To_Base);

        /// <summary>
        /// Unboxing a null argument throws NullReferenceException, and an argument of any other
        /// type throws InvalidCastException.
        /// </summary>
        public int CompareTo(object value) => Compare(this, (SpezifischerRohrInhalt)value);

        public int CompareTo(SpezifischerRohrInhalt value) => Compare(this, value);

        /// <summary>
        /// Tolerant equality is checked first, so values inside the band give 0 even when their raw
        /// doubles differ.
        /// </summary>
        public static int Compare(SpezifischerRohrInhalt l1, SpezifischerRohrInhalt l2) => l1 == l2 ? 0 : l1 > l2 ? 1 : -1;

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            return Math.Abs(((SpezifischerRohrInhalt)obj)._value - _value) <= Tolerance;
        }

        /// <summary>
        /// Tolerant equality makes values with different doubles equal, and equal values must hash
        /// alike, so one constant is returned. Hash-based collections therefore tell entries apart
        /// only through Equals.
        /// </summary>
        public override int GetHashCode() => 0;

        public static bool operator ==(SpezifischerRohrInhalt leftSide, SpezifischerRohrInhalt rightSide) => leftSide.Equals(rightSide);
        public static bool operator !=(SpezifischerRohrInhalt leftSide, SpezifischerRohrInhalt rightSide) => !(leftSide == rightSide);
        /// <summary>
        /// Greater needs both a difference beyond the tolerance and a larger raw value, which keeps
        /// the ordering operators in line with ==.
        /// </summary>
        public static bool operator >(SpezifischerRohrInhalt leftSide, SpezifischerRohrInhalt rightSide) => leftSide != rightSide && leftSide._value > rightSide._value;
        public static bool operator >=(SpezifischerRohrInhalt leftSide, SpezifischerRohrInhalt rightSide) => leftSide == rightSide || leftSide > rightSide;
        public static bool operator <(SpezifischerRohrInhalt leftSide, SpezifischerRohrInhalt rightSide) => !(leftSide >= rightSide);
        public static bool operator <=(SpezifischerRohrInhalt leftSide, SpezifischerRohrInhalt rightSide) => leftSide == rightSide || leftSide < rightSide;
        public static SpezifischerRohrInhalt operator +(SpezifischerRohrInhalt leftSide, SpezifischerRohrInhalt rightSide) => new SpezifischerRohrInhalt(leftSide._value + rightSide._value);
        public static SpezifischerRohrInhalt operator -(SpezifischerRohrInhalt leftSide, SpezifischerRohrInhalt rightSide) => new SpezifischerRohrInhalt(leftSide._value - rightSide._value);
        public static SpezifischerRohrInhalt operator *(SpezifischerRohrInhalt leftSide, double rightSide) => new SpezifischerRohrInhalt(leftSide._value * rightSide);
        public static SpezifischerRohrInhalt operator /(SpezifischerRohrInhalt leftSide, double rightSide) => new SpezifischerRohrInhalt(leftSide._value / rightSide);
        /// <summary>
        /// Returns the ratio of two contents as a plain number without unit. A zero divisor follows
        /// IEEE rules and yields infinity or NaN.
        /// </summary>
        public static double operator /(SpezifischerRohrInhalt leftSide, SpezifischerRohrInhalt rightSide) => leftSide._value / rightSide._value;

        public override string ToString() => ToString(null, null);

        /// <summary>
        /// The formatProvider argument is not passed on; a new DomainTypesFormatProvider formats
        /// this value with the given format string.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            var provider = new DomainTypesFormatProvider();
            return provider.Format(format, this, provider);
        }

        public double InSiBasisEinheiten => _value;

        /// <summary>
        /// Ignores the instance it is called on and wraps the given m³/m value in a new struct.
        /// </summary>
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) => new SpezifischerRohrInhalt(valueInSiBasisEinheiten);
    }
}
