/*
 * Stores pressure in pascals and converts it to bar, hPa and psi through constants, and to and
 * from a water-column height in metres. Serialization uses hPa, so writing and reading the data
 * contract converts by a factor of 100. Values within 1 Pa are equal: == calls Equals, and Compare
 * and the ordering operators test that equality before comparing raw pascals. No range is
 * enforced, so pressures can be negative, and Absolut flips them to positive. Formatting is handed
 * to DomainTypesFormatProvider, using the format codes that the properties share with the
 * factories.
 */
namespace Talrovel.Common.Domaintypes.Thermodynamik {
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Talrovel.Common.Domaintypes.Attributes;
    using Talrovel.Common.Domaintypes.Contracts;
    using Talrovel.Common.Domaintypes.Converters.TypeConverters;    
    using Talrovel.Common.Domaintypes.Geometrie;


    /// <summary>
    /// Definition des Drucks
    /// </summary>
    [Serializable]
    [DataContract()]
    [TypeConverter(typeof(DruckConverter))]
    public struct Druck : IComparable, IFormattable, IInSiBasisEinheitenConvertible {
        /// <summary>
        /// Pressure in Pa; every unit property derives from it.
        /// </summary>
        private double _valueInPa;
        internal const double FaktorFromBarToPa = 100000.0;
        /// <summary>
        /// 1 bar = 100000 Pa, so 2.5 bar is stored as 250000 Pa and InBar reads it back as 2.5.
        /// </summary>
        internal const double FaktorFromPaToBar = 1.0 / FaktorFromBarToPa;
        internal const double FaktorFromPaToHPa = (1.0 / 100);
        /// <summary>
        /// Pa per psi, so 1 psi is stored as 6894.757293168 Pa.
        /// </summary>
        internal const double FactorFromPsiToPa = 6894.757293168;
        internal const double FaktorFromHPaToPa = 100;
        /// <summary>
        /// Equality tolerance in Pa, which is private here unlike in the other quantity types;
        /// 100000 Pa and 100000.9 Pa compare equal.
        /// </summary>
        private const double Tolerance = 1;

        [FormatProvider(FormatBezeichner = "B", DefaultFormatString = "{0:B2}", EinheitenZeichen = "bar")]
        public double InBar {
            get {
                return _valueInPa * FaktorFromPaToBar;
            }
        }

        /// <summary>
        /// This is the serialized member, so 101325 Pa is written as 1013.25 hPa, and the setter
        /// multiplies by 100 when the value is read back. With EmitDefaultValue set to false, a
        /// zero pressure is left out and deserializes as the default 0.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [FormatProvider(FormatBezeichner = "HP", DefaultFormatString = "{0:HP0}", EinheitenZeichen = "hPa")]
        public double InHPa {
            get {
                return _valueInPa * FaktorFromPaToHPa;
            }
            set {
                _valueInPa = value * FaktorFromHPaToPa;
            }
        }

        [FormatProvider(FormatBezeichner = "P", DefaultFormatString = "{0:P0}", EinheitenZeichen = "Pa")]
        public double InPa {
            get {
                return _valueInPa;
            }
        }

        /// <summary>
        /// Divides pascals by the psi factor, so 100000 Pa gives about 14.5038 psi.
        /// </summary>
        [FormatProvider(FormatBezeichner = "PSI", DefaultFormatString = "{0:PSI2}", EinheitenZeichen = "psi")]
        public double InPsi {
            get {
                return InPa / FactorFromPsiToPa;
            }
        }

        private static readonly Druck _zero = new Druck(0);
        public static Druck Zero { get { return _zero; } }

        public Druck(double druck) {
            _valueInPa = druck;
        }

        public int CompareTo(object value) {
            return Compare(this, (Druck)value);
        }

        public static int Compare(Druck l1, Druck l2) {
            return l1 == l2 ? 0 : l1 > l2 ? 1 : -1;
        }

        [DomainTypeMethodInfo("B")]
        public static Druck FromBar(double druckInBar) {
            return new Druck(druckInBar * FaktorFromBarToPa);
        }

