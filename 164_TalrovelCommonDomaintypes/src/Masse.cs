/*
 * Stores a mass in kilograms and converts it to grams, pounds and ounces when read. Equality
 * allows a difference of one gram (0.001 kg), and the ordering operators are built on that
 * equality, so masses this close compare as equal. Unlike the other quantity types, its
 * constructor is public and takes kilograms directly.
 */
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Talrovel.Common.Domaintypes
{
    public struct Masse : IComparable, IFormattable , IInSiBasisEinheitenConvertible
    {
        internal const double Faktor_Base_To_Gr = 1000.0;
        /// <summary>
        /// Kilograms per gram, the inverse of the factor above.
        /// </summary>
        internal const double Faktor_Gr_To_Base = 1.0 / Faktor_Base_To_Gr;
        /// <summary>
        /// Kilograms in one pound.
        /// </summary>
        internal const double Faktor_Pound_To_Base = 0.45359237;
        internal const double Faktor_Pounds_To_Ounce = 16.0;
        private const double Tolerance = 1 / 1000.0;

        private double _value;

        private static readonly Masse _zero = new Masse(0);

        /// <summary>
        /// Example: 0.25 kg reads as 250 g.
        /// </summary>
        [FormatProvider(FormatBezeichner = "G", DefaultFormatString = "{0:G2}", EinheitenZeichen = "g")]
        public double InGr { get { return _value * Faktor_Base_To_Gr; } }

        [FormatProvider(FormatBezeichner = "KG", DefaultFormatString = "{0:KG2}", EinheitenZeichen = "kg")]
        public double InKg { get { return _value; } set { _value = value; } }

        /// <summary>
        /// Example: 0.45359237 kg reads as 1 pound, and InOunce then reads 16.
        /// </summary>
        [FormatProvider(FormatBezeichner = "P", DefaultFormatString = "{0:P2}", EinheitenZeichen = "pound")]
        public double InPound { get { return _value / Faktor_Pound_To_Base; } }

        [FormatProvider(FormatBezeichner = "O", DefaultFormatString = "{0:O2}", EinheitenZeichen = "ounce")]
        public double InOunce { get { return InPound * Faktor_Pounds_To_Ounce; } }

        public static Masse Zero { get { return _zero; } }

        public Masse(double masse)
        {
            this._value = masse;
        }

        public static Masse FromKg(double value)
        {
            return new Masse(value);
        }

        public static Masse FromGr(double value)
        {
            // Divides grams by 1000, so FromGr(500) stores 0.5 kg.
            return new Masse(value / Faktor_Base_To_Gr);
        }

        public static Masse FromPound(double pound)
        {
            return new Masse(pound * Faktor_Pound_To_Base);
        }

        public static Masse FromOunce(double ounce)
        {
            // Converts ounces to pounds, then pounds to kilograms, so FromOunce(8) gives half a
            // pound, which is 0.226796185 kg.
            return new Masse((ounce / Faktor_Pounds_To_Ounce) * Faktor_Pound_To_Base);
        }

        public int CompareTo(object value)
        {
            // A value that is not a Masse makes the cast throw.
            return Compare(this, (Masse)value);
        }

        public override bool Equals(Object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            // Example: 2.0 kg and 2.0009 kg are equal, but 2.0 kg and 2.002 kg are not.
            return Math.Abs(((Masse)obj).InKg - InKg) <= Tolerance;
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            DomainTypesFormatProvider dtfp = new DomainTypesFormatProvider();
            // The formatProvider argument is ignored. A null format prints kilograms with the "kg"
            // unit sign.
            return dtfp.Format(format, this, dtfp);
        }

        public override string ToString()
        {
            return ToString(null, null);
        }

        public static int Compare(Masse l1, Masse l2)
        {
            // Equality is tested first, so masses within one gram of each other give 0.
            return l1 == l2 ? 0 : l1 > l2 ? 1 : -1;
        }

        public int CompareTo(Masse value)
        {
            return Compare(this, value);
        }

        public static bool operator ==(Masse leftSide, Masse rightSide)
        {
            return leftSide.Equals(rightSide);
        }

        public static bool operator !=(Masse leftSide, Masse rightSide)
        {
            return !(leftSide == rightSide);
        }

        public static bool operator >(Masse leftSide, Masse rightSide)
        {
            // The != test keeps near-equal masses from counting as greater.
            return leftSide != rightSide && leftSide._value > rightSide._value;
        }

        public static bool operator >=(Masse leftSide, Masse rightSide)
        {
            return leftSide == rightSide || leftSide > rightSide;
        }

        public static bool operator <(Masse leftSide, Masse rightSide)
        {
            // Defined as not >=, so near-equal masses do not count as less either.
            return !(leftSide >= rightSide);
        }

        public static bool operator <=(Masse leftSide, Masse rightSide)
        {
            return leftSide == rightSide || leftSide < rightSide;
        }

        public static Masse operator +(Masse leftSide, Masse rightSide)
        {
            return new Masse(leftSide._value + rightSide._value);
        }

        public static Masse operator -(Masse leftSide, Masse rightSide)
        {
            return new Masse(leftSide._value - rightSide._value);
        }

        public static Masse operator *(Masse leftSide, double value)
        {
            // Scales the kilogram value by a plain factor.
            return new Masse(leftSide.InKg * value);
        }

        public static Masse operator /(Masse leftSide, double value)
        {
            return new Masse(leftSide.InKg / value);
        }

        public static double operator /(Masse leftSide, Masse rightSide)
        {
            // Gives the ratio of two masses as a plain number; a zero divisor gives infinity or
            // NaN.
            return leftSide._value / rightSide._value;
        }

        /// <summary>
        /// The raw kilogram value; FromSiBasisEinheiten takes kilograms back.
        /// </summary>
        public double InSiBasisEinheiten => _value;

        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) => new Masse(valueInSiBasisEinheiten);
    }
}
