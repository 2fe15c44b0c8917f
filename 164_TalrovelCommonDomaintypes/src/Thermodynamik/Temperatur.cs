/*
 * Holds a temperature in degrees Celsius and converts it to and from Fahrenheit. Every value built
 * through the internal constructor must lie between absolute zero and one million degrees Celsius,
 * or the constructor throws ArgumentOutOfRangeException. That covers the results of all operators
 * and the static Zero, MinValue and NaN instances. Subtracting two temperatures yields a
 * TemperaturDifferenz, while adding or subtracting a difference moves a temperature by its kelvin
 * value. Equality and ordering allow a tolerance of 0.1 °C, in the same operator chain as the
 * other domain types.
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
    [TypeConverter(typeof(TemperaturConverter))]
    public struct Temperatur : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        /// <summary>
        /// Absolute tolerance in °C: 20.0 and 20.05 are equal, while 20.0 and 20.2 are not.
        /// </summary>
        private const double Tolerance = 0.1;
        private const double MinimumGradC = -273.15; //Physikalisch macht es keinen Sinn kälter als den absoluten Nullpunkt zu sein.
        private const double MaximumGradC = 1.0e+6; //ein unermesslich heißer Wert, die Prüfung dient dem Abfangen von offensichtlichen Errechnungsfehlern.
        /// <summary>
        /// Stored value in °C; it is also what InSiBasisEinheiten returns.
        /// </summary>
        private double _value;

        /// <summary>
        /// Temperatur in Grad Celsius
        /// </summary>
        [DataMember]
        [FormatProvider(FormatBezeichner = "G", DefaultFormatString = "{0:G1}", EinheitenZeichen = "°C")]
        public double InGradC { get { return _value; } set { _value = value; } }

        /// <summary>
        /// Temperatur in Fahreneheit
        /// </summary>
        [FormatProvider(FormatBezeichner = "F", DefaultFormatString = "{0:F1}", EinheitenZeichen = "°F")]
        public double InFahrenheit => _value * 9 / 5 + 32;

        /// <summary>
        /// MinValue is the absolute zero temperature
        /// </summary>
        public static Temperatur MinValue { get; } = FromGradC(MinimumGradC);

        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="temperaturInGradC"/> ist kleiner als <see cref="MinimumGradC"/>.
        /// <paramref name="temperaturInGradC"/> ist größer als <see cref="MaximumGradC"/>.
        /// </exception>
        internal Temperatur(double temperaturInGradC)
        {
            // The check is strict, so exactly -273.15 °C is accepted, which is the value MinValue
            // uses. NaN fails both comparisons and therefore passes, which is how the NaN instance
            // is built.
            if (temperaturInGradC < MinimumGradC)
            {
                throw new ArgumentOutOfRangeException(
                    $"{temperaturInGradC} unterschreitet minimale Temperatur von {MinimumGradC} °C.");
            }

            // For example, 500 °C * 3000 gives 1.5e6 °C, which is above the limit and throws here.
            if (temperaturInGradC > MaximumGradC)
            {
                throw new ArgumentOutOfRangeException(
                    $"{temperaturInGradC} überschreitet maximale Temperatur von {MaximumGradC} °C.");
            }

            _value = temperaturInGradC;
        }

        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="temperaturInGradC"/> ist kleiner als <see cref="MinimumGradC"/>.
        /// </exception>
        [DomainTypeMethodInfo("G")]
        public static Temperatur FromGradC(double temperaturInGradC) => new Temperatur(temperaturInGradC);

        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="temperaturInFahrenheit"/> ist kleiner (nach Konvertieren in die Basiseinheit) als <see cref="MinimumGradC"/>.
        /// </exception>
        [DomainTypeMethodInfo("F")]
        public static Temperatur FromFahrenheit(double temperaturInFahrenheit)
        {
            // Converts to Celsius before the range check: 212 °F gives 100 °C, while -500 °F gives
            // about -295.6 °C, which the constructor rejects.
            var valueInGradC = (temperaturInFahrenheit - 32) * 5 / 9;
            return new Temperatur(valueInGradC);
        }

        public static Temperatur Zero { get; } = FromGradC(0.0);

        /// <summary>
        /// Built from double.NaN. NaN minus any number is NaN, and NaN &lt;= 0.1 is false, so this
        /// value equals no temperature, itself included.
        /// </summary>
        public static Temperatur NaN { get; } = FromGradC(double.NaN);

        /// <summary>
        /// Unboxes without a type test; a value of another type throws InvalidCastException, and
        /// null throws NullReferenceException.
        /// </summary>
        public int CompareTo(object value) => Compare(this, (Temperatur)value);

        /// <summary>
        /// Returns 0 within 0.1 °C, and otherwise -1 or 1 by raw value. Example: 20 °C against 25
        /// °C gives -1, because &gt; is false and &lt;= therefore holds.
        /// </summary>
        public static int Compare(Temperatur l1, Temperatur l2)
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

        public static bool operator !=(Temperatur leftSide, Temperatur rightSide) => !(leftSide == rightSide);

        /// <summary>
        /// Multiplies the Celsius value directly and passes the product through the range check: 20
        /// °C * 2 gives 40 °C.
        /// </summary>
        public static Temperatur operator *(Temperatur leftSide, double rightSide) => new Temperatur(leftSide._value * rightSide);
        /// <summary>
        /// A kelvin difference is added to the Celsius value one to one: 20 °C plus 5 K gives 25
        /// °C. A result below -273.15 °C throws.
        /// </summary>
        public static Temperatur operator +(Temperatur leftSide, TemperaturDifferenz rightSide) => new Temperatur(leftSide._value + rightSide.InKelvin);
        public static Temperatur operator +(Temperatur leftSide, Temperatur rightSide) => new Temperatur(leftSide._value + rightSide._value);
        /// <summary>
        /// The only operator that returns a difference: 60 °C minus 45 °C gives 15 K. The result is
        /// not range-checked, since TemperaturDifferenz has no bounds.
        /// </summary>
        public static TemperaturDifferenz operator -(Temperatur leftSide, Temperatur rightSide) => new TemperaturDifferenz(leftSide._value - rightSide._value);
        public static Temperatur operator -(Temperatur leftSide, TemperaturDifferenz rightSide) => new Temperatur(leftSide._value - rightSide.InKelvin);
        public static Temperatur operator /(Temperatur leftSide, double rightSide) => new Temperatur(leftSide._value / rightSide);
        public static double operator /(Temperatur leftSide, Temperatur rightSide) => leftSide._value / rightSide._value;
        public static bool operator <(Temperatur leftSide, Temperatur rightSide) => !(leftSide >= rightSide);
        public static bool operator <=(Temperatur leftSide, Temperatur rightSide) => leftSide == rightSide || leftSide < rightSide;
        /// <summary>
        /// Goes through the static object.Equals, which boxes both values and ends in the Equals
        /// override below.
        /// </summary>
        public static bool operator ==(Temperatur leftSide, Temperatur rightSide) => Equals(leftSide, rightSide);
        public static bool operator >(Temperatur leftSide, Temperatur rightSide) => leftSide != rightSide && leftSide._value > rightSide._value;
        public static bool operator >=(Temperatur leftSide, Temperatur rightSide) => leftSide == rightSide || leftSide > rightSide;
        public int CompareTo(Temperatur value) => Compare(this, value);

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            return Math.Abs(((Temperatur) obj)._value - _value) <= Tolerance;
        }

        public override int GetHashCode()
        {
            return 0;
        }

        public override string ToString() => ToString(null, null);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            var provider = new DomainTypesFormatProvider();
            // The formatProvider argument is not consulted; a new DomainTypesFormatProvider
            // formats this value.
            return provider.Format(format, this, provider);
        }

        public double InSiBasisEinheiten => _value;

        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
        {
            // Values from base units pass the same range check and can throw.
            return new Temperatur(valueInSiBasisEinheiten);
        }
    }
}
