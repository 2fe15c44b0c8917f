using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Converters.TypeConverters;
using Talrovel.Common.Domaintypes.Contracts;
using System;
using System.ComponentModel;
using System.Linq;

namespace Talrovel.Common.Domaintypes.Geometrie
{
    [Serializable]
    [TypeConverter(typeof(FlächeConverter))]
    public struct Fläche : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        #region private Fields

        private const double Tolerance = 0.000001;

        internal const double Faktor_Base_To_QuadratMillimeter = 1000000;
        internal const double Faktor_QuadratMillimeter_To_Base = 0.000001;
        internal const double Faktor_QuadratFeet_To_Base = 0.0929022668153103;
        internal const double Faktor_QuadratInch_To_Base = 0.000645161290322581;
        private static readonly Fläche _zero = new Fläche(0);

        private double _value;

        #endregion

        #region public Properties

        #region Metric

        /// <summary>
        /// Die Fläche in m²
        /// </summary>
        [FormatProvider(FormatBezeichner = "M", DefaultFormatString = "{0:M2}", EinheitenZeichen = "m²")]
        public double InM2
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Die Fläche in mm²
        /// </summary>
        [FormatProvider(FormatBezeichner = "MM", DefaultFormatString = "{0:MM0}", EinheitenZeichen = "mm²")]
        public double InQuadratMillimeter
        {
            get
            {
                return _value * Faktor_Base_To_QuadratMillimeter;
            }
        }

        #endregion


        /// <summary>
        /// Null
        /// </summary>
        public static Fläche Zero
        {
            get
            {
                return _zero;
            }
        }
        #endregion

        #region public constructors

        internal Fläche(double fläche)
        {
            _value = fläche;
        }

        #endregion

        #region public methodes

        /// <summary>
        /// Vergleicht die Fläche mit dem Prüfwert
        /// </summary>
        /// <param name="value">Prüfwert</param>
        public int CompareTo(object value) => Compare(this, (Fläche)value);

        #region Static

        #region From - Metric

        /// <summary>
        /// Liefert eine Instanz von Fläche aus der angegebenen Fläche in m²
        /// </summary>
        /// <param name="flächeInM2">Die Fläche in m²</param>
        /// <returns>Die Fläche</returns>
        [DomainTypeMethodInfo("M")]
        public static Fläche FromM2(double flächeInM2)
        {
            return new Fläche(flächeInM2);
        }

        /// <summary>
        /// Liefert eine Instanz von Fläche aus der angegebenen Fläche in mm²
        /// </summary>
        /// <param name="flächeInQuadratMillimeter">Die Fläche in mm²</param>
        /// <returns>Die Fläche</returns>
        [DomainTypeMethodInfo("MM")]
        public static Fläche FromQuadratMillimeter(double flächeInQuadratMillimeter)
        {
            return new Fläche(flächeInQuadratMillimeter * Faktor_QuadratMillimeter_To_Base);
        }
        #endregion

        #region From - Imperial

        /// <summary>
        /// Liefert eine Instanz von Fläche aus der angegebenen Fläche in ft²
        /// </summary>
        /// <param name="flächeInFt2">Die Fläche in Feet²</param>
        /// <returns>Die Fläche</returns>
        [DomainTypeMethodInfo("FT")]
        public static Fläche FromFT2(double flächeInFt2)
        {
            return new Fläche(flächeInFt2 * Faktor_QuadratFeet_To_Base);
        }

        /// <summary>
        /// Die Fläche in ft²
        /// </summary>
        [FormatProvider(FormatBezeichner = "FT", DefaultFormatString = "{0:FT0}", EinheitenZeichen = "ft²")]
        public double InQuadratFeet
        {
            get
            {
                return _value / Faktor_QuadratFeet_To_Base;
            }
        }

        /// <summary>
        /// Liefert eine Instanz von Fläche aus der angegebenen Fläche in sq.in
        /// </summary>
        /// <param name="flächeInIN2">Die Fläche in Inch²</param>
        /// <returns>Die Fläche</returns>
        [DomainTypeMethodInfo("IN")]
        public static Fläche FromIN2(double flächeInIN2)
        {
            return new Fläche(flächeInIN2 * Faktor_QuadratInch_To_Base);
        }

        /// <summary>
        /// Die Fläche in sq.inch
        /// </summary>
        [FormatProvider(FormatBezeichner = "IN", DefaultFormatString = "{0:IN0}", EinheitenZeichen = "in²")]
        public double InQuadratInch
        {
            get
            {
                return _value / Faktor_QuadratInch_To_Base;
            }
        }


        #endregion

        #endregion

        #endregion

        #region Overrides of Object

