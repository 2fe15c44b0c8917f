/*
 * Stores an energy amount in watt-seconds and converts it to kWh and BTU when read. Equality
 * allows a difference of 1 Ws, and every ordering operator is built on that equality, so values
 * this close compare as equal. Printing goes through DomainTypesFormatProvider, which reads the
 * properties tagged with FormatProvider.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes
{
    public struct Energie : IComparable ,IFormattable , IInSiBasisEinheitenConvertible
    {
        /// <summary>
        /// One kWh is 3,600,000 Ws, so this factor is the inverse; the order of const declarations
        /// does not matter in C#.
        /// </summary>
        internal const double Faktor_Base_To_KWh = 1.0 / Faktor_KWh_To_Base;
        internal const double Faktor_KWh_To_Base = 3600000.0;
        internal const double Faktor_Btu_To_Base = 1055.05585262;// 1 BTU = 1055,05585262 Watt sec
        /// <summary>
        /// Absolute tolerance in watt-seconds, used by Equals.
        /// </summary>
        internal const double Tolerance = 1;

        private double _value;

        private static readonly Energie _zero = new Energie(0);

        [FormatProvider(FormatBezeichner = "KWH", DefaultFormatString = "{0:KWH2}", EinheitenZeichen = "kWh")]
        public double InKWh { get { return _value * Faktor_Base_To_KWh; } }

        [FormatProvider(FormatBezeichner = "J", DefaultFormatString = "{0:J2}", EinheitenZeichen = "J")]
        public double InWattSec { get { return _value; } set { _value = value; } }

        [FormatProvider(FormatBezeichner = "BTU", DefaultFormatString = "{0:BTU2}", EinheitenZeichen = "BTU")]
        public double InBtu { get { return _value / Faktor_Btu_To_Base; } }

        public static Energie Zero { get { return _zero; } }

        internal Energie(double energie)
        {
            this._value = energie;
        }

        public int CompareTo(object value)
        {
            // A value that is not an Energie makes the cast throw.
            return Compare(this, (Energie)value);
        }

        public static Energie FromKWh(double energieInKWh)
        {
            // Example: FromKWh(2) stores 7,200,000 Ws.
            return new Energie(energieInKWh * Faktor_KWh_To_Base);
        }

        public static Energie FromWattSec(double energieInWattSec)
        {
            return new Energie(energieInWattSec);
        }

        public static Energie FromBtu(double energieInBtu)
        {
            return new Energie(energieInBtu * Faktor_Btu_To_Base);
        }

        public Leistung GetLeistung(TimeSpan time)
        {
            // Watts are watt-seconds per second, so 7,200,000 Ws over two hours (7200 s) gives
            // 1000 W. A zero TimeSpan divides by zero and gives infinity or NaN rather than an
            // exception.
            return Leistung.FromWatt(InWattSec / time.TotalSeconds);
        }

        public override bool Equals(Object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            // Example: 100 Ws and 100.9 Ws are equal, but 100 Ws and 101.5 Ws are not.
            return Math.Abs(((Energie)obj).InWattSec - InWattSec) <= Tolerance;
        }

        public override int GetHashCode()
        {
            // Equality allows a tolerance, so all values share one hash code to stay consistent with Equals.
            return 0;
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            DomainTypesFormatProvider dtfp = new DomainTypesFormatProvider();
            // The formatProvider argument is ignored. A null format selects the default "KWH" code
            // and appends the "kWh" unit sign.
            return dtfp.Format(format, this, dtfp);
        }

        public override string ToString()
        {
            return ToString(null, null);
        }


        public static int Compare(Energie l1, Energie l2)
        {
            // Equality is tested first, so values within the tolerance give 0 even when their raw
            // values differ.
            return l1 == l2 ? 0 : l1 > l2 ? 1 : -1;
        }

        public int CompareTo(Energie value)
        {
            return Compare(this, value);
        }

        public static bool operator ==(Energie leftSide, Energie rightSide)
        {
            return leftSide.Equals(rightSide);
        }

        public static bool operator !=(Energie leftSide, Energie rightSide)
        {
            return !(leftSide == rightSide);
        }

        public static bool operator >(Energie leftSide, Energie rightSide)
        {
            // The != test keeps values within the tolerance from counting as greater.
            return leftSide != rightSide && leftSide._value > rightSide._value;
        }

        public static bool operator >=(Energie leftSide, Energie rightSide)
        {
            return leftSide == rightSide || leftSide > rightSide;
        }

        public static bool operator <(Energie leftSide, Energie rightSide)
        {
            // Defined as not >=, so < also treats near-equal values as equal.
            return !(leftSide >= rightSide);
        }

        public static bool operator <=(Energie leftSide, Energie rightSide)
        {
            return leftSide == rightSide || leftSide < rightSide;
        }

        public static Energie operator +(Energie leftSide, Energie rightSide)
        {
            return new Energie(leftSide._value + rightSide._value);
        }

        public static Energie operator -(Energie leftSide, Energie rightSide)
        {
            return new Energie(leftSide._value - rightSide._value);
        }

        /// <summary>
        /// Scales by a plain factor, so Energie * 0.5 halves the amount.
        /// </summary>
        public static Energie operator *(Energie leftSide, double value)
        {
            return new Energie(leftSide.InWattSec * value);
        }

        public static Energie operator /(Energie leftSide, double value)
        {
            return new Energie(leftSide.InWattSec / value);
        }

        /// <summary>
        /// Gives the ratio of two energies as a plain number; a zero divisor gives infinity or NaN.
        /// </summary>
        public static double operator /(Energie leftSide, Energie rightSide)
        {
            return leftSide._value / rightSide._value;
        }

        /// <summary>
        /// The raw watt-second value; FromSiBasisEinheiten below takes the same unit back.
        /// </summary>
        public double InSiBasisEinheiten => _value;

        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) => new Energie(valueInSiBasisEinheiten);
    }
}
