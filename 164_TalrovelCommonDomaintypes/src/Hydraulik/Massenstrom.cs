/*
 * Massenstrom holds a mass flow as one double in kg/s. The From* factories scale other units into
 * kg/s, and the In* properties scale it back out by constant factors. Equality uses Tolerance, and
 * Compare and every ordering operator are built on ==, so values within Tolerance count as equal
 * and neither is greater. Arithmetic works on the raw kg/s value. Dividing by Dichte produces a
 * Volumenstrom. MassenstromExtensions adds up sequences and returns Zero when the sequence is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Domaintypes.Hydraulik
{
	[Serializable]
	public struct Massenstrom : IComparable, IFormattable, IInSiBasisEinheitenConvertible
	{
		/// <summary>
		/// This constant may refer to Faktor_Base_To_KgProMin, which is declared below it, because
		/// C# resolves constants independently of their order. Example: FromKgProMin(120) stores
		/// 120 * (1/60) = 2 kg/s.
		/// </summary>
		internal const double Faktor_KgProMin_To_Base = 1/Faktor_Base_To_KgProMin;
		internal const double Faktor_Base_To_KgProMin = 60;

		internal const double Faktor_KgProH_To_Base = 1/Faktor_Base_To_KgProH;
		internal const double Faktor_Base_To_KgProH = 3600;

		/// <summary>
		/// This is written as a literal rather than as 1/Faktor_Base_To_LbProSec, but its value is
		/// that reciprocal, so lb/s converts in and out consistently.
		/// </summary>
		internal const double Faktor_LbProSec_To_Base = 0.45359702440351990301474297606616/1;
		internal const double Faktor_Base_To_LbProSec = 2.2046;

		internal const double Faktor_LbProMin_To_Base = 1/Faktor_Base_To_LbProMin;
		internal const double Faktor_Base_To_LbProMin = 132.28;

		internal const double Faktor_LbProH_To_Base = 1/Faktor_Base_To_LbProH;
		internal const double Faktor_Base_To_LbProH = 7936.64;

		/// <summary>
		/// Tolerance is in kg/s. Equals uses it, and through Equals so do ==, != and every ordering
		/// operator.
		/// </summary>
		public const double Tolerance = 2.7777777777777776E-07;

		private static readonly Massenstrom _zero = new Massenstrom(0);

		private double _value;

		[FormatProvider(DefaultFormatString = "{0:LBH2}", FormatBezeichner = "LBH", EinheitenZeichen = "lb/h")]
		public double InLbProH
		{
			get { return _value*Faktor_Base_To_LbProH; }
		}

		[FormatProvider(DefaultFormatString = "{0:LBM2}", FormatBezeichner = "LBM", EinheitenZeichen = "lb/min")]
		public double InLbProMin
		{
			get { return _value*Faktor_Base_To_LbProMin; }
		}

		[FormatProvider(DefaultFormatString = "{0:LBS2}", FormatBezeichner = "LBS", EinheitenZeichen = "lb/s")]
		public double InLbProSec
		{
			get { return _value*Faktor_Base_To_LbProSec; }
		}

		[FormatProvider(DefaultFormatString = "{0:KGH2}", FormatBezeichner = "KGH", EinheitenZeichen = "kg/h")]
		public double InKgProH
		{
			get { return _value*Faktor_Base_To_KgProH; }
		}

		[FormatProvider(DefaultFormatString = "{0:KGM2}", FormatBezeichner = "KGM", EinheitenZeichen = "kg/min")]
		public double InKgProMin
		{
			get { return _value*Faktor_Base_To_KgProMin; }
		}

		[FormatProvider(DefaultFormatString = "{0:KGS2}", FormatBezeichner = "KGS", EinheitenZeichen = "kg/s")]
		public double InKgProSec
		{
			get { return _value; }
			set { _value = value; }
		}

		public static Massenstrom Zero
		{
			get { return _zero; }
		}

		/// <summary>
		/// The constructor is private, so callers must go through the From* factories.
		/// default(Massenstrom) is 0 kg/s, the same value as Zero.
		/// </summary>
		private Massenstrom(double massenstrom)
		{
			_value = massenstrom;
		}

		/// <summary>
		/// Unboxing a null argument or a non-Massenstrom argument throws, so only boxed Massenstrom
		/// values can be compared this way.
		/// </summary>
		public int CompareTo(object value)
		{
			return Compare(this, (Massenstrom) value);
		}

		[DomainTypeMethodInfo("LBS")]
		public static Massenstrom FromLbProSec(double massenstrom)
		{
			return new Massenstrom(massenstrom*Faktor_LbProSec_To_Base);
		}

		[DomainTypeMethodInfo("LBM")]
		public static Massenstrom FromLbProMin(double massenstrom)
		{
			return new Massenstrom(massenstrom*Faktor_LbProMin_To_Base);
		}

		[DomainTypeMethodInfo("LBH")]
		public static Massenstrom FromLbProH(double massenstrom)
		{
			return new Massenstrom(massenstrom*Faktor_LbProH_To_Base);
		}

		[DomainTypeMethodInfo("KGM")]
		public static Massenstrom FromKgProMin(double massenstrom)
		{
			return new Massenstrom(massenstrom*Faktor_KgProMin_To_Base);
		}

		[DomainTypeMethodInfo("KGH")]
		public static Massenstrom FromKgProH(double massenstrom)
		{
			return new Massenstrom(massenstrom*Faktor_KgProH_To_Base);
		}

		[DomainTypeMethodInfo("KGS")]
		public static Massenstrom FromKgProSec(double massenstrom)
		{
			return new Massenstrom(massenstrom);
		}

		/// <summary>
		/// Because this is a tolerance match, it is not transitive. Example: 1.0 and 1.0000002
		/// differ by 2E-07, which is at most Tolerance, so they are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			// If parameter is null return false.
			if ((obj == null) || (GetType() != obj.GetType()))
			{
				return false;
			}

			// Return true if the fields match:
			return (Math.Abs(((Massenstrom) obj).InKgProSec - InKgProSec) <= Tolerance);
		}

		public override int GetHashCode()
		{
			// Equals compares within a tolerance, so values that compare equal must share one hash code.
			return 0;
		}

		public string ToString(string format, IFormatProvider formatProvider)
		{
            var dtFormater = new DomainTypesFormatProvider();
			return dtFormater.Format(format, this, dtFormater);
		}

		public override string ToString()
		{
			return ToString(null, null);
		}

		/// <summary>
		/// Compare checks equality first, so a gap within Tolerance returns 0 even when the raw
		/// values differ.
		/// </summary>
		public static int Compare(Massenstrom l1, Massenstrom l2)
		{
			if (l1 == l2)
			{
				return 0;
			}
			if (l1 > l2)
			{
				return 1;
			}
			return -1;
		}

		public int CompareTo(Massenstrom value)
		{
			return Compare(this, value);
		}

		public static bool operator ==(Massenstrom leftSide, Massenstrom rightSide)
		{
			return leftSide.Equals(rightSide);
		}

		public static bool operator !=(Massenstrom leftSide, Massenstrom rightSide)
		{
			return !(leftSide == rightSide);
		}

		/// <summary>
		/// The != guard keeps &gt; consistent with ==. With 1.0000002 and 1.0, neither value is
		/// greater than the other.
		/// </summary>
		public static bool operator >(Massenstrom leftSide, Massenstrom rightSide)
		{
			return (leftSide != rightSide && leftSide._value > rightSide._value);
		}

		public static bool operator >=(Massenstrom leftSide, Massenstrom rightSide)
		{
			return leftSide == rightSide || leftSide > rightSide;
		}

		/// <summary>
		/// &lt; is defined as the negation of &gt;=. It therefore inherits the tolerance band from
		/// == without comparing _value directly.
		/// </summary>
		public static bool operator <(Massenstrom leftSide, Massenstrom rightSide)
		{
			return !(leftSide >= rightSide);
		}

		public static bool operator <=(Massenstrom leftSide, Massenstrom rightSide)
		{
			return leftSide == rightSide || leftSide < rightSide;
		}

		public static Massenstrom operator +(Massenstrom leftSide, Massenstrom rightSide)
		{
			return new Massenstrom(leftSide._value + rightSide._value);
		}

		public static Massenstrom operator -(Massenstrom leftSide, Massenstrom rightSide)
		{
			return new Massenstrom(leftSide._value - rightSide._value);
		}

		public static Massenstrom operator *(Massenstrom leftSide, double value)
		{
			return new Massenstrom(leftSide.InKgProSec*value);
		}

		public static Massenstrom operator /(Massenstrom leftSide, double value)
		{
			return new Massenstrom(leftSide.InKgProSec/value);
		}

		public static double operator /(Massenstrom leftSide, Massenstrom rightSide)
		{
			return (leftSide._value/rightSide._value);
		}

		/// <summary>
		/// Dividing kg/s by kg/m³ gives m³/s. Example: 2 kg/s divided by a Dichte of 1000 kg/m³
		/// gives 0.002 m³/s.
		/// </summary>
		public static Volumenstrom operator /(Massenstrom leftSide, Dichte rightSide)
		{
			return Volumenstrom.FromM3ProSec(leftSide.InKgProSec/rightSide.InKgProM3);
		}

		#region IInSiBasisEinheitenConvertible Member

		public double InSiBasisEinheiten
		{
			get { return _value; }
		}

		/// <summary>
		/// The argument is already in kg/s, so it is stored unchanged.
		/// </summary>
		public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
		{
			return new Massenstrom(valueInSiBasisEinheiten);
		}

		#endregion
	}

	public static class MassenstromExtensions
	{
		/// <summary>
		/// The Any check is needed because Aggregate without a seed throws on an empty sequence.
		/// The sequence is enumerated twice, once by Any and once by Aggregate.
		/// </summary>
		public static Massenstrom Sum(this IEnumerable<Massenstrom> massenströme)
		{
			if (!massenströme.Any())
			{
				return Massenstrom.Zero;
			}
			return massenströme.Aggregate((d1, d2) => d1 + d2);
		}

		/// <summary>
		/// Each element is projected to a Massenstrom and then summed by the overload above, so an
		/// empty source also returns Zero.
		/// </summary>
		public static Massenstrom Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, Massenstrom> selector)
		{
			return source.Select(selector).Sum();
		}
	}
}
