/*
 * Stores density in kg/m³ as one double and converts it to kg/l and lb/ft³ with fixed factors.
 * Unlike the water-hardness type, the public constructor has no range check, so negative, infinite
 * and NaN densities are kept as given. Equality uses a 0.001 kg/m³ tolerance, and Compare and the
 * ordering operators test that equality before comparing raw values.
 */
namespace Talrovel.Common.Domaintypes.Thermodynamik {
    using System;
    using System.Runtime.Serialization;
    using Talrovel.Common.Domaintypes.Contracts;
    using Talrovel.Common.Domaintypes.Attributes;


    /// <summary>
    /// Die Dichte, ist die eine physikalische Größe aus dem Bereich Thermodynamik .
    /// </summary>
    [Serializable]
    [DataContract()]
    public struct Dichte : IComparable, IInSiBasisEinheitenConvertible {
        /// <summary>
        /// Density in kg/m³; InKgProM3 and the SI members read and write it directly.
        /// </summary>
        private double _value;

        /// <summary>
        /// 1 kg/m³ is 0.001 kg/l and 1 kg/l is 1000 kg/m³, so 998 kg/m³ reads as 0.998 kg/l.
        /// </summary>
        internal const double Faktor_Base_To_KgProLtr = 0.001;
        internal const double Faktor_KgProLtr_To_Base = 1000;
        /// <summary>
        /// lb/ft³ per kg/m³: 1000 kg/m³ × 0.06242796 = 62.42796 lb/ft³.
        /// </summary>
        internal const double Faktor_Si_To_PoundPerCubicFoot = 0.06242796;

        public const double Tolerance = 0.001;
        public double InKgProLtr {
            get {
                return _value * Faktor_Base_To_KgProLtr;
            }
        }

        /// <summary>
        /// This is the only serialized member, so data contracts carry the density in kg/m³.
        /// </summary>
        [DataMember]
        [FormatProvider(FormatBezeichner = "K", DefaultFormatString = "{0:K1}", EinheitenZeichen = "kg/m³")]
        public double InKgProM3 {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }

        [FormatProvider(FormatBezeichner = "P", DefaultFormatString = "{0:P2}", EinheitenZeichen = "lb/ft³")]
        public double InLbProFt3 {
            get {
                return _value * Faktor_Si_To_PoundPerCubicFoot;
            }
        }

        [DomainTypeMethodInfo("K")]
        public static Dichte FromKgProM3(double dichteInKgProM3) {
            return new Dichte(dichteInKgProM3);
        }

        /// <summary>
        /// Divides by the factor, which inverts InLbProFt3: 62.42796 lb/ft³ gives 1000 kg/m³.
        /// </summary>
        [DomainTypeMethodInfo("P")]
        public static Dichte FromLbProFt3(double dichteInLbProFt3) {
            return new Dichte(dichteInLbProFt3 / Faktor_Si_To_PoundPerCubicFoot);
        }

        private static readonly Dichte _zero = new Dichte(0);
        public static Dichte Zero { get { return _zero; } }

        public Dichte(double dichte) {
            _value = dichte;
        }

        /// <summary>
        /// The unboxing cast throws for null or for an argument that is not a Dichte.
        /// </summary>
        public int CompareTo(object value) {
            return Compare(this, (Dichte)value);
        }

        public static Dichte FromKgProLtr(double dichteInKgProLtr) {
            return new Dichte(dichteInKgProLtr * Faktor_KgProLtr_To_Base);
        }

        public override bool Equals(object obj) {
            if (obj == null || GetType() != obj.GetType()) {
                return false;
            }

            var o = (Dichte)obj;
            // Uses the same 0.001 kg/m³ tolerance as ==, so Equals and == give the same answer.
            return Math.Abs(o.InKgProM3 - InKgProM3) <= Tolerance;
        }

        public override int GetHashCode() {
            return 0;
        }

        public override string ToString() {
            // Formats with the current culture and a fixed kg/m³ suffix; the FormatProvider
            // attributes play no part here.
            return string.Format("{0} kg/m³", InKgProM3);
        }

        /// <summary>
        /// Values within the tolerance compare as 0; otherwise the raw kg/m³ values decide the
        /// order.
        /// </summary>
        public static int Compare(Dichte l1, Dichte l2) {
            return l1 == l2 ? 0 : l1 > l2 ? 1 : -1;
        }

        public int CompareTo(Dichte value) {
            return Compare(this, value);
        }

        public static bool operator ==(Dichte leftSide, Dichte rightSide) {
            return Math.Abs(leftSide.InKgProM3 - rightSide.InKgProM3) <= Tolerance;
        }

        public static bool operator !=(Dichte leftSide, Dichte rightSide) {
            return !(leftSide == rightSide);
        }

        public static bool operator >(Dichte leftSide, Dichte rightSide) {
            return leftSide != rightSide && leftSide._value > rightSide._value;
        }

        public static bool operator >=(Dichte leftSide, Dichte rightSide) {
            return leftSide == rightSide || leftSide > rightSide;
        }

        public static bool operator <(Dichte leftSide, Dichte rightSide) {
            return !(leftSide >= rightSide);
        }

        public static bool operator <=(Dichte leftSide, Dichte rightSide) {
            return leftSide == rightSide || leftSide < rightSide;
        }

        public static Dichte operator +(Dichte leftSide, Dichte rightSide) {
            return new Dichte(leftSide.InKgProM3 + rightSide.InKgProM3);
        }

        public static Dichte operator -(Dichte leftSide, Dichte rightSide) {
            return new Dichte(leftSide._value - rightSide._value);
        }

        public static Dichte operator *(Dichte leftSide, double value) {
            return new Dichte(leftSide.InKgProM3 * value);
        }

        /// <summary>
        /// Dividing by zero yields infinity or NaN rather than an exception.
        /// </summary>
        public static Dichte operator /(Dichte leftSide, double value) {
            return new Dichte(leftSide.InKgProM3 / value);
        }

        /// <summary>
        /// Gives the ratio of two densities as a plain number, for example 1000 / 800 = 1.25.
        /// </summary>
        public static double operator /(Dichte leftSide, Dichte rightSide) {
            return leftSide._value / rightSide._value;
        }


        /// <summary>
        /// kg/m³ is the SI unit, so the stored value is returned unchanged, and
        /// FromSiBasisEinheiten wraps a value the same way.
        /// </summary>
        public double InSiBasisEinheiten {
            get {
                return _value;
            }
        }

        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) {
            return new Dichte(valueInSiBasisEinheiten);
        }
    }
}
