/*
 * Holds a specific heat capacity as a double in joule per kilogram and kelvin and shows it in
 * J/(kg*K), kJ/(kg*K) and BTU/(lb*°F), with a factory for each unit. Equality and all comparisons
 * go back to Equals, which allows a tolerance of 1 J/(kg*K). Beyond that tolerance the raw value
 * decides the order, through the same operator chain as the other domain types. The public
 * constructor and all operators accept any double. ToString builds a fixed text rather than going
 * through the shared format provider.
 */
using System;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Geometrie;
#pragma warning disable 660,661
namespace Talrovel.Common.Domaintypes.Thermodynamik
{
    /// <summary>
    /// Spezifische Wärmekapazität eines Elements im Fussbodenheizungsaufbau
    /// </summary>
    [Serializable]
    [DataContract]
    public struct SpezifischeWärmekapazität : IComparable, IInSiBasisEinheitenConvertible
    {
        /// <summary>
        /// Absolute tolerance in J/(kg*K): 840 and 840.9 compare equal, while 840 and 842 do not.
        /// </summary>
        private const double Tolerance = 1.0;
        /// <summary>
        /// Stored value in J/(kg*K); InSiBasisEinheiten returns it unchanged.
        /// </summary>
        private double _value;
        private static readonly SpezifischeWärmekapazität _zero = new SpezifischeWärmekapazität(0.0);

        /// <summary>
        /// Wärmekapazität des Schichtmaterials
        /// </summary>
        [DataMember]
        public double WattSecProKgUndKelvin { get { return _value; } set { _value = value; } }

        public static SpezifischeWärmekapazität Zero { get { return _zero; } }

        /// <summary>
        /// Takes joule per kilogram and kelvin directly, with no range check, so negative values
        /// and NaN are kept as given.
        /// </summary>
        public SpezifischeWärmekapazität(double jouleProKgUndKelvin)
        {
            _value = jouleProKgUndKelvin;
        }

        [FormatProvider(FormatBezeichner = "J", DefaultFormatString = "{0:J2}", EinheitenZeichen = "J/(kg*K)")]
        public double InJProKgUndKelvin => _value;

        [FormatProvider(FormatBezeichner = "KJ", DefaultFormatString = "{0:KJ2}", EinheitenZeichen = "kJ/(kg*K)")]
        public double InKJProKgUndKelvin => 0.001 * _value;
        
        /// <summary>
        /// Multiplier from J/(kg*K) to BTU/(lb*°F). FromBTUPerLbAndF divides by the same constant,
        /// so a round trip returns the starting value up to rounding: 1000 J/(kg*K) reads as
        /// about 0.2388 BTU and converts back to 1000.
        /// </summary>
        internal const double Factor_Si_To_BTUPerLbAndF = 1.0 / 4186.8;
        [FormatProvider(FormatBezeichner = "BTU", DefaultFormatString = "{0:BTU2}", EinheitenZeichen = "BTU/(lb*°F)")]
        public double InBTUPerLbAndF => Factor_Si_To_BTUPerLbAndF * _value;

        /// <summary>
        /// An instance method that ignores the current value and returns a new boxed heat capacity
        /// holding the argument in J/(kg*K).
        /// </summary>
        [DomainTypeMethodInfo("J")]
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) => new SpezifischeWärmekapazität(valueInSiBasisEinheiten);

        [DomainTypeMethodInfo("KJ")]
        public static SpezifischeWärmekapazität FromKJProKgUndKelvin(double wärmekapazitäInKJProKgUndKelvin)
        {
            // For example, 0.84 kJ/(kg*K) becomes 840 J/(kg*K).
            return new SpezifischeWärmekapazität(wärmekapazitäInKJProKgUndKelvin * 1000.0);
        }

        [DomainTypeMethodInfo("BTU")]
        public static SpezifischeWärmekapazität FromBTUPerLbAndF(double wärmekapazitäInBTUPerLbAndF)
        {
            return new SpezifischeWärmekapazität(wärmekapazitäInBTUPerLbAndF / Factor_Si_To_BTUPerLbAndF);
        }

