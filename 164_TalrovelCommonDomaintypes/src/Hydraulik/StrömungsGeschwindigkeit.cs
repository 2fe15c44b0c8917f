/*
 * Represents a flow velocity stored as one double in m/s, with conversions to and from feet per
 * second and yards per second using 0.3048 m and 0.9144 m. The constructor is private, so values
 * enter only through the From methods, Zero, FromSiBasisEinheiten or the arithmetic operators.
 * Equals treats velocities within 0.001 m/s as equal, and Compare and the ordering operators build
 * on that equality. GetVolumenstrom multiplies the velocity by a pipe cross-section to produce a
 * Volumenstrom, the reverse of Volumenstrom.GetStrömungsGeschwindigkeit.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using Talrovel.Common.Domaintypes.Converters.TypeConverters;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Common.Domaintypes.Hydraulik
{
	[Serializable]
	[TypeConverter(typeof(StrömungsGeschwindigkeitConverter))]
	public struct StrömungsGeschwindigkeit : IComparable, IFormattable, IInSiBasisEinheitenConvertible
	{
		#region Public Static Properties

		public static StrömungsGeschwindigkeit Zero => _zero;

		#endregion
		#region Public Properties

		[FormatProvider(FormatBezeichner = "FTS", DefaultFormatString = "{0:FT1}", EinheitenZeichen = "ft./s")]
		public double InFeetPerSec => InMeterProSec / 0.3048;

		[FormatProvider(FormatBezeichner = "MS", DefaultFormatString = "{0:MS2}", EinheitenZeichen = "m/s")]
		public double InMeterProSec
		{
			get { return _value; }
			// The setter writes m/s straight into the stored value without any range check.
			set { _value = value; }
		}

		public double InSiBasisEinheiten => _value;

		[FormatProvider(FormatBezeichner = "YDS", DefaultFormatString = "{0:YD2}", EinheitenZeichen = "yd./s")]
		public double InYardPerSec => InMeterProSec / 0.9144;

		#endregion

		#region Public Static Methods

		public static int Compare(StrömungsGeschwindigkeit l1, StrömungsGeschwindigkeit l2)
		{
			if (l1 == l2) return 0;
			return (l1 > l2) ? 1 : -1;
		}

		[DomainTypeMethodInfo("FTS")]
		public static StrömungsGeschwindigkeit FromFeetPerSec(double velocityInFeetPerSec)
		{
			// Converts to m/s first (10 ft/s becomes 3.048 m/s) and then hands the result to
			// FromMeterProSec.
			return FromMeterProSec(velocityInFeetPerSec * 0.3048);
		}

		[DomainTypeMethodInfo("MS")]
		public static StrömungsGeschwindigkeit FromMeterProSec(double velocityInMeterPerSec)
		{
			return new StrömungsGeschwindigkeit(velocityInMeterPerSec);
		}

		[DomainTypeMethodInfo("YDS")]
		public static StrömungsGeschwindigkeit FromYardPerSec(double velocityInYardPerSec)
		{
			return FromMeterProSec(velocityInYardPerSec * 0.9144);
		}

		#endregion

		#region Private ctor

		/// <summary>
		/// Private, so callers build values through the unit-named factory methods.
		/// </summary>
		private StrömungsGeschwindigkeit(double strömungsGeschwindigkeit)
		{
			_value = strömungsGeschwindigkeit;
		}

		#endregion

		#region Public Methods

		#region operator overloading

		public static StrömungsGeschwindigkeit operator -(StrömungsGeschwindigkeit leftSide, StrömungsGeschwindigkeit rightSide)
		{
			return new StrömungsGeschwindigkeit(leftSide._value - rightSide._value);
		}

		public static bool operator !=(StrömungsGeschwindigkeit leftSide, StrömungsGeschwindigkeit rightSide)
		{
			return !(leftSide == rightSide);
		}

		public static StrömungsGeschwindigkeit operator *(StrömungsGeschwindigkeit leftSide, double value)
		{
			return new StrömungsGeschwindigkeit(leftSide.InMeterProSec * value);
		}

		public static StrömungsGeschwindigkeit operator /(StrömungsGeschwindigkeit leftSide, double value)
		{
			return new StrömungsGeschwindigkeit(leftSide.InMeterProSec / value);
		}

		public static double operator /(StrömungsGeschwindigkeit leftSide, StrömungsGeschwindigkeit rightSide)
		{
			return leftSide._value / rightSide._value;
		}

		public static StrömungsGeschwindigkeit operator +(StrömungsGeschwindigkeit leftSide, StrömungsGeschwindigkeit rightSide)
		{
			return new StrömungsGeschwindigkeit(leftSide._value + rightSide._value);
		}

		public static bool operator <(StrömungsGeschwindigkeit leftSide, StrömungsGeschwindigkeit rightSide)
		{
			return !(leftSide >= rightSide);
		}

		public static bool operator <=(StrömungsGeschwindigkeit leftSide, StrömungsGeschwindigkeit rightSide)
		{
			return leftSide == rightSide || leftSide < rightSide;
		}

		public static bool operator ==(StrömungsGeschwindigkeit leftSide, StrömungsGeschwindigkeit rightSide)
		{
			return leftSide.Equals(rightSide);
		}

		public static bool operator >(StrömungsGeschwindigkeit leftSide, StrömungsGeschwindigkeit rightSide)
		{
			// Inequality is checked first, so velocities within 0.001 m/s never count as greater;
			// for example, 1.0005 m/s is not greater than 1.0 m/s.
			return leftSide != rightSide && leftSide._value > rightSide._value;
		}

		public static bool operator >=(StrömungsGeschwindigkeit leftSide, StrömungsGeschwindigkeit rightSide)
		{
			return leftSide == rightSide || leftSide > rightSide;
		}

		#endregion

		#region IComparable

		public int CompareTo(object value)
		{
			// Unboxing throws for null or for a boxed value of any other type.
			return Compare(this, (StrömungsGeschwindigkeit)value);
		}

		public int CompareTo(StrömungsGeschwindigkeit value)
		{
			return Compare(this, value);
		}

		#endregion

		#region overriden Object Methods

		public override bool Equals(object obj)
		{
			if (obj == null || GetType() != obj.GetType()) return false;
			var valueToCompare = (StrömungsGeschwindigkeit)obj;
			// Compares in m/s against Tolerance. Nearby values can chain, so a == b and b == c do
			// not imply a == c.
			return Math.Abs(valueToCompare.InMeterProSec - InMeterProSec) <= Tolerance;
		}

		#endregion

		#region IInSiBasisEinheitenConvertible

		public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
		{
			return new StrömungsGeschwindigkeit(valueInSiBasisEinheiten);
		}

		#endregion

		#region object implementation

		public override int GetHashCode()
		{
			// Equals uses a tolerance, and any two values it treats as equal must share a hash
			// code. A hash derived from each value could not guarantee that, so every value hashes
			// to 0.
			return 0;
		}

		#endregion

		public Volumenstrom GetVolumenstrom(Durchmesser innendurchmesser)
		{
			// Volume flow is cross-section area times velocity: 0.005 m² at 2 m/s gives 0.01 m³/s.
			return Volumenstrom.FromM3ProSec(innendurchmesser.Querschnitt.InM2 * InMeterProSec);
		}

		public string ToString(string format, IFormatProvider formatProvider)
		{
			// The formatProvider argument is not used; a new DomainTypesFormatProvider formats the
			// struct, with a null format when called through ToString().
			var provider = new DomainTypesFormatProvider();
			return provider.Format(format, this, provider);
		}

		public override string ToString()
		{
			return ToString(null, null);
		}

		#endregion

		#region Private Static Fields
		private static readonly StrömungsGeschwindigkeit _zero = new StrömungsGeschwindigkeit(0);
		#endregion

		#region Private Fields

		/// <summary>
		/// Tolerance in m/s, used only by Equals and through it by Compare and every comparison
		/// operator.
		/// </summary>
		private const double Tolerance = 0.001;

		private double _value;

		#endregion
	}
}
