/*
 * Holds a pressure loss as a double in pascal and shows it in bar, hectopascal, pascal and psi,
 * with a static From factory for each unit. Equals treats two losses up to 1 Pa apart as equal.
 * The == operator, every ordering operator and Compare all go back to Equals, so the raw value
 * decides the order only once two losses differ by more than that. Arithmetic builds new values
 * through the internal constructor, which accepts any double. Losses combine with Druck through
 * hectopascal and with Länge through a fixed pascal-per-metre factor. The extension class totals
 * sequences of losses with the + operator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Converters.TypeConverters;
using Talrovel.Common.Domaintypes.Geometrie;
#pragma warning disable 660,661
namespace Talrovel.Common.Domaintypes.Thermodynamik
{
    /// <summary>
    /// Stellt den Druckverlust ohne das Vorzeichen eines Druckes dar.
    /// Wird derzeit genutzt in er CoThermometro.Projektierung, um in den Steigrohrstrang immer diese Wert
    /// mit positiven Vorzeichen einzusetzen.
    /// </summary>
    [Serializable]
    [DataContract]
    [TypeConverter(typeof(DruckVerlustConverter))]
    public struct DruckVerlust : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        /// <summary>
        /// Absolute tolerance in pascal used by Equals: 100 Pa and 100.8 Pa are equal, while 100 Pa
        /// and 101.5 Pa are not.
        /// </summary>
        private const double Tolerance = 1.0;
        /// <summary>
        /// The single stored value, in pascal; every unit property is derived from it.
        /// </summary>
        private double _valueInPa;

        [FormatProvider(FormatBezeichner = "B", DefaultFormatString = "{0:B2}", EinheitenZeichen = "bar")]
        public double InBar => _valueInPa * 1e-5;

        /// <summary>
        /// The only data member, so a loss is serialized in hectopascal. Because of
        /// EmitDefaultValue = false, a zero loss is left out and reads back as 0 Pa. For example,
        /// 250 Pa is written as 2.5, and the setter turns that back into 250 Pa.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [FormatProvider(FormatBezeichner = "HP", DefaultFormatString = "{0:HP0}", EinheitenZeichen = "hPa")]
        public double InHPa { get => _valueInPa * Druck.FaktorFromPaToHPa; set => _valueInPa = value * Druck.FaktorFromHPaToPa; }

        [FormatProvider(FormatBezeichner = "P", DefaultFormatString = "{0:P0}", EinheitenZeichen = "Pa")]
        public double InPa => _valueInPa;

        /// <summary>
        /// Divides by the same pascal-per-psi factor that FromPsi multiplies by, so 68947.57293168
        /// Pa reads as 10 psi and FromPsi(10) gives that pascal value back.
        /// </summary>
        [FormatProvider(FormatBezeichner = "PSI", DefaultFormatString = "{0:PSI2}", EinheitenZeichen = "psi")]
        public double InPsi => InPa / 6894.757293168;
        
        /// <summary>
        /// Unboxes without a type test: an object of another type throws InvalidCastException, and
        /// null throws NullReferenceException.
        /// </summary>
        public int CompareTo(object value) => Compare(this, (DruckVerlust) value);
        /// <summary>
        /// Returns 0 when the two losses lie within the tolerance, and otherwise -1 or 1 by raw
        /// value. Example: 100 Pa against 102 Pa. They differ, so &lt;= falls through to &lt;,
        /// which is !(&gt;=). The &gt; test is false because 100 &lt; 102, so &gt;= is false, &lt;
        /// holds, and the result is -1.
        /// </summary>
        public static int Compare(DruckVerlust l1, DruckVerlust l2)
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

        [DomainTypeMethodInfo("B")]
        public static DruckVerlust FromBar(double druckDifferenzInBar) => new DruckVerlust(druckDifferenzInBar * 1e5);

        /// <summary>
        /// Erstellt einen neuen DruckVerlust-Wert (Hektopascal)
        /// </summary>
        /// <param name="druckDifferenzInHPa">Druckdifferenz in Hektopascal</param>
        [DomainTypeMethodInfo("HP")]
        public static DruckVerlust FromHPa(double druckDifferenzInHPa) => new DruckVerlust(druckDifferenzInHPa * Druck.FaktorFromHPaToPa);

        [DomainTypeMethodInfo("PSI")]
        public static DruckVerlust FromPsi(double pressureInPoundsPerSquareInch) => FromPa(pressureInPoundsPerSquareInch * 6894.757293168);

        public static bool operator !=(DruckVerlust leftSide, DruckVerlust rightSide) => !(leftSide == rightSide);
        public static DruckVerlust operator *(DruckVerlust leftSide, double value) => new DruckVerlust(leftSide.InPa * value);
        public static DruckVerlust    operator +(DruckVerlust leftSide, DruckVerlust rightSide) => new DruckVerlust(leftSide._valueInPa + rightSide._valueInPa);
        /// <summary>
        /// Both operands are combined in hectopascal: a Druck of 1013 hPa plus a 250 Pa loss (2.5
        /// hPa) gives Druck.FromHPa(1015.5).
        /// </summary>
        public static Druck           operator +(Druck leftSide, DruckVerlust rightSide) => Druck.FromHPa(leftSide.InHPa + rightSide.InHPa);
        public static Druck           operator -(Druck leftSide, DruckVerlust rightSide) => Druck.FromHPa(leftSide.InHPa - rightSide.InHPa);
        public static DruckVerlust    operator -(DruckVerlust leftSide, DruckVerlust rightSide) => new DruckVerlust(leftSide._valueInPa - rightSide._valueInPa);
        /// <summary>
        /// Returns the ratio of two losses as a plain number; a zero divisor yields infinity or NaN
        /// under double division.
        /// </summary>
        public static double          operator /(DruckVerlust leftSide, DruckVerlust rightSide) => leftSide._valueInPa / rightSide._valueInPa;
        public static DruckVerlust    operator /(DruckVerlust leftSide, double value) => new DruckVerlust(leftSide.InPa / value);
        /// <summary>
        /// The ordering operators are built on each other: &lt; is the negation of &gt;=, &gt;= is
        /// == or &gt;, and &gt; needs inequality first. As a result, no operator reports an order
        /// between values inside the tolerance.
        /// </summary>
        public static bool            operator <(DruckVerlust leftSide, DruckVerlust rightSide) => !(leftSide >= rightSide);
        public static bool            operator <=(DruckVerlust leftSide, DruckVerlust rightSide) => leftSide == rightSide || leftSide < rightSide;
        public static bool            operator ==(DruckVerlust leftSide, DruckVerlust rightSide) => leftSide.Equals(rightSide);
        public static bool            operator >(DruckVerlust leftSide, DruckVerlust rightSide) => leftSide != rightSide && leftSide._valueInPa > rightSide._valueInPa;
        public static bool            operator >=(DruckVerlust leftSide, DruckVerlust rightSide) => leftSide == rightSide || leftSide > rightSide;
        public int                    CompareTo(DruckVerlust value) => Compare(this, value);

        public override bool Equals(object obj)
        {
            // The GetType comparison means only a boxed DruckVerlust can match; any other type,
            // Druck included, returns false.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            return Math.Abs(((DruckVerlust) obj).InPa - InPa) <= Tolerance;
        }

        public override int GetHashCode()
        {
            // Equals uses an absolute tolerance, so values that compare equal may differ; only a
            // constant hash code stays consistent with it.
            return 0;
        }

        public override string ToString() => ToString(null, null);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The formatProvider argument is not consulted; a new DomainTypesFormatProvider
            // formats this value, and a null format is passed on to it unchanged.
            var provider = new DomainTypesFormatProvider();
            return provider.Format(format, this, provider);
        }

        /// <summary>
        /// Absoluter Wert des Druckverlustes
        /// </summary>
        public DruckVerlust Absolut()
        {
            // A negative value is rebuilt from its absolute hectopascal amount: -300 Pa gives
            // InHPa -3, and FromHPa(3) gives 300 Pa. A value that is not negative is returned
            // unchanged.
            return InHPa >= 0 ? this : FromHPa(Math.Abs(InHPa));
        }

        /// <summary>
        /// Instanziiert einen Druckverlust aus einer Höhe. 
        /// </summary>
        public static DruckVerlust FromHeight(Länge height) => FromPa(height.InMeter * DruckVerlustInPaPerMeterHeight);

        /// <summary>
        /// Konvertiert den Druckverlust in eine äquivalente Höhendifferenz
        /// </summary>
        public Länge AsHeight() => Länge.FromMeter(InPa / DruckVerlustInPaPerMeterHeight);

        [DomainTypeMethodInfo("P")]
        public static DruckVerlust FromPa(double druckDifferenzInPa) => new DruckVerlust(druckDifferenzInPa);

        public double InSiBasisEinheiten => _valueInPa;
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) => new DruckVerlust(valueInSiBasisEinheiten);


        /// <summary>
        /// Pascal per metre of height, used by FromHeight and AsHeight in opposite directions: 2 m
        /// gives 19613.3 Pa, and 19613.3 Pa gives back 2 m.
        /// </summary>
        public const double DruckVerlustInPaPerMeterHeight = 9806.65;
        /// <summary>
        /// Accepts any double, including negative values and NaN. Outside the assembly, values are
        /// created only through the From factories, FromSiBasisEinheiten and the operators.
        /// </summary>
        internal DruckVerlust(double druckDifferenzInPa) => _valueInPa = druckDifferenzInPa;
        public static readonly DruckVerlust Zero = new DruckVerlust(0.0);
    }

    public static class DruckVerlustExtensions
    {
        /// <summary>
        /// An empty sequence returns Zero, because Aggregate without a seed throws on an empty
        /// sequence; otherwise the losses are added left to right with the + operator.
        /// </summary>
        public static DruckVerlust Sum(this IEnumerable<DruckVerlust> druckverluste)
        {
            if (!druckverluste.Any())
            {
                return DruckVerlust.Zero;
            }

            return druckverluste.Aggregate((d1, d2) => d1 + d2);
        }

        /// <summary>
        /// Maps each element to a loss and totals the results with the overload above, so an empty
        /// source also yields Zero.
        /// </summary>
        public static DruckVerlust Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, DruckVerlust> selector)
        {
            return source.Select(selector).Sum();
        }
    }
}
