using System;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes.Thermodynamik
{
    [Serializable]
    [DataContract]
    public struct Wärmeübertragungswiderstand : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        private const double Tolerance = 0.001;
        private double _value;

        public double Value
        {
            get { return _value; }
        }
        /// <summary>
        /// Comparable on zero
        /// </summary>
        private static readonly Wärmeübertragungswiderstand _zero = new Wärmeübertragungswiderstand(0);

        /// <summary>
        /// Comparable on zero
        /// </summary>
        public static Wärmeübertragungswiderstand Zero
        {
            get { return _zero; }
        }

        /// <summary>
        /// In m²*K/W
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [FormatProvider(FormatBezeichner = "MKW", DefaultFormatString = "{0:MKW2}", EinheitenZeichen = "(m²*K)/W")]
        public double InM2KProW
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Create a Wärmeübertragungswiderstand from a given value in m²*K/W
        /// </summary>
        public Wärmeübertragungswiderstand(double wärmeübertragungswiderstand)
        {
            _value = wärmeübertragungswiderstand;
        }
        /// <summary>
        /// Indicates whether the value is greater than another value
        /// </summary>
        public int CompareTo(object value)
        {
            return Wärmeübertragungswiderstand.Compare(this, (Wärmeübertragungswiderstand)value);
        }
        /// <summary>
        /// Reports whether this value has equal to another value
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            return Math.Abs(((Wärmeübertragungswiderstand)obj).Value - Value) <= Wärmeübertragungswiderstand.Tolerance;
        }

        /// <summary>
        /// Serves as the default hash function
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string represent
        /// </summary>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            var formatter = new DomainTypesFormatProvider();
            return formatter.Format(format, this, formatter);
        }
        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string represent
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return ToString(null, null);
        }

        /// <summary>
        /// Compares the specified instances of this type
        /// </summary>
        public static int Compare(Wärmeübertragungswiderstand l1, Wärmeübertragungswiderstand l2)
        {
            if (l1 == l2)
                return 0;
            return l1 > l2 ? 1 : -1;
        }
        /// <summary>
        /// Indicates whether this instance and a specified object are greater
        /// </summary>
        public int CompareTo(Wärmeübertragungswiderstand value)
        {
            return Wärmeübertragungswiderstand.Compare(this, value);
        }

        /// <summary>
        /// Reports whether a value  has equal to another value
        /// </summary>
        public static bool operator ==(Wärmeübertragungswiderstand leftSide, Wärmeübertragungswiderstand rightSide)
        {
            return leftSide.Equals(rightSide);
        }

        /// <summary>
        /// Reports whether a value is not equal to another value
        /// </summary>
        public static bool operator !=(Wärmeübertragungswiderstand leftSide, Wärmeübertragungswiderstand rightSide)
        {
            return !(leftSide == rightSide);
        }

        /// <summary>
        /// Indicates whether a value is greater than another value
        /// </summary>
        public static bool operator >(Wärmeübertragungswiderstand leftSide, Wärmeübertragungswiderstand rightSide)
        {
            return leftSide != rightSide && leftSide._value > rightSide._value;
        }

        /// <summary>
        /// Indicates whether a value is greater or has equal to another value
        /// </summary>
        public static bool operator >=(Wärmeübertragungswiderstand leftSide, Wärmeübertragungswiderstand rightSide)
        {
            return (leftSide == rightSide) || (leftSide > rightSide);
        }

        /// <summary>
        /// Indicates whether a value is less than another value
        /// </summary>
        public static bool operator <(Wärmeübertragungswiderstand leftSide, Wärmeübertragungswiderstand rightSide)
        {
            return !(leftSide >= rightSide);
        }

        /// <summary>
        /// Indicates whether a value is less than or has equal to another value
        /// </summary>
        public static bool operator <=(Wärmeübertragungswiderstand leftSide, Wärmeübertragungswiderstand rightSide)
        {
            return (leftSide == rightSide) || (leftSide < rightSide);
        }

        /// <summary>
        /// Computes the sum of a value plus another value
        /// </summary>
        public static Wärmeübertragungswiderstand operator +(Wärmeübertragungswiderstand leftSide, Wärmeübertragungswiderstand rightSide)
        {
            return new Wärmeübertragungswiderstand(leftSide._value + rightSide._value);
        }

        /// <summary>
        /// Computes the sum (subtraction) of a value plus (minus) another value 
        /// </summary>
        public static Wärmeübertragungswiderstand operator -(Wärmeübertragungswiderstand leftSide, Wärmeübertragungswiderstand rightSide)
        {
            return new Wärmeübertragungswiderstand(leftSide._value - rightSide._value);
        }

        /// <summary>
        /// Computes the multiply of a vale plus a factor
        /// </summary>
        public static Wärmeübertragungswiderstand operator *(Wärmeübertragungswiderstand leftSide, double value)
        {
            return new Wärmeübertragungswiderstand(leftSide.Value * value);
        }
        /// <summary>
        /// Computes the division of a vale divided by a factor
        /// </summary>
        public static Wärmeübertragungswiderstand operator /(Wärmeübertragungswiderstand leftSide, double value)
        {
            return new Wärmeübertragungswiderstand(leftSide.Value / value);
        }
        /// <summary>
        /// Computes the division of a double value divided by a Wärmeübertragungswiderstand
        /// </summary>
        public static Wärmeübertragungskoeffizient operator /(double leftSide, Wärmeübertragungswiderstand value)
        {
            return new Wärmeübertragungskoeffizient(leftSide / value.Value);
        }
        /// <summary>
        /// Computes the division between Wärmeübertragungswiderstand
        /// </summary>
        public static double operator /(Wärmeübertragungswiderstand leftSide, Wärmeübertragungswiderstand rightSide)
        {
            return leftSide._value / rightSide._value;
        }

        /// <summary>
        /// Returns the value in SI Basis Einheiten z.B. bei Metrischen Einheiten Meter oder Kelvin. Bei Imperialen Einheiten ft, degree 
        /// Diese Funktion ist für das Serialisieren/Deserialisieren gedacht da WÜK zur Serialisierung immer in metrischen Einheiten benötigt wird
        /// Aber im Client möchten wir Imperiale Einheiten anzeigen können
        /// </summary>
        /// <returns></returns>
        public double InSiBasisEinheiten
        {
            get
            {
                return this._value;
            }
        }
        /// <summary>
        /// Erzeugt aus dem ScalarValue den entsprechenden Wärmeübertragungswiderstand
        /// </summary>
        /// <param name="valueInSiBasisEinheiten">Wert in SI Basis Einheiten z.B. bei Metrischen Einheiten Meter oder Kelvin. Bei Imperialen Einheiten ft, degree</param>
        /// <returns></returns>
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
        {
            return new Wärmeübertragungswiderstand(valueInSiBasisEinheiten);
        }
    }
}
