/*
 * Holds an angle in degrees. Built like the other domain types: equality within a tolerance,
 * ordering on top of it, formatting through DomainTypesFormatProvider (default unit °).
 */
using System;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes.Geometrie
{
    /// <summary>
    /// Keeps an angle as one double in degrees, with no wrapping into a range, so 370° and 10°
    /// compare unequal. FromGrad and InGrad pass the value through unchanged, and InGrad's setter
    /// changes only the struct variable it is called on. Comparison and ordering go through the
    /// tolerant Equals, and arithmetic uses the raw degrees.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Winkel : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        /// <summary>
        /// Half-width of the equality band: 45.0005° equals 45°, while 45.002° does not.
        /// </summary>
        private const double Tolerance = 0.001;

        /// <summary>
        /// Stored value in degrees.
        /// </summary>
        [DataMember]
        private double _value;

        /// <summary>
        /// Takes the value in degrees, unchanged.
        /// </summary>
        internal Winkel(double value)
        {
            _value = value;
        }

        /// <summary>
        /// Angle in degrees.
        /// </summary>
        [FormatProvider(FormatBezeichner = "G", DefaultFormatString = "{0:G1}", EinheitenZeichen = "°")]
        public double InGrad { get { return _value; } set { _value = value; } }

        public static Winkel Zero { get; } = new Winkel(0);

        /// <summary>
        /// Example: RechterWinkel == FromGrad(90.0008) holds, because the difference lies inside
        /// the 0.001° band.
        /// </summary>
        public static Winkel RechterWinkel { get; } = new Winkel(90);

        [DomainTypeMethodInfo("G")]
        public static Winkel FromGrad(double value) => new Winkel(value);

        public int CompareTo(object value) => Compare(this, (Winkel)value);

        public int CompareTo(Winkel value) => Compare(this, value);

        /// <summary>
        /// Angles within 0.001° give 0. Otherwise the raw degrees decide the order.
        /// </summary>
        public static int Compare(Winkel l1, Winkel l2) => l1 == l2 ? 0 : l1 > l2 ? 1 : -1;

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            return Math.Abs(((Winkel)obj)._value - _value) <= Tolerance;
        }

        /// <summary>
        /// Returns a constant so that angles equal within the tolerance also hash alike.
        /// </summary>
        public override int GetHashCode() => 0;

        public static bool operator ==(Winkel leftSide, Winkel rightSide) => leftSide.Equals(rightSide);
        public static bool operator !=(Winkel leftSide, Winkel rightSide) => !(leftSide == rightSide);
        public static bool operator >(Winkel leftSide, Winkel rightSide) => leftSide != rightSide && leftSide._value > rightSide._value;
        public static bool operator >=(Winkel leftSide, Winkel rightSide) => leftSide == rightSide || leftSide > rightSide;
        public static bool operator <(Winkel leftSide, Winkel rightSide) => !(leftSide >= rightSide);
        public static bool operator <=(Winkel leftSide, Winkel rightSide) => leftSide == rightSide || leftSide < rightSide;
        /// <summary>
        /// Sums are not reduced into a range: 270° + 180° gives 450°.
        /// </summary>
        public static Winkel operator +(Winkel leftSide, Winkel rightSide) => new Winkel(leftSide._value + rightSide._value);
        public static Winkel operator -(Winkel leftSide, Winkel rightSide) => new Winkel(leftSide._value - rightSide._value);
        public static Winkel operator *(Winkel leftSide, double rightSide) => new Winkel(leftSide._value * rightSide);
        public static Winkel operator /(Winkel leftSide, double rightSide) => new Winkel(leftSide._value / rightSide);
        /// <summary>
        /// Returns a unitless ratio: RechterWinkel / FromGrad(45) is 2.
        /// </summary>
        public static double operator /(Winkel leftSide, Winkel rightSide) => leftSide._value / rightSide._value;

        public override string ToString() => ToString(null, null);

        /// <summary>
        /// The formatProvider argument is not passed on; a new DomainTypesFormatProvider formats
        /// this angle.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            var provider = new DomainTypesFormatProvider();
            return provider.Format(format, this, provider);
        }

        /// <summary>
        /// Reports the stored degree value unchanged, and FromSiBasisEinheiten takes degrees back
        /// in the same way.
        /// </summary>
        public double InSiBasisEinheiten => _value;

        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) => new Winkel(valueInSiBasisEinheiten);
    }
}
