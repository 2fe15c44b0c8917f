/*
 * Holds a dimensionless slope or ratio as one double in base units, where 1 means 100 %, and
 * converts it to and from per mille, percent, centimetres per metre and inches per foot. Each
 * factory method scales its input into _value, and the matching read-only property applies the
 * reverse factor. The format letters W, M, C, CM and S link each property to its factory in the
 * FormatProvider and DomainTypeMethodInfo attributes. Equality and every comparison operator go
 * through Equals, which treats values within an absolute Tolerance of 0.001 as equal.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Converters.TypeConverters;

namespace Talrovel.Common.Domaintypes
{
    /// <summary>
    /// Verhältnis.
    /// 
    /// Basiseinheit für Gefälle.
    /// </summary>

    [Serializable, TypeConverter(typeof(VerhältnisConverter))]
    public struct Verhältnis : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        internal const double Faktor_Base_To_Promille = 1000;
        internal const double Faktor_Base_To_Prozent = 100;
        internal const double Faktor_Promille_To_Base = 0.001;
        internal const double Faktor_Prozent_To_Base = 0.01;
        /// <summary>
        /// Worked example: a base value of 0.025 gives 0.025 * 12 = 0.3 in./ft., and
        /// FromInchPerFeet(0.3) gives 0.3 / 12 = 0.025.
        /// </summary>
        internal const double Factor_Base_To_InchPerFeet = 12.0; // 1 Inch per 1 foot == 12 Inch per 12 Inch

        /// <summary>
        /// The tolerance is absolute and applies to the base value, so it equals 0.1 % or 1 per
        /// mille of slope.
        /// </summary>
        public const double Tolerance = 0.001;

        /// <summary>
        /// Raw base-unit value that all properties, operators and the SI conversion read directly.
        /// </summary>
        private double _value;
        private static readonly Verhältnis _eins = new Verhältnis(1);
        private static readonly Verhältnis _zero = new Verhältnis(0);

        public static Verhältnis Eins { get { return _eins; } }

        #region Properties
        [FormatProvider(FormatBezeichner = "W", DefaultFormatString = "{0:W2}", EinheitenZeichen = "")]
        public double Value 
        {
            get { return _value; } 
            set { _value = value; }
        }

        /// <summary>
        /// Das Gefälle in Promille.
        /// </summary>
        [FormatProvider(FormatBezeichner = "M", DefaultFormatString = "{0:M2}", EinheitenZeichen = "%.")]
        public double InPromille { get { return _value * Faktor_Base_To_Promille; } }

        /// <summary>
        /// Das Gefälle in Prozent.
        /// </summary>
        [FormatProvider(FormatBezeichner = "C", DefaultFormatString = "{0:C1}", EinheitenZeichen = "%")]
        public double InProzent { get { return _value * Faktor_Base_To_Prozent; } }

        /// <summary>
        /// Das Gefälle in Zentimeter pro Meter
        /// </summary>
        [FormatProvider(FormatBezeichner = "CM", DefaultFormatString = "{0:CM1}", EinheitenZeichen = "cm/m")]
        public double InCmProMeter { get { return _value * Faktor_Base_To_Prozent; } }

        /// <summary>
        /// Das Gefälle in Zoll je Fuß.
        /// </summary>
        [FormatProvider(FormatBezeichner = "S", DefaultFormatString = "{0:S2}", EinheitenZeichen = "in./ft.")]
        public double InInchPerFeet { get { return _value * Factor_Base_To_InchPerFeet; } }
        #endregion Properties

        #region static Funktionen
        [DomainTypeMethodInfo("W")]
        public static Verhältnis FromBasiseinheit(double basiseinheit) { return new Verhältnis(basiseinheit); }

        [DomainTypeMethodInfo("M")]
        public static Verhältnis FromPromille(double promille) { return new Verhältnis(promille * Faktor_Promille_To_Base); }

        [DomainTypeMethodInfo("C")]
        public static Verhältnis FromProzent(double prozent) { return new Verhältnis(prozent * Faktor_Prozent_To_Base); }

        /// <summary>
        /// Centimetres per metre equal percent in number, so the percent factor is reused: 2.5 cm/m
        /// / 100 = 0.025 base.
        /// </summary>
        [DomainTypeMethodInfo("CM")]
        public static Verhältnis FromCmProM(double gefälleInCmProM) { return new Verhältnis(gefälleInCmProM/Faktor_Base_To_Prozent); }

        [DomainTypeMethodInfo("S")]
        public static Verhältnis FromInchPerFeet(double gefälleInInchPerFeet) { return new Verhältnis(gefälleInInchPerFeet / Factor_Base_To_InchPerFeet); }

        public static Verhältnis Zero { get { return _zero; } }
        #endregion static Funktionen

        #region constructors
        public Verhältnis(double verhältnis) { _value = verhältnis; }
        #endregion constructors

        #region operators
        /// <summary>
        /// The unboxing cast throws when the argument is null or another type, instead of returning
        /// a sign.
        /// </summary>
        public int CompareTo(object value) { return Compare(this, (Verhältnis)value); }

        /// <summary>
        /// Returns 0 whenever the two values lie within Tolerance, even if their raw doubles
        /// differ; otherwise the sign comes from operator &gt;.
        /// </summary>
        public static int Compare(Verhältnis l1, Verhältnis l2)
        {
            if (l1 != l2)
            {
                if (l1 > l2) return 1;
                return -1;
            }
            return 0;
        }

        public static bool operator !=(Verhältnis leftSide, Verhältnis rightSide) { return (!(leftSide == rightSide)); }

        public static Verhältnis operator *(Verhältnis leftSide, double value) { return new Verhältnis(leftSide.Value * value); }

        public static Verhältnis operator +(Verhältnis leftSide, Verhältnis rightSide) { return new Verhältnis(leftSide._value + rightSide._value); }

        public static Verhältnis operator -(Verhältnis leftSide, Verhältnis rightSide) { return new Verhältnis(leftSide._value - rightSide._value); }

        /// <summary>
        /// Dividing two ratios gives a plain double; a zero divisor follows double rules and yields
        /// infinity or NaN.
        /// </summary>
        public static double operator /(Verhältnis leftSide, Verhältnis rightSide) { return (leftSide._value / rightSide._value); }

        public static Verhältnis operator /(Verhältnis leftSide, double value) { return new Verhältnis(leftSide.Value / value); }

        /// <summary>
        /// Less-than is defined as not greater-or-equal, and greater-or-equal as equal or greater.
        /// This means values 0.0005 apart are neither less nor greater than each other.
        /// </summary>
        public static bool operator <(Verhältnis leftSide, Verhältnis rightSide) { return !(leftSide >= rightSide); }

        public static bool operator <=(Verhältnis leftSide, Verhältnis rightSide) { return (leftSide == rightSide) || (leftSide < rightSide); }

        public static bool operator ==(Verhältnis leftSide, Verhältnis rightSide) { return leftSide.Equals(rightSide); }

        /// <summary>
        /// The inequality check must come first, so that values within Tolerance are never reported
        /// as greater.
        /// </summary>
        public static bool operator >(Verhältnis leftSide, Verhältnis rightSide) { return (leftSide != rightSide) && (leftSide._value > rightSide._value); }

        public static bool operator >=(Verhältnis leftSide, Verhältnis rightSide) { return (leftSide == rightSide) || (leftSide > rightSide); }

        public int CompareTo(Verhältnis value) { return Compare(this, value); }        
        #endregion operators

        #region public Functions
        public override bool Equals(Object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
                return false;
            // This tolerance equality is not transitive: 0 equals 0.0008 and 0.0008 equals 0.0016,
            // but 0 does not equal 0.0016.
            return (Math.Abs(((Verhältnis)obj).Value - Value) <= Verhältnis.Tolerance);
        }
        public override int GetHashCode() { return 0; } // Equals vergleicht mit Toleranz, daher kein wertabhängiger Hash möglich
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The format string is passed on, but the formatProvider argument goes unused; each
            // call uses a new DomainTypesFormatProvider.
            var dtFormater = new DomainTypesFormatProvider();
            return dtFormater.Format(format, this, dtFormater);
        }

        public override string ToString()
        {
            return ToString(null, null);
        }
        #endregion public Functions

        #region IInSiBasisEinheitenConvertible Members
        /// <summary>
        /// The base unit is already the SI value, so it is returned without scaling.
        /// </summary>
        public double InSiBasisEinheiten
        {
            get
            {
                return _value;
            }
        }

        /// <summary>
        /// Builds a new instance from the given SI value without conversion; the value of this
        /// instance plays no part.
        /// </summary>
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
        {
            return new Verhältnis(valueInSiBasisEinheiten) as IInSiBasisEinheitenConvertible;
        }
        #endregion IInSiBasisEinheitenConvertible Members
    }
}
