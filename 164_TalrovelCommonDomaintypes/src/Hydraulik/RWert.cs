/*
 * Holds a pressure gradient as one double in Pa/m and converts it both ways to hPa/m and psi/ft
 * through paired factor constants. Values come from the public constructor, the From methods or
 * FromSiBasisEinheiten, and each of these stores Pa/m either unchanged or scaled. Equals treats
 * values within 1 Pa/m of each other as equal, and every comparison operator and Compare build on
 * it, so two values are ordered only when their gap exceeds that tolerance. Text output goes
 * through a DomainTypesFormatProvider, which is handed the struct itself.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Converters.TypeConverters;

namespace Talrovel.Common.Domaintypes.Hydraulik
{
	[Serializable]
	[TypeConverter(typeof(RWertConverter))]
	public struct RWert : IComparable, IInSiBasisEinheitenConvertible, IFormattable
	{
		#region Public Constants

		internal const double Faktor_Base_To_HPaProM = 0.01;
		internal const double Faktor_HPaProM_To_Base = 100;

		/// <summary>
		/// The two psi/ft factors are reciprocals: 1 / 4.42e-5 is 22624.434..., so 1 psi/ft read in
		/// with FromPsiProFt comes back as 1 psi/ft from InPsiProFt.
		/// </summary>
		internal const double Faktor_PsiProFt_To_Base = 22624.43438914027;
		internal const double Faktor_Base_To_PsiProFt = 4.42e-5;

		#endregion

		#region Public Static Properties

		public static RWert Zero => _zero;

		#endregion

		#region Public Properties

		[FormatProvider(FormatBezeichner = "PSIPFT", DefaultFormatString = "{0:PSIPFT4}", EinheitenZeichen = "psi/ft")]
		public double InPsiProFt => _value * Faktor_Base_To_PsiProFt;

		[FormatProvider(FormatBezeichner = "HPPM", DefaultFormatString = "{0:HPPM2}", EinheitenZeichen = "hPa/m")]
		public double InHPaProM => _value * Faktor_Base_To_HPaProM;

		[FormatProvider(FormatBezeichner = "PPM", DefaultFormatString = "{0:PPM1}", EinheitenZeichen = "Pa/m")]
		public double InPaProM => _value;

		public double Value
		{
			get { return _value; }
			set
			{
				_value = value;
			}
		}

		#endregion

		#region ctor

		/// <summary>
		/// Takes the value in Pa/m with no range check, so negative or NaN inputs are stored as
		/// given.
		/// </summary>
		public RWert(double rWert)
		{
			_value = rWert;
		}

		#endregion

		#region IComparable

		public int CompareTo(object value)
		{
			// Unboxing throws a NullReferenceException for null and an InvalidCastException for a
			// boxed value of any other type, so only boxed RWert values are accepted.
			return Compare(this, (RWert)value);
		}

		#endregion

		#region Public Static Methods

		[DomainTypeMethodInfo("HPPM")]
		public static RWert FromHPaProM(double rWertInHPaProM)
		{
			return new RWert(rWertInHPaProM * Faktor_HPaProM_To_Base);
		}

		[DomainTypeMethodInfo("PPM")]
		public static RWert FromPaProM(double rWertInPaProM)
		{
			return new RWert(rWertInPaProM);
		}

		[DomainTypeMethodInfo("PSIPFT")]
		public static RWert FromPsiProFt(double rWertInPsiProFt)
		{
			return new RWert(rWertInPsiProFt * Faktor_PsiProFt_To_Base);
		}

		#endregion

		#region Public Methods

		#region overriden Object Methods

		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType()) return false;
			double valueToCompare = ((RWert)obj).Value;
			// Example: 100 and 100.8 Pa/m differ by 0.8, which is within the tolerance of 1, so
			// they are equal. Equality can chain this way: 100 equals 100.8 and 100.8 equals
			// 101.6, while 100 and 101.6 are not equal.
			return Math.Abs(valueToCompare - Value) <= Tolerance;
		}

		public override int GetHashCode()
		{
			// Equals compares within a tolerance, so equal values must share one hash code.
			return 0;
		}

		public override string ToString()
		{
			return ToString(null, null);
		}

		#endregion

		public string ToString(string format, IFormatProvider formatProvider)
		{
			var provider = new DomainTypesFormatProvider();
			return provider.Format(format, this, provider);
		}

		public static int Compare(RWert l1, RWert l2)
		{
			// Equality is checked first, so values inside the tolerance give 0 before their raw
			// values are ordered.
			if (l1 == l2) return 0;
			return (l1 > l2) ? 1 : -1;
		}

		public int CompareTo(RWert value)
		{
			return Compare(this, value);
		}

		#endregion

		#region operators

		public static bool operator ==(RWert leftSide, RWert rightSide)
		{
			return leftSide.Equals(rightSide);
		}

		public static bool operator !=(RWert leftSide, RWert rightSide)
		{
			return !(leftSide == rightSide);
		}

		public static bool operator >(RWert leftSide, RWert rightSide)
		{
			// Inequality is checked first, so > stays false for values within 1 Pa/m; for example,
			// 100.5 is not greater than 100.
			return leftSide != rightSide && leftSide._value > rightSide._value;
		}

		public static bool operator >=(RWert leftSide, RWert rightSide)
		{
			return leftSide == rightSide || leftSide > rightSide;
		}

		public static bool operator <(RWert leftSide, RWert rightSide)
		{
			// Defined as the negation of >=, so < has the same tolerance as the other operators.
			return !(leftSide >= rightSide);
		}

		public static bool operator <=(RWert leftSide, RWert rightSide)
		{
			return leftSide == rightSide || leftSide < rightSide;
		}

		public static RWert operator +(RWert leftSide, RWert rightSide)
		{
			return new RWert(leftSide._value + rightSide._value);
		}

		public static RWert operator -(RWert leftSide, RWert rightSide)
		{
			return new RWert(leftSide._value - rightSide._value);
		}

		public static RWert operator *(RWert leftSide, double value)
		{
			return new RWert(leftSide.Value * value);
		}

		public static RWert operator /(RWert leftSide, double value)
		{
			return new RWert(leftSide.Value / value);
		}

		public static double operator /(RWert leftSide, RWert rightSide)
		{
			// Returns a plain ratio; dividing by a zero RWert gives infinity or NaN under double
			// arithmetic.
			return leftSide._value / rightSide._value;
		}

		#endregion

		#region IInSiBasisEinheitenConvertible

		public double InSiBasisEinheiten => _value;

		public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
		{
			return new RWert(valueInSiBasisEinheiten);
		}
		#endregion

		#region Private Static Fields
		private static readonly RWert _zero = new RWert(0);

		#endregion

		#region Private Fields

		/// <summary>
		/// Tolerance in Pa/m, used by Equals and through it by Compare and every comparison
		/// operator.
		/// </summary>
		const double Tolerance = 1;
		private double _value;

		#endregion
	}
}