        [DomainTypeMethodInfo("HP")]
        public static Druck FromHPa(double druckInHPa) {
            return new Druck(druckInHPa * FaktorFromHPaToPa);
        }

        [DomainTypeMethodInfo("PSI")]
        public static Druck FromPsi(double pressureInPoundsPerSquareInch) {
            // Converts to Pa first and then reuses FromPa.
            return Druck.FromPa(pressureInPoundsPerSquareInch * Druck.FactorFromPsiToPa);
        }

        [DomainTypeMethodInfo("P")]
        public static Druck FromPa(double druckDifferenzInPa) {
            return new Druck(druckDifferenzInPa);
        }

        public static bool operator !=(Druck leftSide, Druck rightSide) {
            return !(leftSide == rightSide);
        }

        public static Druck operator *(Druck leftSide, double value) {
            return new Druck(leftSide.InPa * value);
        }

        public static Druck operator +(Druck leftSide, Druck rightSide) {
            return new Druck(leftSide._valueInPa + rightSide._valueInPa);
        }

        public static Druck operator -(Druck leftSide, Druck rightSide) {
            return new Druck(leftSide._valueInPa - rightSide._valueInPa);
        }

        public static double operator /(Druck leftSide, Druck rightSide) {
            return leftSide._valueInPa / rightSide._valueInPa;
        }

        public static Druck operator /(Druck leftSide, double value) {
            return new Druck(leftSide.InPa / value);
        }

        public static bool operator <(Druck leftSide, Druck rightSide) {
            return !(leftSide >= rightSide);
        }

        public static bool operator <=(Druck leftSide, Druck rightSide) {
            return leftSide == rightSide || leftSide < rightSide;
        }

        public static bool operator ==(Druck leftSide, Druck rightSide) {
            // Boxes the right side into Equals, so == applies the 1 Pa tolerance.
            return leftSide.Equals(rightSide);
        }

        public static bool operator >(Druck leftSide, Druck rightSide) {
            // A pressure is greater only when it lies outside the tolerance; <, <=, >= and Compare
            // are all built from this and ==.
            return leftSide != rightSide && leftSide._valueInPa > rightSide._valueInPa;
        }

        public static bool operator >=(Druck leftSide, Druck rightSide) {
            return leftSide == rightSide || leftSide > rightSide;
        }

        public int CompareTo(Druck value) {
            return Compare(this, value);
        }

        public override bool Equals(object obj) {
            if (obj == null || GetType() != obj.GetType()) {
                return false;
            }
            var o = (Druck)obj;
            return Math.Abs(o.InPa - InPa) <= Tolerance;
        }

        public override int GetHashCode() {
            return 0;
        }

        public override string ToString() {
            return ToString(null, null);
        }

        public string ToString(string format, IFormatProvider formatProvider) {
            DomainTypesFormatProvider provider = new DomainTypesFormatProvider();
            return provider.Format(format, this, provider);
        }

        /// <summary>
        /// Ergibt einen absolute Druck des Wertes
        /// </summary>
        public Druck Absolut() {
            // Works through hPa: -1500 Pa is -15 hPa, which is rebuilt as 15 hPa, that is 1500 Pa.
            // Zero and positive values are returned unchanged.
            return (InHPa >= 0) ? this : FromHPa(Math.Abs(InHPa));
        }

        /// <summary>
        /// Uses 9806.65 Pa per metre of water column, so 2 m gives 19613.3 Pa; AsHeight divides by
        /// the same number, so the two convert back and forth.
        /// </summary>
        public static Druck FromHeight(Länge height) {
            return FromPa(height.InMeter * 9806.65);
        }

        public Länge AsHeight() {
            return Länge.FromMeter(this.InPa / 9806.65);
        }

        #region IInSiBasisEinheitenConvertible Member

        /// <summary>
        /// Pa is the SI unit, so the stored value is returned as is, and FromSiBasisEinheiten takes
        /// a value back without conversion.
        /// </summary>
        public double InSiBasisEinheiten {
            get {
                return this._valueInPa;
            }
        }

        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) {
            return new Druck(valueInSiBasisEinheiten);
        }
        #endregion
    }
}