        /// <summary>
        /// Unboxes without a type test, so a value of another type throws InvalidCastException and
        /// null throws NullReferenceException.
        /// </summary>
        public int CompareTo(object value) => Compare(this, (SpezifischeWärmekapazität)value);

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            // Compares through the public property, which returns the stored value unchanged.
            return Math.Abs(((SpezifischeWärmekapazität) obj).WattSecProKgUndKelvin - WattSecProKgUndKelvin) <= Tolerance;
        }

        public override int GetHashCode()
        {
            return 0;
        }
        
        /// <summary>
        /// Formats with the current culture and no format string, so 840 gives "840 J/(kg*K)". The
        /// FormatProvider attributes on the unit properties play no part here.
        /// </summary>
        public override string ToString() => $"{WattSecProKgUndKelvin} J/(kg*K)";

        /// <summary>
        /// Returns 0 for values within the tolerance, and otherwise -1 when l1 &lt;= l2 and 1 in
        /// every other case. Example: 840 against 900 differ by 60, &gt; is false, so &lt;= holds
        /// and the result is -1.
        /// </summary>
        public static int Compare(SpezifischeWärmekapazität l1, SpezifischeWärmekapazität l2)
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

        public int CompareTo(SpezifischeWärmekapazität value) => Compare(this, value);

        public static bool                     operator ==(SpezifischeWärmekapazität leftSide, SpezifischeWärmekapazität rightSide) => leftSide.Equals(rightSide);
        public static bool                     operator !=(SpezifischeWärmekapazität leftSide, SpezifischeWärmekapazität rightSide) => !(leftSide == rightSide);
        /// <summary>
        /// The &gt; operator needs inequality first, and &lt;, &lt;= and &gt;= are built from ==
        /// and &gt;, so no ordering operator reports an order for values within the tolerance.
        /// </summary>
        public static bool                     operator >(SpezifischeWärmekapazität leftSide, SpezifischeWärmekapazität rightSide) => leftSide != rightSide && leftSide._value > rightSide._value;
        public static bool                     operator >=(SpezifischeWärmekapazität leftSide, SpezifischeWärmekapazität rightSide) => leftSide == rightSide || leftSide > rightSide;
        public static bool                     operator <(SpezifischeWärmekapazität leftSide, SpezifischeWärmekapazität rightSide) => !(leftSide >= rightSide);
        public static bool                     operator <=(SpezifischeWärmekapazität leftSide, SpezifischeWärmekapazität rightSide) => leftSide == rightSide || leftSide < rightSide;
        public static SpezifischeWärmekapazität operator +(SpezifischeWärmekapazität leftSide, SpezifischeWärmekapazität rightSide) => new SpezifischeWärmekapazität(leftSide._value + rightSide._value);
        public static SpezifischeWärmekapazität operator -(SpezifischeWärmekapazität leftSide, SpezifischeWärmekapazität rightSide) => new SpezifischeWärmekapazität(leftSide._value - rightSide._value);
        public static SpezifischeWärmekapazität operator *(SpezifischeWärmekapazität leftSide, double value) => new SpezifischeWärmekapazität(leftSide.WattSecProKgUndKelvin * value);
        public static SpezifischeWärmekapazität operator /(SpezifischeWärmekapazität leftSide, double value) => new SpezifischeWärmekapazität(leftSide.WattSecProKgUndKelvin / value);
        /// <summary>
        /// Returns the ratio as a plain number; a zero divisor gives infinity or NaN under double
        /// division.
        /// </summary>
        public static double                   operator /(SpezifischeWärmekapazität leftSide, SpezifischeWärmekapazität rightSide) => leftSide._value / rightSide._value;

        public static SpezifischeWärmekapazität FromJouleProKgUndKelvin(double jouleProKgUndKelvin)
        {
            return new SpezifischeWärmekapazität(jouleProKgUndKelvin);
        }

        public double InSiBasisEinheiten => _value;
    }
}