        /// <summary>
        /// Prüft ob das angegebene Objekt und dieses gleich sind.
        /// </summary>
        /// <param name="obj">Das Vergleichsobjekt</param>
        /// <returns>true instanz ist gleich sonst false</returns>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            return Math.Abs(((Fläche)obj).InM2 - InM2) <= Tolerance;
        }

        /// <summary>
        /// Liefert den von dieser Instanz generierten Hashcode
        /// </summary>
        /// <returns>Der HehCode</returns>
        public override int GetHashCode()
        {
            // Equals vergleicht mit Toleranz, daher ist kein wertabhängiger Hashcode konsistent
            return 0;
        }

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider formatProvider)
        {
            var formatter = new DomainTypesFormatProvider();
            return formatter.Format(format, this, formatter);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return ToString(null, null);
        }

        #endregion

        #region private Methods

        /// <summary>
        /// Vergleiht zwei Fläche objekte
        /// </summary>
        /// <param name="l1">linke Fläche</param>
        /// <param name="l2">rechte Fläche</param>
        /// <returns></returns>
        public static int Compare(Fläche l1, Fläche l2)
        {
            if (l1 == l2)
            {
                return 0;
            }

            return l1 > l2 ? 1 : -1;
        }

        #endregion

        /// <summary>
        /// Vergleicht die Fläche mit dem Prüfwert
        /// </summary>
        /// <param name="value">Prüfwert</param>
        public int CompareTo(Fläche value)
        {
            return Compare(this, value);
        }

        /// <summary>
        /// Prüft ob die beiden Flächen gleich sind
        /// </summary>
        /// <param name="leftSide">Linke Fläche</param>
        /// <param name="rightSide">Rechte Fläche</param>
        /// <returns>true wenn beide identisch sind</returns>
        public static bool operator ==(Fläche leftSide, Fläche rightSide)
        {
            return leftSide.Equals(rightSide);
        }

        /// <summary>
        /// Prüft ob die beiden Flächen ungleich sind
        /// </summary>
        /// <param name="leftSide">Linke Fläche</param>
        /// <param name="rightSide">Rechte Fläche</param>
        /// <returns>true wenn beide verschieden sind</returns>
        public static bool operator !=(Fläche leftSide, Fläche rightSide)
        {
            return !(leftSide == rightSide);
        }

        /// <summary>
        /// Prüft ob die linke Fläche größer als die rechte ist
        /// </summary>
        /// <param name="leftSide">Linke Fläche</param>
        /// <param name="rightSide">Rechte Fläche</param>
        /// <returns>true wenn Linke größer ist</returns>
        public static bool operator >(Fläche leftSide, Fläche rightSide)
        {
            return leftSide != rightSide && leftSide._value > rightSide._value;
        }
        /// <summary>
        /// Prüft ob die linke Fläche größer oder gleich der rechten ist
        /// </summary>
        /// <param name="leftSide">Linke Fläche</param>
        /// <param name="rightSide">Rechte Fläche</param>
        /// <returns>true wenn Linke größer oder gleich ist</returns>
        public static bool operator >=(Fläche leftSide, Fläche rightSide)
        {
            return leftSide == rightSide || leftSide > rightSide;
        }

        /// <summary>
        /// Prüft ob die linke Fläche kleiner als die rechte ist
        /// </summary>
        /// <param name="leftSide">Linke Fläche</param>
        /// <param name="rightSide">Rechte Fläche</param>
        /// <returns>true wenn Linke kleiner ist</returns>
        public static bool operator <(Fläche leftSide, Fläche rightSide)
        {
            return !(leftSide >= rightSide);
        }
        /// <summary>
        /// Prüft ob die linke Fläche kleiner oder gleich der rechten ist
        /// </summary>
        /// <param name="leftSide">Linke Fläche</param>
        /// <param name="rightSide">Rechte Fläche</param>
        /// <returns>true wenn Linke kleiner oder gleich ist</returns>
        public static bool operator <=(Fläche leftSide, Fläche rightSide)
        {
            return leftSide == rightSide || leftSide < rightSide;
        }

        /// <summary>
        /// Liefert die Summe der beiden Flächen
        /// </summary>
        /// <param name="leftSide">Die erste Fläche</param>
        /// <param name="rightSide">Die zweite Fläche</param>
        /// <returns>Die Summe der beiden Flächen</returns>
        public static Fläche operator +(Fläche leftSide, Fläche rightSide)
        {
            return new Fläche(leftSide._value + rightSide._value);
        }

        /// <summary>
        /// Liefert den Unterschied der beiden Flächen
        /// </summary>
        /// <param name="leftSide">Die erste Fläche</param>
        /// <param name="rightSide">Die zweite Fläche</param>
        /// <returns>Der Unterschied der beiden Flächen</returns>
        public static Fläche operator -(Fläche leftSide, Fläche rightSide)
        {
            return new Fläche(leftSide._value - rightSide._value);
        }

        /// <inheritdoc />
        public static Fläche operator *(Fläche leftSide, double value)
        {
            return new Fläche(leftSide.InM2 * value);
        }

        /// <inheritdoc />
        public static Fläche operator /(Fläche leftSide, double value)
        {
            return new Fläche(leftSide.InM2 / value);
        }

        /// <inheritdoc />
        public static double operator /(Fläche leftSide, Fläche rightSide)
        {
            return leftSide._value / rightSide._value;
        }

        /// <inheritdoc />
        public double InSiBasisEinheiten => _value;

        /// <inheritdoc />
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
            => new Fläche(valueInSiBasisEinheiten);
    }

    public static class FlächeExtensions
    {
        public static Fläche Sum(this System.Collections.Generic.IEnumerable<Fläche> flächen)
            => flächen.Any() ? flächen.Aggregate((l1, l2) => l1 + l2) : Fläche.Zero;

        public static Fläche Sum<TSource>(this System.Collections.Generic.IEnumerable<TSource> source, Func<TSource, Fläche> selector)
            => source.Select(selector).Sum();
    }
}
