/*
 * Holds a temperature difference in kelvin, with a Fahrenheit conversion that scales without an
 * offset. It has no range check, so negative and arbitrarily large differences are kept. It is the
 * type produced when two Temperatur values are subtracted. Equality and ordering allow a tolerance
 * of 0.001 K, in the same operator chain as the other domain types. Arithmetic with doubles and
 * with other differences yields new instances.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Converters.TypeConverters;
#pragma warning disable 660,661
namespace Talrovel.Common.Domaintypes.Thermodynamik
{
    [Serializable]
    [DataContract]
    [TypeConverter(typeof(TemperaturDifferenzConverter))]
    public struct TemperaturDifferenz : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        /// <summary>
        /// Absolute tolerance in kelvin: 5.0 K and 5.0008 K are equal, while 5.0 K and 5.002 K are
        /// not.
        /// </summary>
        private const double Tolerance = 0.001;
        /// <summary>
        /// Stored difference in kelvin; it is serialized through InKelvin and returned by
        /// InSiBasisEinheiten.
        /// </summary>
        private double _value;
        private static readonly TemperaturDifferenz _zero = new TemperaturDifferenz(0.0);

        [DataMember]
        [FormatProvider(FormatBezeichner = "K", DefaultFormatString = "{0:K1}", EinheitenZeichen = "K")]
        public double InKelvin { get { return _value; } set { _value = value; } }

        /// <summary>
        /// A difference needs only the 9/5 scale and no 32 offset, so 10 K reads as 18 °F.
        /// </summary>
        [FormatProvider(FormatBezeichner = "F", DefaultFormatString = "{0:F1}", EinheitenZeichen = "°F")]
        public double InFahrenheit => _value * 9 / 5;

        public static TemperaturDifferenz Zero { get { return _zero; } }

        /// <summary>
        /// Accepts any double, including negative values and NaN.
        /// </summary>
        public TemperaturDifferenz(double temperaturDifferenz)
        {
            _value = temperaturDifferenz;
        }

        [DomainTypeMethodInfo("K")]
        public static TemperaturDifferenz FromKelvin(double temperaturDifferenz) => new TemperaturDifferenz(temperaturDifferenz);

        [DomainTypeMethodInfo("F")]
        public static TemperaturDifferenz FromFahrenheit(double temperaturDifferenzInFahrenheit)
        {
            // The inverse of the InFahrenheit scaling: 9 °F becomes 5 K.
            var valueInKelvin = temperaturDifferenzInFahrenheit * 5 / 9;
            return new TemperaturDifferenz(valueInKelvin);
        }

        /// <summary>
        /// Unboxes without a type test; a value of another type throws InvalidCastException, and
        /// null throws NullReferenceException.
        /// </summary>
        public int CompareTo(object value) => Compare(this, (TemperaturDifferenz)value);

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            return Math.Abs(((TemperaturDifferenz) obj).InKelvin - InKelvin) <= Tolerance;
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString() => ToString(null, null);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            var provider = new DomainTypesFormatProvider();
            return provider.Format(format, this, provider);
        }

        /// <summary>
        /// Returns 0 within 0.001 K, and otherwise -1 or 1 by raw value: -2 K against 3 K gives -1.
        /// </summary>
        public static int Compare(TemperaturDifferenz l1, TemperaturDifferenz l2)
        {
            if (l1 != l2)
            {
                if (l1 <= l2)
                {
                    return -1;
                }

                return 1;
            }

            return 0;
        }

        public int CompareTo(TemperaturDifferenz value) => Compare(this, value);

        public static bool                 operator ==(TemperaturDifferenz leftSide, TemperaturDifferenz rightSide) => leftSide.Equals(rightSide);
        public static bool                 operator !=(TemperaturDifferenz leftSide, TemperaturDifferenz rightSide) => !(leftSide == rightSide);
        /// <summary>
        /// The &gt; operator demands inequality first, and the other ordering operators derive from
        /// == and &gt;, so none of them orders values within the tolerance.
        /// </summary>
        public static bool                 operator >(TemperaturDifferenz leftSide, TemperaturDifferenz rightSide) => leftSide != rightSide && leftSide._value > rightSide._value;
        public static bool                 operator >=(TemperaturDifferenz leftSide, TemperaturDifferenz rightSide) => leftSide == rightSide || leftSide > rightSide;
        public static bool                 operator <(TemperaturDifferenz leftSide, TemperaturDifferenz rightSide) => !(leftSide >= rightSide);
        public static bool                 operator <=(TemperaturDifferenz leftSide, TemperaturDifferenz rightSide) => leftSide == rightSide || leftSide < rightSide;
        public static TemperaturDifferenz operator +(TemperaturDifferenz leftSide, TemperaturDifferenz rightSide) => new TemperaturDifferenz(leftSide._value + rightSide._value);
        public static TemperaturDifferenz operator -(TemperaturDifferenz leftSide, TemperaturDifferenz rightSide) => new TemperaturDifferenz(leftSide._value - rightSide._value);
        public static TemperaturDifferenz operator *(TemperaturDifferenz leftSide, double rightSide) => new TemperaturDifferenz(leftSide._value * rightSide);
        public static TemperaturDifferenz operator /(TemperaturDifferenz leftSide, double rightSide) => new TemperaturDifferenz(leftSide._value / rightSide);
        /// <summary>
        /// Returns the ratio as a plain number: 15 K / 5 K gives 3. A zero divisor yields infinity
        /// or NaN.
        /// </summary>
        public static double               operator /(TemperaturDifferenz leftSide, TemperaturDifferenz rightSide) => leftSide._value / rightSide._value;

        public double InSiBasisEinheiten => _value;

        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
        {
            return new TemperaturDifferenz(valueInSiBasisEinheiten);
        }
    }
}
