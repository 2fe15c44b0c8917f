/*
 * Stores a power value in watts and converts it to kW, BTU/h and kBTU/h when read. Equality allows
 * a difference of 1 W, and all ordering operators are built on it. GetEnergie links a power to
 * Energie by multiplying it with a duration, and LeistungExtensions adds up sequences of powers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Converters.TypeConverters;

namespace Talrovel.Common.Domaintypes
{
    [Serializable]
    [TypeConverter(typeof(LeistungsConverter))]
    public struct Leistung : IComparable , IFormattable , IInSiBasisEinheitenConvertible
    {
        internal const double Faktor_Base_To_KW = 1.0 / Faktor_KW_To_Base;
        internal const double Faktor_KW_To_Base = 1000.0;
        /// <summary>
        /// Watts in one BTU/h.
        /// </summary>
        internal const double Faktor_BtuH_To_Base = 0.2930710386613453;
        /// <summary>
        /// Absolute tolerance in watts, used by Equals.
        /// </summary>
        internal const double Tolerance = 1;

        private double _value;

        private static readonly Leistung _zero = new Leistung(0);

        [FormatProvider(FormatBezeichner = "KW", DefaultFormatString = "{0:KW0}", EinheitenZeichen = "kW")]
        public double InKW { get { return _value * Faktor_Base_To_KW; } }

        [FormatProvider(FormatBezeichner = "W", DefaultFormatString = "{0:W0}", EinheitenZeichen = "W")]
        public double InWatt { get { return _value; } set { _value = value; } }

        /// <summary>
        /// Example: 1000 W reads as about 3412.14 BTU/h.
        /// </summary>
        [FormatProvider(FormatBezeichner = "BTUH", DefaultFormatString = "{0:BTUH0}", EinheitenZeichen = "BTU/h")]
        public double InBtuProH { get { return _value / Faktor_BtuH_To_Base; } }

        /// <summary>
        /// Example: 1000 W reads as about 3.412 kBTU/h.
        /// </summary>
        [FormatProvider(FormatBezeichner = "kBTUH", DefaultFormatString = "{0:kBTUH0}", EinheitenZeichen = "kBTU/h")]
        public double InkBtuProH { get { return _value / Faktor_BtuH_To_Base / Faktor_KW_To_Base; } }

        public static Leistung Zero { get { return _zero; } }

        internal Leistung(double leistung)
        {
            this._value = leistung;
        }

        public int CompareTo(object value)
        {
            // A value that is not a Leistung makes the cast throw.
            return Compare(this, (Leistung)value);
        }

        public static int Compare(Leistung l1, Leistung l2)
        {
            // Equality is tested first, so two powers within 1 W of each other give 0.
            return l1 == l2 ? 0 : l1 > l2 ? 1 : -1;
        }

        /// <summary>
        /// Each factory is tagged with the same code as the matching read property.
        /// </summary>
        [DomainTypeMethodInfo("KW")]
        public static Leistung FromKW(double leistungInKW)
        {
            return new Leistung(leistungInKW * Faktor_KW_To_Base);
        }

        [DomainTypeMethodInfo("W")]
        public static Leistung FromWatt(double leistungInWatt)
        {
            return new Leistung(leistungInWatt);
        }

        [DomainTypeMethodInfo("BTUH")]
        public static Leistung FromBtuProH(double leistungInBtuProH)
        {
            return new Leistung(leistungInBtuProH * Faktor_BtuH_To_Base);
        }

        [DomainTypeMethodInfo("kBTUH")]
        public static Leistung FromKBtuProH(double leistungInkBtuProH)
        {
            // Converts kBTU/h to BTU/h by multiplying by 1000, then to watts, so 1 kBTU/h gives
            // about 293.07 W.
            return new Leistung(leistungInkBtuProH * Faktor_KW_To_Base * Faktor_BtuH_To_Base);
        }

        public static bool operator !=(Leistung leftSide, Leistung rightSide)
        {
            return !(leftSide == rightSide);
        }

        public static Leistung operator *(Leistung leftSide, double value)
        {
            // Scales the watt value by a plain factor.
            return new Leistung(leftSide.InWatt * value);
        }

        public static Leistung operator +(Leistung leftSide, Leistung rightSide)
        {
            return new Leistung(leftSide._value + rightSide._value);
        }

        public static Leistung operator -(Leistung leftSide, Leistung rightSide)
        {
            return new Leistung(leftSide._value - rightSide._value);
        }

        /// <summary>
        /// Gives the ratio of two powers as a plain number; a zero divisor gives infinity or NaN.
        /// </summary>
        public static double operator /(Leistung leftSide, Leistung rightSide)
        {
            return leftSide._value / rightSide._value;
        }

        public static Leistung operator /(Leistung leftSide, double value)
        {
            return new Leistung(leftSide.InWatt / value);
        }

        public static bool operator <(Leistung leftSide, Leistung rightSide)
        {
            // Defined as not >=, so near-equal values do not count as less either.
            return !(leftSide >= rightSide);
        }

        public static bool operator <=(Leistung leftSide, Leistung rightSide)
        {
            return leftSide == rightSide || leftSide < rightSide;
        }

        public static bool operator ==(Leistung leftSide, Leistung rightSide)
        {
            return leftSide.Equals(rightSide);
        }

        public static bool operator >(Leistung leftSide, Leistung rightSide)
        {
            // The != test keeps values within the tolerance from counting as greater.
            return leftSide != rightSide && leftSide._value > rightSide._value;
        }

        public static bool operator >=(Leistung leftSide, Leistung rightSide)
        {
            return leftSide == rightSide || leftSide > rightSide;
        }

        public int CompareTo(Leistung value)
        {
            return Compare(this, value);
        }

        public override bool Equals(Object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            // Example: 500 W and 500.8 W are equal, but 500 W and 502 W are not.
            return Math.Abs(((Leistung)obj).InWatt - InWatt) <= Tolerance;
        }

        public Energie GetEnergie(TimeSpan time)
        {
            // Watts times seconds gives watt-seconds, so 1000 W for one hour is 3,600,000 Ws,
            // which is 1 kWh.
            return Energie.FromWattSec(InWatt * time.TotalSeconds);
        }

        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Gives the same result as the * operator.
        /// </summary>
        public Leistung MultiplyBy(double faktor)
        {
            return new Leistung(InWatt * faktor);
        }

        public override string ToString()
        {
            return ToString(null, null);
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            DomainTypesFormatProvider dtfp = new DomainTypesFormatProvider();
            // The formatProvider argument is ignored. A null format prints watts with the "W" unit
            // sign, because "W" is the type's default code.
            return dtfp.Format(format, this, dtfp);
        }

        /// <summary>
        /// The raw watt value; FromSiBasisEinheiten takes watts back.
        /// </summary>
        public double InSiBasisEinheiten => _value;

        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)=> new Leistung(valueInSiBasisEinheiten);
    }
        public static class LeistungExtensions
        {
            public static Leistung Sum(this IEnumerable<Leistung> leistungen)
            {
                // Aggregate without a seed throws on an empty sequence, so an empty input returns
                // Zero here instead.
                if (!leistungen.Any()) return Leistung.Zero;
                return leistungen.Aggregate((l1, l2) => l1 + l2);
            }

            /// <summary>
            /// Projects each item to a Leistung and adds them up; an empty source gives Zero.
            /// </summary>
            public static Leistung Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, Leistung> selector) => source.Select(selector).Sum();

        }
}
