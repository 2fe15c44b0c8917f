using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Converters.TypeConverters;
using Talrovel.Common.Domaintypes.Geometrie;

namespace Talrovel.Common.Domaintypes.Thermodynamik
{
    /// <summary>
    /// Represents the Wärmestrom Rohr properties
    /// </summary>
    [DataContract]
    [Serializable]
    [TypeConverter(typeof(WärmestromRohrConverter))]
    public struct WärmestromRohr : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        public const double Tolerance = 0.0001;
        internal const double FactorBtuProHandFeetToMetrischBaseUnit = 1055.05585262 / 3600.0 / 0.3048;
        private double _value;
        /// <summary>
        /// Comparable on zero
        /// </summary>
        private static readonly WärmestromRohr _zero = new WärmestromRohr(0);
        
        /// <summary>
        /// Create a WärmestromRohr from a given value in W/m
        /// </summary>
        /// <param name="wärmestromRohr">WärmestromRohr in W/m</param>
        internal WärmestromRohr(double wärmestromRohr)
        {
            _value = wärmestromRohr;
        }
        /// <summary>
        /// Comparable on zero
        /// </summary>
        public static WärmestromRohr Zero
        {
            get { return _zero; }
        }
        /// <summary>
        /// In BTU/h/ft
        /// </summary>
        [FormatProvider(FormatBezeichner = "BTUhFt", DefaultFormatString = "{0:BTUhFt2}", EinheitenZeichen = "BTU/h/ft")]
        public double InBtuProHandM
        {
            get { return _value / FactorBtuProHandFeetToMetrischBaseUnit; }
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
        /// In W/m
        /// </summary>
        [FormatProvider(FormatBezeichner = "WM", DefaultFormatString = "{0:WM2}", EinheitenZeichen = "W/m")]
        public double InWattProMeter
        {
            get { return _value; }
            set { _value = value; } 
        }
        /// <summary>
        /// In W/m
        /// </summary>
        [DataMember]
        public double Value
        {
            get { return _value; }
            set { _value = value; } 
        }
        /// <summary>
        /// Compares the specified instances of this type
        /// </summary>
        public static int Compare(WärmestromRohr l1, WärmestromRohr l2)
        {
            if (l1 == l2)
                return 0;
            return l1 > l2 ? 1 : -1;
        }
        /// <summary>
        /// Create a WärmestromRohr from a given value in BTU/h/ft
        /// </summary>
        /// <param name="wärmestromRohrInBtuProHandM">WärmestromRohr in BTU/h/ft</param>
        /// <returns></returns>
        [DomainTypeMethodInfo("BTUhFt")]
        public static WärmestromRohr FromBtuProHandFeet(double wärmestromRohrInBtuProHandM)
        {
            return new WärmestromRohr(wärmestromRohrInBtuProHandM * FactorBtuProHandFeetToMetrischBaseUnit);
        }

        /// <summary>
        /// Create a WärmestromRohr from a given value in W/m
        /// </summary>
        /// <param name="wärmestromRohrInWattProMeter">WärmestromRohr in W/m</param>
        /// <returns></returns>
        [DomainTypeMethodInfo("WM")]
        public static WärmestromRohr FromWProMeter(double wärmestromRohrInWattProMeter)
        {
            return new WärmestromRohr(wärmestromRohrInWattProMeter);
        }
        /// <summary>
        /// Computes the sum (subtraction) of a value plus (minus) another value 
        /// </summary>
        public static WärmestromRohr operator -(WärmestromRohr leftSide, WärmestromRohr rightSide)
        {
            return new WärmestromRohr(leftSide._value - rightSide._value);
        }

        /// <summary>
        /// Reports whether a value is not equal to another value
        /// </summary>
        public static bool operator !=(WärmestromRohr leftSide, WärmestromRohr rightSide)
        {
            return !(leftSide == rightSide);
        }

        /// <summary>
        /// Computes the multiply of a vale plus a factor
        /// </summary>
        public static WärmestromRohr operator *(WärmestromRohr leftSide, double value)
        {
            return new WärmestromRohr(leftSide.Value * value);
        }
        /// <summary>
        /// Computes the division of a vale divided by a factor
        /// </summary>
        public static WärmestromRohr operator /(WärmestromRohr leftSide, double value)
        {
            return new WärmestromRohr(leftSide.Value / value);
        }
        /// <summary>
        /// Computes the division between WärmestromRohr and WärmestromRohr
        /// </summary>
        public static double operator /(WärmestromRohr leftSide, WärmestromRohr rightSide)
        {
            return leftSide._value / rightSide._value;
        }
        /// <summary>
        /// Computes the division of a Länge divided by a WärmestromRohr
        /// </summary>
        public static Wärmeübertragungswiderstand operator /(Länge leftSide, WärmestromRohr rightSide)
        {
            return new Wärmeübertragungswiderstand(leftSide.InMeter / rightSide._value);
        }
        /// <summary>
        /// Computes the division of a WärmestromRohr divided by a Länge
        /// </summary>
        public static Wärmeübertragungskoeffizient operator /(WärmestromRohr leftSide, Länge rightSide)
        {
            return new Wärmeübertragungskoeffizient(leftSide._value / rightSide.InMeter);
        }
        /// <summary>
        /// Computes the sum of a value plus another value
        /// </summary>
        public static WärmestromRohr operator +(WärmestromRohr leftSide, WärmestromRohr rightSide)
        {
            return new WärmestromRohr(leftSide.Value + rightSide.Value);
        }

        /// <summary>
        /// Indicates whether a value is less than another value
        /// </summary>
        public static bool operator <(WärmestromRohr leftSide, WärmestromRohr rightSide)
        {
            return !(leftSide >= rightSide);
        }

        /// <summary>
        /// Indicates whether a value is less than or has equal to another value
        /// </summary>
        public static bool operator <=(WärmestromRohr leftSide, WärmestromRohr rightSide)
        {
            return (leftSide == rightSide) || (leftSide < rightSide);
        }

        /// <summary>
        /// Reports whether a value  has equal to another value
        /// </summary>
        public static bool operator ==(WärmestromRohr leftSide, WärmestromRohr rightSide)
        {
            return Math.Abs(leftSide.Value - rightSide.Value) <= Tolerance;
        }

        /// <summary>
        /// Indicates whether a value is greater than another value
        /// </summary>
        public static bool operator >(WärmestromRohr leftSide, WärmestromRohr rightSide)
        {
            return leftSide != rightSide && leftSide._value > rightSide._value;
        }

        /// <summary>
        /// Indicates whether a value is greater or has equal to another value
        /// </summary>
        public static bool operator >=(WärmestromRohr leftSide, WärmestromRohr rightSide)
        {
            return (leftSide == rightSide) || (leftSide > rightSide);
        }
        /// <summary>
        /// Indicates whether the value is greater than another value
        /// </summary>
        public int CompareTo(object value)
        {
            return WärmestromRohr.Compare(this, (WärmestromRohr)value);
        }
        /// <summary>
        /// Indicates whether this instance and a specified object are greater
        /// </summary>
        public int CompareTo(WärmestromRohr value)
        {
            return WärmestromRohr.Compare(this, value);
        }
        /// <summary>
        /// Reports whether this value has equal to another value
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            return Math.Abs(((WärmestromRohr)obj).Value - Value) <= Tolerance;
        }

        /// <summary>
        /// Erzeugt aus dem ScalarValue den entsprechenden WärmestromRohr
        /// Diese Funktion ist für das Serialisieren/Deserialisieren gedacht da WÜK zur Serialisierung immer in metrischen Einheiten benötigt wird
        /// </summary>
        /// <param name="valueInSiBasisEinheiten">Wert in SI Basis Einheiten z.B. bei Metrischen Einheiten Meter oder Kelvin. Bei Imperialen Einheiten ft, degree</param>
        /// <returns></returns>
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
        {
            return new WärmestromRohr(valueInSiBasisEinheiten);
        }

        /// <summary>
        /// Serves as the default hash function
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Equality uses a tolerance, so all values share one hash code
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


    }
}
