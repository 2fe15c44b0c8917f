/*
 * Stores water hardness as one double in mmol/l and converts it to German, French and English
 * degrees by dividing by a per-degree factor. Every factory and arithmetic operator goes through
 * the internal constructor, which rejects results outside 0 to 1000 °dH, so subtraction or scaling
 * can throw. Equality treats values within 0.001 mmol/l as equal, and Compare and all ordering
 * operators test that equality before comparing the raw values. The format codes on the properties
 * match the codes on the factories, and ToString hands formatting to DomainTypesFormatProvider.
 */
namespace Talrovel.Common.Domaintypes {
    using Converters.TypeConverters;
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Talrovel.Common.Domaintypes.Attributes;
    using Talrovel.Common.Domaintypes.Contracts;

    /// <summary>
    /// Die Wasserhärte (abgekürzt WH) ist die Konzentration der im Wasser gelösten Calciumhydrogencarbonate.
    /// Sie ist von großer Bedeutung für zahlreiche Anwendungen des Trink- und Brauchwassers.
    /// </summary>
    [Serializable]
    [DataContract()]
    [TypeConverter(typeof(WasserhärteConverter))]
    public struct Wasserhärte : IComparable, IFormattable,IInSiBasisEinheitenConvertible {
        /// <summary>
        /// Hardness in mmol/l; every unit property and the SI conversion read this one field.
        /// </summary>
        private double _value;
        /// <summary>
        /// Equality tolerance in mmol/l: 1.7830 and 1.7838 compare equal, but 1.7830 and 1.7845 do
        /// not.
        /// </summary>
        public const double Tolerance = 0.001;
        public static Wasserhärte Zero { get; } = FromGradDeutscherHärte(0);
        public static Wasserhärte NaN { get; } = new Wasserhärte(double.NaN);
        /// <summary>
        /// mmol/l per German degree, so 10 °dH × 0.1783 = 1.783 mmol/l; the French and English
        /// factors below work the same way.
        /// </summary>
        public const double FaktorDeutscheHärte = 0.1783;
        public const double FaktorFranzösischeHärte = 0.1;
        public const double FaktorEnglischeHärte = 0.142;
        public const double Factor_Si_To_InchPerFeet = 0.06242796;
        public const double MinimumGradDeutscherHärte = 0;
        /// <summary>
        /// Limits in °dH that the constructor checks; 1000 °dH is 1000 × 0.1783 = 178.3 mmol/l.
        /// </summary>
        public const double MaximumGradDeutscherHärte = 1000;

        /// <summary>
        /// This is the only serialized member, so the data contract carries the hardness in mmol/l;
        /// assigning it does not run the constructor's range check.
        /// </summary>
        [DataMember]
        [FormatProvider(FormatBezeichner = "MMOL", DefaultFormatString = "{0:G1}",EinheitenZeichen = "mmol/l")]
        public double InMilliMolProLiter {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }

        [FormatProvider(FormatBezeichner = "PF", DefaultFormatString = "{0:LM2}", EinheitenZeichen = "l/m")]
        public double InLtrProMeter {
            get {
                return _value;
            }
            set {
                _value = value;
            }
        }

        /// <summary>
        /// Divides by the factor, so 1.783 mmol/l reads back as 10 °dH; the English and French
        /// properties invert their factors the same way.
        /// </summary>
        [FormatProvider(FormatBezeichner = "DH", DefaultFormatString = "{0:F1}", EinheitenZeichen = "°dH")]
        public double InGradDeutscherHärte {
            get {
                return _value / FaktorDeutscheHärte;
            }
        }

        [FormatProvider(FormatBezeichner = "EH", DefaultFormatString = "{0:F1}", EinheitenZeichen = "°e")]
        public double InGradEnglischerHärte {
            get {
                return _value / FaktorEnglischeHärte;
            }
        }

        [FormatProvider(FormatBezeichner = "FH", DefaultFormatString = "{0:F1}", EinheitenZeichen = "°fH")]
        public double InGradFranzösischeHärte {
            get {
                return _value / FaktorFranzösischeHärte;
            }
        }

        /// <summary>
        /// Every factory and operator ends here. The value is converted to °dH first because the
        /// limits are in °dH, so any negative input throws at the lower check. NaN fails both
        /// comparisons and is therefore accepted, which the NaN instance relies on.
        /// </summary>
        internal Wasserhärte(double wasshärteInMilliMolProLiter) {
            _value = wasshärteInMilliMolProLiter;

            var gh = InGradDeutscherHärte;

            if (gh < MinimumGradDeutscherHärte) {
                throw new ArgumentOutOfRangeException($"{gh} unterschreitet minimalen Wasserhärtegrad von {MinimumGradDeutscherHärte} °dH.");
            }

            if (gh > MaximumGradDeutscherHärte) {
                throw new ArgumentOutOfRangeException($"{gh} überschreitet den festgelegten, maximalen Wasserhärtegrad von {MaximumGradDeutscherHärte} °dH.");
            }
        }

        [DomainTypeMethodInfo("MMOL")]
        public static Wasserhärte FromMilliMolProLiter(double wasshärteInMilliMolProLiter) {
            return new Wasserhärte(wasshärteInMilliMolProLiter);
        }

        [DomainTypeMethodInfo("PF")]
        public static Wasserhärte FromLtrProMeter(double wasserhärteLtrProMeter) {
            return new Wasserhärte(wasserhärteLtrProMeter);
        }

