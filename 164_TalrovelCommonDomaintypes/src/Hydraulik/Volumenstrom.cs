/*
 * Models a volume flow rate kept as one double in m³/s, the SI base unit. It offers read-only
 * views in litres, in cubic metres per hour, and in US and imperial gallons per second, minute and
 * hour. Every factory either scales its input by an internal factor constant or first converts
 * gallons to litres and passes the result to the matching litre factory, so all inputs reach the
 * private constructor in m³/s. Equals uses a tolerance of 0.001 l/h, and Compare and every
 * ordering operator build on it. Cross-type operators link the flow to Volumen, Dichte,
 * Massenstrom, Fläche and StrömungsGeschwindigkeit, and VolumenstromExtensions sums sequences of
 * flows.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Converters.TypeConverters;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Domaintypes.Hydraulik
{
	[Serializable]
	[TypeConverter(typeof(VolumenstromConverter))]
	[DataContract]
	public struct Volumenstrom : IComparable, IFormattable, IInSiBasisEinheitenConvertible
	{
		#region Public Static Properties

		public static Volumenstrom Zero { get { return _zero; } }

		#endregion

		#region Public Properties

		[FormatProvider(FormatBezeichner = "IGH", DefaultFormatString = "{0:IGH2}", EinheitenZeichen = "gph")]
		public double InImperialGallonsPerH
		{
			// An imperial gallon is 4.54609 litres, so 4.54609 l/h reads as 1 here.
			get { return InLtrProH / 4.54609; }
		}

		[FormatProvider(FormatBezeichner = "IGM", DefaultFormatString = "{0:IGM2}", EinheitenZeichen = "gpm")]
		public double InImperialGallonsPerMin
		{
			get { return InLtrProMin / 4.54609; }
		}

		[FormatProvider(FormatBezeichner = "IGS", DefaultFormatString = "{0:IGS3}", EinheitenZeichen = "gps")]
		public double InImperialGallonsPerSec
		{
			get { return InLtrProSek / 4.54609; }
		}

		[FormatProvider(FormatBezeichner = "LH", DefaultFormatString = "{0:LH2}", EinheitenZeichen = "l/h")]
		public double InLtrProH
		{
			// Example: 0.001 m³/s times 3,600,000 is 3600 l/h.
			get { return _value * Faktor_Base_To_LtrProH; }
		}

		[FormatProvider(FormatBezeichner = "LM", DefaultFormatString = "{0:LM2}", EinheitenZeichen = "l/min")]
		public double InLtrProMin
		{
			get { return _value * Faktor_Base_To_LtrProMin; }
		}

		/// <summary>
		/// This property is the struct's only data member, so data contract serialization writes
		/// and reads the flow in litres per second and leaves it out when it is zero. The setter
		/// converts the value back to m³/s.
		/// </summary>
		[FormatProvider(FormatBezeichner = "LS", DefaultFormatString = "{0:LS2}", EinheitenZeichen = "l/s")]
		[DataMember(EmitDefaultValue = false)]
		public double InLtrProSek
		{
			get { return _value * Faktor_Base_To_LtrProSek; }
			// Example: setting 2 l/s stores 0.002 m³/s.
			set { _value = value * Faktor_LtrProSek_To_Base; }
		}

		[FormatProvider(FormatBezeichner = "MH", DefaultFormatString = "{0:MH2}", EinheitenZeichen = "m³/h")]
		public double InM3ProH
		{
			get { return _value * Faktor_Base_To_M3ProH; }
		}

		[FormatProvider(FormatBezeichner = "MS", DefaultFormatString = "{0:MS2}", EinheitenZeichen = "m³/s")]
		public double InM3ProSec
		{
			get { return _value; }
		}

		public double InSiBasisEinheiten => _value;

		[FormatProvider(FormatBezeichner = "GH", DefaultFormatString = "{0:GH2}", EinheitenZeichen = "gph")]
		public double InUsGallonsPerH
		{
			// A US gallon is 3.785411784 litres. The gallon views divide the litre views rather
			// than scaling the stored value directly.
			get { return InLtrProH / 3.785411784; }
		}

		[FormatProvider(FormatBezeichner = "GM", DefaultFormatString = "{0:GM2}", EinheitenZeichen = "gpm")]
		public double InUsGallonsPerMin
		{
			get { return InLtrProMin / 3.785411784; }
		}

		[FormatProvider(FormatBezeichner = "GS", DefaultFormatString = "{0:GS2}", EinheitenZeichen = "gps")]
		public double InUsGallonsPerSec
		{
			get { return InLtrProSek / 3.785411784; }
		}

		#endregion

		#region Public Static methods

		public static int Compare(Volumenstrom l1, Volumenstrom l2)
		{
			// Equality is tested first, so flows within the tolerance compare as 0; only after
			// that are their raw values ordered.
			return (l1 == l2) ? 0 : (l1 > l2) ? 1 : -1;
		}

		[DomainTypeMethodInfo("IGH")]
		public static Volumenstrom FromImperialGallonsPerH(double volumenInGallonsPerH)
		{
			// Example: 1 imperial gallon per hour becomes 4.54609 l/h, which FromLtrProH then
			// scales by 1 / 3,600,000 to store m³/s.
			return FromLtrProH((volumenInGallonsPerH) * 4.54609);
		}

		[DomainTypeMethodInfo("IGM")]
		public static Volumenstrom FromImperialGallonsPerMin(double volumenInGallonsPerMin)
		{
			return FromLtrProMin((volumenInGallonsPerMin) * 4.54609);
		}

		[DomainTypeMethodInfo("IGS")]
		public static Volumenstrom FromImperialGallonsPerSec(double volumenInGallonsPerSec)
		{
			return FromLtrProSek(volumenInGallonsPerSec * 4.54609);
		}

		[DomainTypeMethodInfo("LH")]
		public static Volumenstrom FromLtrProH(double volumenInLtrProH)
		{
			return new Volumenstrom(volumenInLtrProH * Faktor_LtrProH_To_Base);
		}

		[DomainTypeMethodInfo("LM")]
		public static Volumenstrom FromLtrProMin(double volumenInLtrProMin)
		{
			return new Volumenstrom(volumenInLtrProMin * Faktor_LtrProMin_To_Base);
		}

		[DomainTypeMethodInfo("LS")]
		public static Volumenstrom FromLtrProSek(double volumenInLtrProSek)
		{
			return new Volumenstrom(volumenInLtrProSek * Faktor_LtrProSek_To_Base);
		}

		[DomainTypeMethodInfo("MH")]
		public static Volumenstrom FromM3ProH(double volumenInM3ProH)
		{
			return new Volumenstrom(volumenInM3ProH * Faktor_M3ProH_To_Base);
		}

		[DomainTypeMethodInfo("MS")]
		public static Volumenstrom FromM3ProSec(double volumenInM3ProSec)
		{
			return new Volumenstrom(volumenInM3ProSec);
		}

		[DomainTypeMethodInfo("GH")]
		public static Volumenstrom FromUsGallonsPerH(double volumenInGallonsPerH)
		{
			// Works like the imperial factories but with 3.785411784 litres per gallon.
			return FromLtrProH(volumenInGallonsPerH * 3.785411784);
		}

		[DomainTypeMethodInfo("GM")]
		public static Volumenstrom FromUsGallonsPerMin(double volumenInGallonsPerMin)
		{
			return FromLtrProMin(volumenInGallonsPerMin * 3.785411784);
		}

		[DomainTypeMethodInfo("GS")]
		public static Volumenstrom FromUsGallonsPerSec(double volumenInGallonsPerSec)
		{
			return FromLtrProSek(volumenInGallonsPerSec * 3.785411784);
		}

		#endregion

		#region operators

		public static Volumenstrom operator -(Volumenstrom leftSide, Volumenstrom rightSide)
		{
			return new Volumenstrom(leftSide._value - rightSide._value);
		}

		public static bool operator !=(Volumenstrom leftSide, Volumenstrom rightSide)
		{
			return !(leftSide == rightSide);
		}

		public static Volumenstrom operator *(Volumenstrom leftSide, double value)
		{
			return new Volumenstrom(leftSide.InM3ProSec * value);
		}

		public static Volumen operator *(Volumenstrom leftSide, TimeSpan rightSide)
		{
			// Multiplies m³/s by the span's TotalSeconds: 0.002 m³/s over one minute gives 0.12
			// m³. A negative span gives a negative volume.
			return Volumen.FromM3(leftSide.InM3ProSec * rightSide.TotalSeconds);
		}


		public static Massenstrom operator *(Volumenstrom leftSide, Dichte rightSide)
		{
			// m³/s times kg/m³ gives kg/s: 0.001 m³/s at 1000 kg/m³ is 1 kg/s.
			return Massenstrom.FromKgProSec(leftSide.InM3ProSec * rightSide.InKgProM3);
		}

		public static Volumenstrom operator /(Volumenstrom leftSide, double value)
		{
			return new Volumenstrom(leftSide.InM3ProSec / value);
		}

		public static double operator /(Volumenstrom leftSide, Volumenstrom rightSide)
		{
			return leftSide._value / rightSide._value;
		}

		public static TimeSpan operator /(Volumen leftSide, Volumenstrom rightSide)
		{
			// Gives the time needed to move a volume at this flow, worked out in litres: 120 l at
			// 2 l/s takes 60 s. A zero flow gives an infinite or NaN quotient, and
			// TimeSpan.FromSeconds throws an exception for either.
			return TimeSpan.FromSeconds(leftSide.InLtr / rightSide.InLtrProSek);
		}

		public static Volumenstrom operator +(Volumenstrom leftSide, Volumenstrom rightSide)
		{
			return new Volumenstrom(leftSide._value + rightSide._value);
		}

		public static bool operator <(Volumenstrom leftSide, Volumenstrom rightSide)
		{
			return !(leftSide >= rightSide);
		}

		public static bool operator <=(Volumenstrom leftSide, Volumenstrom rightSide)
		{
			return leftSide == rightSide || leftSide < rightSide;
		}

		public static bool operator ==(Volumenstrom leftSide, Volumenstrom rightSide)
		{
			return leftSide.Equals(rightSide);
		}

		public static bool operator >(Volumenstrom leftSide, Volumenstrom rightSide)
		{
			// Inequality is checked first, so > stays false for flows within the tolerance.
			return leftSide != rightSide && leftSide._value > rightSide._value;
		}

		public static bool operator >=(Volumenstrom leftSide, Volumenstrom rightSide)
		{
			return leftSide == rightSide || leftSide > rightSide;
		}

		#endregion

		#region Public methods

		public int CompareTo(object value)
		{
			// Unboxing throws for null or for a boxed value of any other type.
			return Compare(this, (Volumenstrom)value);
		}

		public int CompareTo(Volumenstrom value)
		{
			return Compare(this, value);
		}

		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType()) return false;

			var valueToCompare = (Volumenstrom)obj;
			// Compares in m³/s: 3600 l/h and 3600.0005 l/h differ by 0.0005 l/h, which is inside
			// the 0.001 l/h tolerance, so they are equal.
			return Math.Abs(valueToCompare.InM3ProSec - InM3ProSec) <= Tolerance;
		}

		public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
		{
			return new Volumenstrom(valueInSiBasisEinheiten);
		}

		public override int GetHashCode()
		{
			// Equals vergleicht mit Toleranz (nicht transitiv), daher gleicher Hash für alle Werte.
			return 0;
		}

		public StrömungsGeschwindigkeit GetStrömungsGeschwindigkeit(Fläche querschnitt)
		{
			// Velocity is flow divided by cross-section: 0.01 m³/s through 0.005 m² gives 2 m/s. A
			// zero area gives infinity or NaN.
			return StrömungsGeschwindigkeit.FromMeterProSec(InM3ProSec / querschnitt.InM2);
		}

		public override string ToString()
		{
			return ToString(null, null);
		}

		public string ToString(string format, IFormatProvider formatProvider)
		{
			// The formatProvider argument is not used; a new DomainTypesFormatProvider formats the
			// struct itself.
			var provider = new DomainTypesFormatProvider();
			return provider.Format(format, this, provider);
		}

		#endregion

		#region Private ctor
		private Volumenstrom(double volumenstrom)
		{
			_value = volumenstrom;
		}
		#endregion

		/// <summary>
		/// Built through FromM3ProSec, which stores 0 unchanged.
		/// </summary>
		private static readonly Volumenstrom _zero = FromM3ProSec(0);

		#region Public Constants

		/// <summary>
		/// The factors come in reciprocal pairs: each Base_To_X multiplies stored m³/s into unit X,
		/// and the matching X_To_Base scales back, for example 3600 × 1000 against 1 / 3600000.
		/// </summary>
		internal const double Faktor_Base_To_LtrProH = 3600 * 1000;
		internal const double Faktor_Base_To_LtrProMin = 60 * 1000;
		internal const double Faktor_Base_To_LtrProSek = 1000;
		internal const double Faktor_Base_To_M3ProH = 3600;
		internal const double Faktor_LtrProH_To_Base = 1 / 3600000d;
		internal const double Faktor_LtrProMin_To_Base = 1 / 60000d;
		internal const double Faktor_LtrProSek_To_Base = 1 / 1000d;
		internal const double Faktor_M3ProH_To_Base = 1 / 3600d;

		/// <summary>
		/// Tolerance in m³/s, equal to 0.001 l/h converted with the same 1 / 3600000 factor that
		/// FromLtrProH uses.
		/// </summary>
		public const double Tolerance = 0.001 / 3600000d;

		#endregion

		#region Private Fields

		private double _value;
		#endregion
	}

	public static class VolumenstromExtensions
	{
		public static Volumenstrom Sum(this System.Collections.Generic.IEnumerable<Volumenstrom> volumenströme)
		{
			// Any is checked first because Aggregate without a seed throws on an empty sequence,
			// so an empty sequence yields Zero. The sequence is enumerated twice, so a lazily
			// produced source runs twice.
			return volumenströme.Any() ? volumenströme.Aggregate((d1, d2) => d1 + d2) : Volumenstrom.Zero;
		}

		public static Volumenstrom Sum<TSource>(this System.Collections.Generic.IEnumerable<TSource> source, Func<TSource, Volumenstrom> selector)
		{
			// Projects each element through the selector, then sums the results with the
			// Volumenstrom Sum overload above.
			return source.Select(selector).Sum();
		}
	}
}
