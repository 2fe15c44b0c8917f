using System;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.Domaintypes.Thermodynamik
{
    [Serializable]
    [DataContract]
    public struct Wärmeübertragungskoeffizient : IComparable, IFormattable, IInSiBasisEinheitenConvertible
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
        private static readonly Wärmeübertragungskoeffizient _zero = new Wärmeübertragungskoeffizient(0);

        /// <summary>
        /// Comparable on zero
        /// </summary>
        public static Wärmeübertragungskoeffizient Zero
        {
            get { return _zero; }
        }
        /// <summary>
        /// In W/(m²*K)
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [FormatProvider(FormatBezeichner = "WMK", DefaultFormatString = "{0:WMK2}", EinheitenZeichen = "W/(m²*K)")]
        public double InWattProM2K
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Create a Wärmeübertragungskoeffizient from a given value in W/(m²*K)
        /// </summary>
        public Wärmeübertragungskoeffizient(double wärmeübertragungskoeffizient)
        {
            _value = wärmeübertragungskoeffizient;
        }
        /// <summary>
        /// Indicates whether the value is greater than another value
        /// </summary>
        public int CompareTo(object value)
        {
            return Wärmeübertragungskoeffizient.Compare(this, (Wärmeübertragungskoeffizient)value);
        }
        /// <summary>
        /// Reports whether this value has equal to another value
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            return Math.Abs(((Wärmeübertragungskoeffizient)obj).Value - Value) <= Wärmeübertragungskoeffizient.Tolerance;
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
        public static int Compare(Wärmeübertragungskoeffizient l1, Wärmeübertragungskoeffizient l2)
        {
            if (l1 == l2)
                return 0;
            return l1 > l2 ? 1 : -1;
        }
        /// <summary>
        /// Indicates whether this instance and a specified object are greater
        /// </summary>
        public int CompareTo(Wärmeübertragungskoeffizient value)
        {
            return Wärmeübertragungskoeffizient.Compare(this, value);
        }

        /// <summary>
        /// Reports whether a value  has equal to another value
        /// </summary>
        public static bool operator ==(Wärmeübertragungskoeffizient leftSide, Wärmeübertragungskoeffizient rightSide)
        {
            return leftSide.Equals(rightSide);
        }

        /// <summary>
        /// Reports whether a value is not equal to another value
        /// </summary>
        public static bool operator !=(Wärmeübertragungskoeffizient leftSide, Wärmeübertragungskoeffizient rightSide)
        {
            return !(leftSide == rightSide);
        }

        /// <summary>
        /// Indicates whether a value is greater than another value
        /// </summary>
        public static bool operator >(Wärmeübertragungskoeffizient leftSide, Wärmeübertragungskoeffizient rightSide)
        {
            return leftSide != rightSide && leftSide._value > rightSide._value;
        }

        /// <summary>
        /// Indicates whether a value is greater or has equal to another value
        /// </summary>
        public static bool operator >=(Wärmeübertragungskoeffizient leftSide, Wärmeübertragungskoeffizient rightSide)
        {
            return (leftSide == rightSide) || (leftSide > rightSide);
        }

        /// <summary>
        /// Indicates whether a value is less than another value
        /// </summary>
        public static bool operator <(Wärmeübertragungskoeffizient leftSide, Wärmeübertragungskoeffizient rightSide)
        {
            return !(leftSide >= rightSide);
        }

        /// <summary>
        /// Indicates whether a value is less than or has equal to another value
        /// </summary>
        public static bool operator <=(Wärmeübertragungskoeffizient leftSide, Wärmeübertragungskoeffizient rightSide)
        {
            return (leftSide == rightSide) || (leftSide < rightSide);
        }

        /// <summary>
        /// Computes the sum of a value plus another value
        /// </summary>
        public static Wärmeübertragungskoeffizient operator +(Wärmeübertragungskoeffizient leftSide, Wärmeübertragungskoeffizient rightSide)
        {
            return new Wärmeübertragungskoeffizient(leftSide._value + rightSide._value);
        }

        /// <summary>
        /// Computes the sum (subtraction) of a value plus (minus) another value 
        /// </summary>
        public static Wärmeübertragungskoeffizient operator -(Wärmeübertragungskoeffizient leftSide, Wärmeübertragungskoeffizient rightSide)
        {
            return new Wärmeübertragungskoeffizient(leftSide._value - rightSide._value);
        }

        /// <summary>
        /// Computes the multiply of a vale plus a factor
        /// </summary>
        public static Wärmeübertragungskoeffizient operator *(Wärmeübertragungskoeffizient leftSide, double value)
        {
            return new Wärmeübertragungskoeffizient(leftSide.Value * value);
        }
        /// <summary>
        /// Computes the division of a vale divided by a factor
        /// </summary>
        public static Wärmeübertragungskoeffizient operator /(Wärmeübertragungskoeffizient leftSide, double value)
        {
            return new Wärmeübertragungskoeffizient(leftSide.Value / value);
        }
        /// <summary>
        /// Computes the division between Wärmeübertragungskoeffizient
        /// </summary>
        public static double operator /(Wärmeübertragungskoeffizient leftSide, Wärmeübertragungskoeffizient rightSide)
        {
            return leftSide._value / rightSide._value;
        }
        /// <summary>
        /// Computes the division of a double value divided by a Wärmeübertragungskoeffizient
        /// </summary>
        public static Wärmeübertragungswiderstand operator /(double leftSide, Wärmeübertragungskoeffizient rightSide)
        {
            return new Wärmeübertragungswiderstand(leftSide / rightSide._value);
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
        /// Erzeugt aus dem ScalarValue den entsprechenden Wärmeübertragungskoeffizient
        /// Diese Funktion ist für das Serialisieren/Deserialisieren gedacht da WÜK zur Serialisierung immer in metrischen Einheiten benötigt wird
        /// </summary>
        /// <param name="valueInSiBasisEinheiten">Wert in SI Basis Einheiten z.B. bei Metrischen Einheiten Meter oder Kelvin. Bei Imperialen Einheiten ft, degree</param>
        /// <returns></returns>
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
        {
            return new Wärmeübertragungskoeffizient(valueInSiBasisEinheiten);
        }
    }
}
