/*
 * Holds a pipe heat transfer coefficient as one double in W/(m*K), and every factory, property and
 * operator reads or writes that one field. Imperial input is multiplied by the BTU factor on the
 * way in and divided by it on the way out, so a round trip returns the original number up to
 * floating-point rounding. Equality treats values within 0.001 as the same. Compare and the
 * ordering operators are built on that equality, so values that close never order against each
 * other. Formatting is handed to DomainTypesFormatProvider together with this instance.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Converters.TypeConverters;
using Math = System.Math;

namespace Talrovel.Common.Domaintypes.Thermodynamik
{
	/// <summary>
	/// Wärmedurchgungskoeffizient Rohr (Heat transfer coefficient tube).
	/// </summary>
    [Serializable]
	[DataContract]
	[TypeConverter(typeof(WärmeDurchgungskoeffizientRohrConverter))]
	public struct WärmeDurchgungskoeffizientRohr : IComparable, IFormattable, IInSiBasisEinheitenConvertible
	{
		/// <summary>
		/// Serialized member that reads and writes the same field as InWattProMeterKelvin, so the
		/// stored number is always the metric value.
		/// </summary>
		[DataMember]
		internal double Value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Shared instance with a stored value of 0.0; because this is a struct, callers receive a
		/// copy.
		/// </summary>
		public static WärmeDurchgungskoeffizientRohr Zero
		{
			get
			{
				return _zero;
			}
		}

		public WärmeDurchgungskoeffizientRohr(double wärmedurchgungskoeffizient)
		{
			_value = wärmedurchgungskoeffizient;
		}

		[DomainTypeMethodInfo("WMK")]
		public static WärmeDurchgungskoeffizientRohr FromWattProMeterUndKelvin(double wärmedurchgungskoeffizient)
		{
			return new WärmeDurchgungskoeffizientRohr(wärmedurchgungskoeffizient);
		}

		[DomainTypeMethodInfo("HTCP")]
		public static WärmeDurchgungskoeffizientRohr FromBtuProHFtF(double wärmeDurchgungskoeffizientRohrInBtuProHFtF)
		{
			// The input is multiplied by the factor before it is stored: an input of 100 is stored
			// as 100 * 1.73073466637139 = 173.073466637139.
			return new WärmeDurchgungskoeffizientRohr(wärmeDurchgungskoeffizientRohrInBtuProHFtF * Factor_BtuProHFtF_To_MetrischBaseUnit);
		}

		[FormatProvider(FormatBezeichner = "WMK", DefaultFormatString = "{0:WMK2}", EinheitenZeichen = "W/(m*K)")]
		public double InWattProMeterKelvin
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		[FormatProvider(FormatBezeichner = "HTCP", DefaultFormatString = "{0:HTCP2}", EinheitenZeichen = "BTU/(h·ft·°F)")]
		public double InBtuProHFtF
		{
			get
			{
				// Reverses FromBtuProHFtF: a stored 173.073466637139 divided by 1.73073466637139 gives back 100.
				return _value/Factor_BtuProHFtF_To_MetrischBaseUnit;
			}
		}

		#region IComparable members.

		public int CompareTo(object value)
		{
			// The unboxing cast throws for any argument that is not this struct, including null.
			return Compare(this, (WärmeDurchgungskoeffizientRohr)value);
		}

		#endregion 

		#region Overrides object

		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			var wärmeDurchgangskoeffizientRohr = (WärmeDurchgungskoeffizientRohr)obj;
			// Equality allows for tolerance: 1.0 and 1.0005 are equal, while 1.0 and 1.002 are
			// not.
			return Math.Abs(wärmeDurchgangskoeffizientRohr.Value - Value) <= Tolerance;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		#endregion

		#region IFormattable Members

		public string ToString(string format, IFormatProvider formatProvider)
		{
			// The formatProvider argument is not used; a new DomainTypesFormatProvider formats
			// this value with the given format string.
			var formatter = new DomainTypesFormatProvider();
			return formatter.Format(format, this, formatter);
		}


		public override string ToString()
		{
			return ToString(null, null);
		}

		#endregion 

		#region Static methods

		public static int Compare(WärmeDurchgungskoeffizientRohr l1, WärmeDurchgungskoeffizientRohr l2)
		{
			// Equality is checked first so that values within tolerance give 0 instead of an
			// order; for example, Compare(1.0, 1.002) returns -1.
			if (l1 == l2)
			{
				return 0;
			}

			return l1 > l2 ? 1 : -1;
		}

		#endregion

		#region IComparable members

		public int CompareTo(WärmeDurchgungskoeffizientRohr value)
		{
			return Compare(this, value);
		}

		#endregion


		#region Operators

		public static bool operator ==(WärmeDurchgungskoeffizientRohr leftSide, WärmeDurchgungskoeffizientRohr rightSide)
		{
			return leftSide.Equals(rightSide);
		}

		public static bool operator !=(WärmeDurchgungskoeffizientRohr leftSide, WärmeDurchgungskoeffizientRohr rightSide)
		{
			return !(leftSide == rightSide);
		}

		public static bool operator >(WärmeDurchgungskoeffizientRohr leftSide, WärmeDurchgungskoeffizientRohr rightSide)
		{
			// The values must differ by more than the tolerance, so 1.0005 > 1.0 is false.
			return leftSide != rightSide && leftSide._value > rightSide._value;
		}

		public static bool operator >=(WärmeDurchgungskoeffizientRohr leftSide, WärmeDurchgungskoeffizientRohr rightSide)
		{
			return leftSide == rightSide || leftSide > rightSide;
		}

		public static bool operator <(WärmeDurchgungskoeffizientRohr leftSide, WärmeDurchgungskoeffizientRohr rightSide)
		{
			// Defined as the negation of >=, so it handles tolerance the same way.
			return !(leftSide >= rightSide);
		}

		public static bool operator <=(WärmeDurchgungskoeffizientRohr leftSide, WärmeDurchgungskoeffizientRohr rightSide)
		{
			return leftSide == rightSide || leftSide < rightSide;
		}

		public static WärmeDurchgungskoeffizientRohr operator +(WärmeDurchgungskoeffizientRohr leftSide, WärmeDurchgungskoeffizientRohr rightSide)
		{
			return new WärmeDurchgungskoeffizientRohr(leftSide._value + rightSide._value);
		}

		public static WärmeDurchgungskoeffizientRohr operator -(WärmeDurchgungskoeffizientRohr leftSide, WärmeDurchgungskoeffizientRohr rightSide)
		{
			// There is no range check, so the result can be a negative coefficient.
			return new WärmeDurchgungskoeffizientRohr(leftSide._value - rightSide._value);
		}

		public static WärmeDurchgungskoeffizientRohr operator *(WärmeDurchgungskoeffizientRohr leftSide, double value)
		{
			return new WärmeDurchgungskoeffizientRohr(leftSide.Value*value);
		}

		public static WärmeDurchgungskoeffizientRohr operator /(WärmeDurchgungskoeffizientRohr leftSide, double value)
		{
			// Dividing by 0 follows double arithmetic and yields infinity or NaN instead of
			// throwing.
			return new WärmeDurchgungskoeffizientRohr(leftSide.Value/value);
		}

		public static double operator /(WärmeDurchgungskoeffizientRohr leftSide, WärmeDurchgungskoeffizientRohr rightSide)
		{
			// Ratio of the two stored metric values, which is a plain number with no unit.
			return leftSide._value/rightSide._value;
		}

		#endregion

        #region IInSiBasisEinheitenConvertible

        /// <summary>
        /// The stored value is already in the SI base unit, so no conversion is applied.
        /// </summary>
        public double InSiBasisEinheiten => _value;

        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten) => new WärmeDurchgungskoeffizientRohr(valueInSiBasisEinheiten);

        #endregion 

        /// <summary>
        /// Applied in FromBtuProHFtF and reversed in InBtuProHFtF; round trips hold only while both
        /// use this same constant.
        /// </summary>
        internal const double Factor_BtuProHFtF_To_MetrischBaseUnit = 1.73073466637139;
		/// <summary>
		/// Absolute allowance in W/(m*K) used by Equals and, through it, by every comparison
		/// operator.
		/// </summary>
		private const double Tolerance = 0.001;
        private double _value;
		private static readonly WärmeDurchgungskoeffizientRohr _zero = new WärmeDurchgungskoeffizientRohr(0.0);
	}
}
