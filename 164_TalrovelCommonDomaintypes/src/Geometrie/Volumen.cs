/*
 * Holds a volume in m³ and reads it in litres, m³ and US or imperial gallons. Built like the
 * other domain types: equality within a tolerance, ordering on top of it, formatting through
 * DomainTypesFormatProvider (default unit l).
 */
using System;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes.Geometrie
{
    /// <summary>
    /// Keeps a volume as one double in m³ and converts it with fixed factors. The From factories
    /// multiply by a factor into m³, and the In properties divide by the same factor. InM3 reads
    /// and writes the stored value directly, and its setter changes only the struct variable it is
    /// called on. Equality allows a small tolerance, the ordering operators and Compare build on
    /// that equality, and arithmetic uses the raw values.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Volumen : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        /// <summary>
        /// A band of one millilitre: 2.0004 l is 0.0020004 m³, which lies 0.0000004 m³ from 2.0 l,
        /// so the two compare equal.
        /// </summary>
        private const double Tolerance = 0.000001;

        /// <summary>
        /// Stored value in m³.
        /// </summary>
        [DataMember]
        private double _value;

        /// <summary>
        /// Takes the value already in m³, with no scaling.
        /// </summary>
        internal Volumen(double value)
        {
            _value = value;
        }

        /// <summary>
        /// Volume in litres: 0.5 m³ reads as 500 l.
        /// </summary>
        [FormatProvider(FormatBezeichner = "L", DefaultFormatString = "{0:L2}", EinheitenZeichen = "l")]
        public double InLtr { get { return _value / Faktor_Ltr_To_Base; } }

        /// <summary>
        /// Volume in m³.
        /// </summary>
        [FormatProvider(FormatBezeichner = "M", DefaultFormatString = "{0:M3}", EinheitenZeichen = "m³")]
        public double InM3 { get { return _value; } set { _value = value; } }

        /// <summary>
        /// Volume in US gallons (3.785411784 l).
        /// </summary>
        [FormatProvider(FormatBezeichner = "USG", DefaultFormatString = "{0:USG2}", EinheitenZeichen = "US gal")]
        public double InUsGallons { get { return _value / Faktor_UsGallon_To_Base; } }

        /// <summary>
        /// Volume in imperial gallons (4.54609 l).
        /// </summary>
        [FormatProvider(FormatBezeichner = "IG", DefaultFormatString = "{0:IG2}", EinheitenZeichen = "gal")]
        public double InImperialGallons { get { return _value / Faktor_ImperialGallon_To_Base; } }

        /// <summary>
        /// Zero is a property result, so InM3 cannot be assigned on it directly, and the shared
        /// zero stays zero.
        /// </summary>
        public static Volumen Zero { get; } = new Volumen(0);

        internal const double Faktor_Ltr_To_Base = 0.001;
        /// <summary>
        /// Example: FromUsGallons(2) stores 0.007570823568 m³, which InLtr reads as 7.570823568 l.
        /// </summary>
        internal const double Faktor_UsGallon_To_Base = 0.003785411784;
        /// <summary>
        /// Example: FromImperialGallons(1) reads as 4.54609 l and as about 1.20095 US gallons
        /// (0.00454609 / 0.003785411784).
        /// </summary>
        internal const double Faktor_ImperialGallon_To_Base = 0.00454609;

        [DomainTypeMethodInfo("L")]
        public static Volumen FromLtr(double value) => new Volumen(value * Faktor_Ltr_To_Base);

        /// <summary>
        /// Stores the value unchanged, because m³ is the stored unit.
        /// </summary>
        [DomainTypeMethodInfo("M")]
        public static Volumen FromM3(double value) => new Volumen(value);

        [DomainTypeMethodInfo("USG")]
        public static Volumen FromUsGallons(double value) => new Volumen(value * Faktor_UsGallon_To_Base);

        [DomainTypeMethodInfo("IG")]
        public static Volumen FromImperialGallons(double value) => new Volumen(value * Faktor_ImperialGallon_To_Base);

        /// <summary>
        /// Unboxing null throws NullReferenceException, and any other type throws
        /// InvalidCastException.
        /// </summary>
        public int CompareTo(object value) => Compare(this, (Volumen)value);

        public int CompareTo(Volumen value) => Compare(this, value);

        /// <summary>
        /// Values within one millilitre give 0. Otherwise the raw m³ values decide between 1 and
        /// -1.
        /// </summary>
        public static int Compare(Volumen l1, Volumen l2) => l1 == l2 ? 0 : l1 > l2 ? 1 : -1;

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            return Math.Abs(((Volumen)obj)._value - _value) <= Tolerance;
        }

        /// <summary>
        /// A single constant keeps hashing consistent with tolerant equality, so hash-based
        /// collections compare every entry through Equals.
        /// </summary>
        public override int GetHashCode() => 0;

        public static bool operator ==(Volumen leftSide, Volumen rightSide) => leftSide.Equals(rightSide);
        public static bool operator !=(Volumen leftSide, Volumen rightSide) => !(leftSide == rightSide);
        /// <summary>
        /// Needs a difference beyond the tolerance and a larger raw value.
        /// </summary>
        public static bool operator >(Volumen leftSide, Volumen rightSide) => leftSide != rightSide && leftSide._value > rightSide._value;
        public static bool operator >=(Volumen leftSide, Volumen rightSide) => leftSide == rightSide || leftSide > rightSide;
        /// <summary>
        /// Derived as not-greater-or-equal, so it is false for any value inside the tolerance band
        /// on either side.
        /// </summary>
        public static bool operator <(Volumen leftSide, Volumen rightSide) => !(leftSide >= rightSide);
        public static bool operator <=(Volumen leftSide, Volumen rightSide) => leftSide == rightSide || leftSide < rightSide;
        public static Volumen operator +(Volumen leftSide, Volumen rightSide) => new Volumen(leftSide._value + rightSide._value);
        public static Volumen operator -(Volumen leftSide, Volumen rightSide) => new Volumen(leftSide._value - rightSide._value);
        public static Volumen operator *(Volumen leftSide, double rightSide) => new Volumen(leftSide._value * rightSide);
        public static Volumen operator /(Volumen leftSide, double rightSide) => new Volumen(leftSide._value / rightSide);
        /// <summary>
        /// Returns a unitless ratio: FromLtr(10) / FromLtr(2) is 0.01 / 0.002 = 5.
        /// </summary>
        public static double operator /(Volumen leftSide, Volumen rightSide) => leftSide._value / rightSide._value;

        public override string ToString() => ToString(null, null);

        /// <summary>
        /// The formatProvider argument is not passed on; a new DomainTypesFormatProvider formats
        /// this value.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            var provider = new DomainTypesFormatProvider();
            return provider.Format(format, this, provider);
        }

        public double InSiBasisEinheiten => _value;

        /// <summary>
        /// Ignores the current instance and wraps the given m³ value.
        /// </summary>
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) => new Volumen(valueInSiBasisEinheiten);
    }
}