        /// <summary>
        /// Example: 12 °dH × 0.1783 = 2.1396 mmol/l, while -1 °dH yields a negative value and
        /// throws.
        /// </summary>
        [DomainTypeMethodInfo("DH")]
        public static Wasserhärte FromGradDeutscherHärte(double wasshärteInGradDeutscherHärte) {
            return new Wasserhärte(wasshärteInGradDeutscherHärte * FaktorDeutscheHärte);
        }

        [DomainTypeMethodInfo("FH")]
        public static Wasserhärte FromGradFranzösicherHärte(double wasshärteInGradFranzösischerHärte) {
            return new Wasserhärte(wasshärteInGradFranzösischerHärte * FaktorFranzösischeHärte);
        }

        [DomainTypeMethodInfo("EH")]
        public static Wasserhärte FromGradEnglischerHärte(double wasshärteInGradEnglischerHärte) {
            return new Wasserhärte(wasshärteInGradEnglischerHärte * FaktorEnglischeHärte);
        }

        /// <summary>
        /// The unboxing cast throws InvalidCastException for a non-Wasserhärte argument and
        /// NullReferenceException for null.
        /// </summary>
        public int CompareTo(object value) {
            return Compare(this, (Wasserhärte)value);
        }

        /// <summary>
        /// Returns 0 for values within the tolerance before ordering by the raw value, so nearly
        /// equal hardnesses never sort as different.
        /// </summary>
        public static int Compare(Wasserhärte l1, Wasserhärte l2) {
            return l1 == l2 ? 0 : l1 > l2 ? 1 : -1;
        }

        public static bool operator !=(Wasserhärte leftSide, Wasserhärte rightSide) {
            return !(leftSide == rightSide);
        }

        public static Wasserhärte operator *(Wasserhärte leftSide, double rightSide) {
            return new Wasserhärte(leftSide._value * rightSide);
        }

        /// <summary>
        /// Sums and differences are checked again, so subtracting a larger hardness from a smaller
        /// one gives a negative value and throws ArgumentOutOfRangeException.
        /// </summary>
        public static Wasserhärte operator +(Wasserhärte leftSide, Wasserhärte rightSide) {
            return new Wasserhärte(leftSide._value + rightSide._value);
        }

        public static Wasserhärte operator -(Wasserhärte leftSide, Wasserhärte rightSide) {
            return new Wasserhärte(leftSide._value - rightSide._value);
        }

        /// <summary>
        /// A positive hardness divided by zero becomes positive infinity, which exceeds 1000 °dH
        /// and throws.
        /// </summary>
        public static Wasserhärte operator /(Wasserhärte leftSide, double rightSide) {
            return new Wasserhärte(leftSide._value / rightSide);
        }

        /// <summary>
        /// Gives the ratio of two hardnesses as a plain number, with no range check.
        /// </summary>
        public static double operator /(Wasserhärte leftSide, Wasserhärte rightSide) {
            return leftSide._value / rightSide._value;
        }

        public static bool operator <(Wasserhärte leftSide, Wasserhärte rightSide) {
            return !(leftSide >= rightSide);
        }

        public static bool operator <=(Wasserhärte leftSide, Wasserhärte rightSide) {
            return leftSide == rightSide || leftSide < rightSide;
        }

        /// <summary>
        /// Boxes both sides and goes through Equals, so == applies the 0.001 mmol/l tolerance.
        /// </summary>
        public static bool operator ==(Wasserhärte leftSide, Wasserhärte rightSide) {
            return Object.Equals(leftSide, rightSide);
        }

        /// <summary>
        /// A value is strictly greater only when it lies outside the tolerance; &lt;, &lt;= and
        /// &gt;= are all built from this and ==.
        /// </summary>
        public static bool operator >(Wasserhärte leftSide, Wasserhärte rightSide) {
            return leftSide != rightSide && leftSide._value > rightSide._value;
        }

        public static bool operator >=(Wasserhärte leftSide, Wasserhärte rightSide) {
            return leftSide == rightSide || leftSide > rightSide;
        }

        public int CompareTo(Wasserhärte value) {
            return Compare(this, value);
        }

        public override bool Equals(object obj) {
            if (obj == null || GetType() != obj.GetType()) {
                return false;
            }
            var c = (Wasserhärte)obj;
            // Because closeness counts as equality, the relation does not chain: 0 equals 0.0008
            // and 0.0008 equals 0.0016, but 0 and 0.0016 differ.
            return Math.Abs(c._value - _value) <= Tolerance;
        }

        public override int GetHashCode() {
            // Tolerance-based equality does not chain, so only a constant hash agrees with Equals.
            return 0;
        }

        public override string ToString() {
            return ToString(null, null);
        }

        /// <summary>
        /// Always formats through a new DomainTypesFormatProvider, which receives the format string
        /// and this value.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider) {
            DomainTypesFormatProvider provider = new DomainTypesFormatProvider();
            return provider.Format(format, this, provider);
        }


        /// <summary>
        /// The stored mmol/l value serves as the SI base value, and FromSiBasisEinheiten takes it
        /// back unchanged through the range-checked constructor.
        /// </summary>
        public double InSiBasisEinheiten {
            get {
                return _value;
            }
        }

        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) {
           return new Wasserhärte(valueInSiBasisEinheiten);
        }
    }
}
