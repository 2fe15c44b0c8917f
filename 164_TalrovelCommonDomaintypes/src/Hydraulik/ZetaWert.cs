/*
 * Wraps a unitless number (its unit symbol is empty) as one double with no unit conversions:
 * FromBasiseinheit, the public constructor and FromSiBasisEinheiten all store the number as given.
 * Equals counts values within 0.001 as equal, and Compare and every ordering operator build on
 * that equality. ZetawertExtensions adds up the values of a sequence and returns Zero when the
 * sequence is empty.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Converters.TypeConverters;

namespace Talrovel.Common.Domaintypes.Hydraulik
{
	[Serializable]
	[TypeConverter(typeof(ZetaConverter))]
	[DataContract]
	public struct ZetaWert : IComparable, IFormattable, IInSiBasisEinheitenConvertible
	{
		#region Public Properties

		/// <summary>
		/// Value is the only data member, so it is serialized as a plain number and left out when
		/// it is zero.
		/// </summary>
		[FormatProvider(FormatBezeichner = "Z", DefaultFormatString = "{0:Z1}", EinheitenZeichen = "")]
		[DataMember(EmitDefaultValue = false)]
		public double Value
		{
			get { return _value; }
			set { _value = value; }
		}

		#endregion

		#region Public Static Methods

		[DomainTypeMethodInfo("Z")]
		public static ZetaWert FromBasiseinheit(double wert)
		{
			return new ZetaWert(wert);
		}

		public static ZetaWert Zero => _zero;

		#endregion

		#region ctor

		public ZetaWert(double zeta)
		{
			_value = zeta;
		}

		#endregion

		#region IComparable

		public int CompareTo(object value)
		{
			// Unboxing throws for null or for a boxed value of any other type.
			return Compare(this, (ZetaWert)value);
		}

		#endregion

		#region Public Methods

		#region overriden Object Methods

		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType()) return false;
			var valueToCompare = ((ZetaWert)obj).Value;
			// Example: 1.2 and 1.2008 differ by 0.0008, which is within the tolerance, so they are
			// equal.
			return Math.Abs(valueToCompare - Value) <= Tolerance;
		}

		public override int GetHashCode()
		{
			// A constant 0 keeps hash codes consistent with the tolerant Equals, since values it
			// calls equal must hash alike; as a result, every value lands in the same bucket of a
			// hashed collection.
			return 0;
		}

		public string ToString(string format, IFormatProvider formatProvider)
		{
			var provider = new DomainTypesFormatProvider();
			return provider.Format(format, this, provider);
		}

		public override string ToString()
		{
			return ToString(null, null);
		}

		#endregion

		public static int Compare(ZetaWert l1, ZetaWert l2)
		{
			// Equality is tested first, so values within 0.001 compare as 0 before their raw
			// values are ordered.
			if (l1 == l2) return 0;
			return (l1 > l2) ? 1 : -1;
		}

		public int CompareTo(ZetaWert value)
		{
			return Compare(this, value);
		}

		#endregion

		#region operators

		public static bool operator ==(ZetaWert leftSide, ZetaWert rightSide)
		{
			return leftSide.Equals(rightSide);
		}

		public static bool operator !=(ZetaWert leftSide, ZetaWert rightSide)
		{
			return !(leftSide == rightSide);
		}

		public static bool operator >(ZetaWert leftSide, ZetaWert rightSide)
		{
			// Inequality is checked first, so > stays false inside the tolerance; for example,
			// 1.0005 is not greater than 1.0.
			return leftSide != rightSide && leftSide._value > rightSide._value;
		}

		public static bool operator >=(ZetaWert leftSide, ZetaWert rightSide)
		{
			return leftSide == rightSide || leftSide > rightSide;
		}

		public static bool operator <(ZetaWert leftSide, ZetaWert rightSide)
		{
			return !(leftSide >= rightSide);
		}

		public static bool operator <=(ZetaWert leftSide, ZetaWert rightSide)
		{
			return leftSide == rightSide || leftSide < rightSide;
		}

		public static ZetaWert operator +(ZetaWert leftSide, ZetaWert rightSide)
		{
			return new ZetaWert(leftSide._value + rightSide._value);
		}

		public static ZetaWert operator -(ZetaWert leftSide, ZetaWert rightSide)
		{
			return new ZetaWert(leftSide._value - rightSide._value);
		}

		public static ZetaWert operator *(ZetaWert leftSide, double value)
		{
			return new ZetaWert(leftSide.Value * value);
		}

		public static ZetaWert operator /(ZetaWert leftSide, double value)
		{
			return new ZetaWert(leftSide.Value / value);
		}

		public static double operator /(ZetaWert leftSide, ZetaWert rightSide)
		{
			// Returns a plain ratio; dividing by a zero ZetaWert gives infinity or NaN.
			return leftSide._value / rightSide._value;
		}

		#endregion

		#region IInSiBasisEinheitenConvertible

		public double InSiBasisEinheiten => _value;

		public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
		{
			return new ZetaWert(valueInSiBasisEinheiten);
		}
		#endregion

		#region Private Static Fields
		private static readonly ZetaWert _zero = new ZetaWert(0);
		#endregion

		#region Private Fields
		/// <summary>
		/// Absolute tolerance used by Equals and through it by every comparison.
		/// </summary>
		const double Tolerance = 0.001;
		private double _value;
		#endregion
	}

	public static class ZetawertExtensions
	{
		public static ZetaWert Sum(this System.Collections.Generic.IEnumerable<ZetaWert> zetaWerte)
		{
			// Any guards Aggregate, which throws on an empty sequence without a seed; empty input
			// yields Zero, and the source is enumerated twice.
			return zetaWerte.Any() ? zetaWerte.Aggregate((d1, d2) => d1 + d2) : ZetaWert.Zero;
		}

		public static ZetaWert Sum<TSource>(this System.Collections.Generic.IEnumerable<TSource> source, Func<TSource, ZetaWert> selector)
		{
			// Projects each element through the selector, then uses the ZetaWert Sum overload
			// above.
			return source.Select(selector).Sum();
		}
	}
}
