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
    /// Represents the Wärmeleitfähigkeit properties
    /// </summary>
    [DataContract]
    [Serializable]
    [TypeConverter(typeof(WärmeleitfähigkeitConverter))]
    public struct Wärmeleitfähigkeit : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        internal const double Factor_BtuInProHFt2F_To_MetrischBaseUnit = 0.1442;
        internal const double Factor_BtuProHFtF_To_MetrischBaseUnit = 1.7307;
        public const double Tolerance = 0.0001;
        private double _value;
        /// <summary>
        /// In W/(m*K)
        /// </summary>
        [DataMember]
        public double Value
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
        /// Comparable on zero
        /// </summary>
        public static Wärmeleitfähigkeit Zero
        {
            get { return _zero; }
        }
        /// <summary>
        /// Wärmeleitfähigkeit is always stored in W/(m*K) as metric BaseUnit
        /// </summary>
        /// <param name="wärmeleitfähigkeit">In W/(m*K)</param>
        internal Wärmeleitfähigkeit(double wärmeleitfähigkeit)
        {
            _value = wärmeleitfähigkeit;
        }
        /// <summary>
        /// In W/(m*K)
        /// </summary>
        [FormatProvider(FormatBezeichner = "WMK", DefaultFormatString = "{0:WMK3}", EinheitenZeichen = "W/(m*K)")]
        public double InWattProMeterKelvin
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
        /// In BTU*in/(h*foot2*°F)
        /// </summary>
        [FormatProvider(FormatBezeichner = "TCIn", DefaultFormatString = "{0:TCIn2}", EinheitenZeichen = "BTU·in/(h·ft²·°F)")]
        public double InBtuInProHFt2F
        {
            get
            {
                return _value / Factor_BtuInProHFt2F_To_MetrischBaseUnit;
            }
        }
        /// <summary>
        /// In BTU/(h·ft·°F)
        /// </summary>
        [FormatProvider(FormatBezeichner = "TC", DefaultFormatString = "{0:TC2}", EinheitenZeichen = "BTU/(h·ft·°F)")]
        public double InBtuProHFtF
        {
            get
            {
                return _value / Factor_BtuProHFtF_To_MetrischBaseUnit;
            }
        }

        /// <summary>
        /// Create a Wärmeleitfähigkeit from a given value in W/(m*K)
        /// </summary>
        /// <param name="wärmeleitfähigkeit">Wärmeleitfähigkeit in W/(m*K)</param>
        /// <returns></returns>
        [DomainTypeMethodInfo("WMK")]
        public static Wärmeleitfähigkeit FromWattProMeterUndKelvin(double wärmeleitfähigkeit)
        {
            return new Wärmeleitfähigkeit(wärmeleitfähigkeit);
        }
        /// <summary>
        /// Create a Wärmeleitfähigkeit from a given value in BTU·in/(h·ft²·°F)
        /// </summary>
        /// <param name="wärmeleitfähigkeitInBtuInProHFt2F">Wärmeleitfähigkeit in BTU·in/(h·ft²·°F)</param>
        /// <returns></returns>
        [DomainTypeMethodInfo("TCIn")]
        public static Wärmeleitfähigkeit FromBtuInProHFt2F(double wärmeleitfähigkeitInBtuInProHFt2F)
        {
            return new Wärmeleitfähigkeit(wärmeleitfähigkeitInBtuInProHFt2F * Factor_BtuInProHFt2F_To_MetrischBaseUnit);
        }
        /// <summary>
        /// Create a Wärmeleitfähigkeit from a given value in BTU/(h·ft·°F)
        /// </summary>
        /// <param name="wärmeleitfähigkeitInBtuProHFtF">Wärmeleitfähigkeit in BTU/(h·ft·°F)</param>
        /// <returns></returns>
        [DomainTypeMethodInfo("TC")]
        public static Wärmeleitfähigkeit FromBtuProHFtF(double wärmeleitfähigkeitInBtuProHFtF)
        {
            return new Wärmeleitfähigkeit(wärmeleitfähigkeitInBtuProHFtF * Factor_BtuProHFtF_To_MetrischBaseUnit);
        }
        /// <summary>
        /// Indicates whether the value is greater than another value
        /// </summary>
        public int CompareTo(object value)
        {
            return Wärmeleitfähigkeit.Compare(this, (Wärmeleitfähigkeit)value);
        }
        /// <summary>
        /// Reports whether this value has equal to another value
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            return Math.Abs(((Wärmeleitfähigkeit)obj).Value - Value) <= Wärmeleitfähigkeit.Tolerance;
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
        public static int Compare(Wärmeleitfähigkeit l1, Wärmeleitfähigkeit l2)
        {
            if (l1 == l2)
                return 0;
            return l1 > l2 ? 1 : -1;
        }
        /// <summary>
        /// Indicates whether this instance and a specified object are greater
        /// </summary>
        public int CompareTo(Wärmeleitfähigkeit value)
        {
            return Wärmeleitfähigkeit.Compare(this, value);
        }

        /// <summary>
        /// Reports whether a value  has equal to another value
        /// </summary>
        public static bool operator ==(Wärmeleitfähigkeit leftSide, Wärmeleitfähigkeit rightSide)
        {
            return Math.Abs(leftSide.Value - rightSide.Value) <= Wärmeleitfähigkeit.Tolerance;
        }

        /// <summary>
        /// Reports whether a value is not equal to another value
        /// </summary>
        public static bool operator !=(Wärmeleitfähigkeit leftSide, Wärmeleitfähigkeit rightSide)
        {
            return !(leftSide == rightSide);
        }
        /// <summary>
        /// Indicates whether a value is greater than another value
        /// </summary>
        public static bool operator >(Wärmeleitfähigkeit leftSide, Wärmeleitfähigkeit rightSide)
        {
            return leftSide != rightSide && leftSide._value > rightSide._value;
        }

        /// <summary>
        /// Indicates whether a value is greater or has equal to another value
        /// </summary>
        public static bool operator >=(Wärmeleitfähigkeit leftSide, Wärmeleitfähigkeit rightSide)
        {
            return (leftSide == rightSide) || (leftSide > rightSide);
        }

        /// <summary>
        /// Indicates whether a value is less than another value
        /// </summary>
        public static bool operator <(Wärmeleitfähigkeit leftSide, Wärmeleitfähigkeit rightSide)
        {
            return !(leftSide >= rightSide);
        }

        /// <summary>
        /// Indicates whether a value is less than or has equal to another value
        /// </summary>
        public static bool operator <=(Wärmeleitfähigkeit leftSide, Wärmeleitfähigkeit rightSide)
        {
            return (leftSide == rightSide) || (leftSide < rightSide);
        }

        /// <summary>
        /// Computes the sum of a value plus another value
        /// </summary>
        public static Wärmeleitfähigkeit operator +(Wärmeleitfähigkeit leftSide, Wärmeleitfähigkeit rightSide)
        {
            return new Wärmeleitfähigkeit(leftSide.Value + rightSide.Value);
        }

        /// <summary>
        /// Computes the sum (subtraction) of a value plus (minus) another value 
        /// </summary>
        public static Wärmeleitfähigkeit operator -(Wärmeleitfähigkeit leftSide, Wärmeleitfähigkeit rightSide)
        {
            return new Wärmeleitfähigkeit(leftSide._value - rightSide._value);
        }

        /// <summary>
        /// Computes the multiply of a vale plus a factor
        /// </summary>
        public static Wärmeleitfähigkeit operator *(Wärmeleitfähigkeit leftSide, double value)
        {
            return new Wärmeleitfähigkeit(leftSide.Value * value);
        }
        /// <summary>
        /// Computes the division of a vale divided by a factor
        /// </summary>
        public static Wärmeleitfähigkeit operator /(Wärmeleitfähigkeit leftSide, double value)
        {
            return new Wärmeleitfähigkeit(leftSide.Value / value);
        }
        /// <summary>
        /// Computes the division between Wärmeleitfähigkeit
        /// </summary>
        public static double operator /(Wärmeleitfähigkeit leftSide, Wärmeleitfähigkeit rightSide)
        {
            return leftSide._value / rightSide._value;
        }
        /// <summary>
        /// Computes the division of a Länge divided by a Wärmeleitfähigkeit
        /// </summary>
        public static Wärmeübertragungswiderstand operator /(Länge leftSide, Wärmeleitfähigkeit rightSide)
        {
            return new Wärmeübertragungswiderstand(leftSide.InMeter / rightSide._value);
        }
        /// <summary>
        /// Computes the division of a Wärmeleitfähigkeit divided by a Länge
        /// </summary>
        public static Wärmeübertragungskoeffizient operator /(Wärmeleitfähigkeit leftSide, Länge rightSide)
        {
            return new Wärmeübertragungskoeffizient(leftSide._value / rightSide.InMeter);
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
        /// Erzeugt aus dem ScalarValue die entsprechende Wärmeleitfähigkeit
        /// Diese Funktion ist für das Serialisieren/Deserialisieren gedacht da WÜK zur Serialisierung immer in metrischen Einheiten benötigt wird
        /// </summary>
        /// <param name="valueInSiBasisEinheiten">Wert in SI Basis Einheiten z.B. bei Metrischen Einheiten Meter oder Kelvin. Bei Imperialen Einheiten ft, degree</param>
        /// <returns></returns>
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
        {
            return new Wärmeleitfähigkeit(valueInSiBasisEinheiten);
        }

        /// <summary>
        /// Comparable on zero
        /// </summary>
        private static readonly Wärmeleitfähigkeit _zero = new Wärmeleitfähigkeit(0);
    }
}
