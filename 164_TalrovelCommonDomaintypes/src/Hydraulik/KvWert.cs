using System;
using Talrovel.Common.Domaintypes.Attributes;

using Talrovel.Common.Domaintypes.Contracts;
using System.Runtime.Serialization;

namespace Talrovel.Common.Domaintypes.Hydraulik
{
	[Serializable]
	public struct KvWert : IComparable, IFormattable, IInSiBasisEinheitenConvertible
	{
		/// <summary>
		/// Member Variable Zero.
		/// </summary>
		private static readonly KvWert _zero = new KvWert {_value = 0};
        
		internal const double Faktor_Base_To_Gpm = 3459.6;
		internal const double Faktor_Base_To_M3ProH = 1 / Faktor_M3ProH_To_Base;
		internal const double Faktor_Base_To_UsGpm = 4161.599999999999;
		
		internal const double Faktor_Gpm_To_Base = 1 / Faktor_Base_To_Gpm;
		internal const double Faktor_M3ProH_To_Base = 1 / 3600.0;
		internal const double Faktor_UsGpm_To_Base = 0.00024029219530949635;
		
		
		/// <summary>
		///     Der aktuelle Wert in SI-Basiseinheit.
		/// </summary>
		double _value;

		/// <summary>
		///     Die Instanz des <see cref="KvWert" /> repräsentiert einen Volumenstrom in SI-Basiseinheiten.
		/// </summary>
		public KvWert(double kvWertInM3ProH)
		{
			_value = kvWertInM3ProH * Faktor_M3ProH_To_Base;
		}

		/// <summary>
		/// Member Variable Zero.
		/// </summary>
		public static KvWert Zero { get { return _zero; } }

		/// <summary>
		///     Die Wert des <see cref="KvWert" />s in GalPerM.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[FormatProvider(FormatBezeichner = "GPM", DefaultFormatString = "{0:GPM2}", EinheitenZeichen = "gpm")]
		public double InGalProM
		{
			get { return _value * Faktor_Base_To_Gpm; }
		}

		/// <summary>
		///     Der Wert des <see cref="KvWert" />s in L/h.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[FormatProvider(FormatBezeichner = "LH", DefaultFormatString = "{0:LH2}", EinheitenZeichen = "l/h")]
		public double InLProH
		{
			get { return _value * Faktor_Base_To_M3ProH * 1000; }
		}

		/// <summary>
		///     Der Wert des <see cref="KvWert" />s in M3ProH.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[FormatProvider(FormatBezeichner = "MH", DefaultFormatString = "{0:MH2}", EinheitenZeichen = "m³/h")]
		public double InM3ProH
		{
			get { return _value * Faktor_Base_To_M3ProH; }
		}

		/// <summary>
		///     Die Eigenschaft wird verwendet um den Wert auf Basis von SI-Basiseinheiten zu erhalten.
		/// </summary>
		public double InSiBasisEinheiten
		{
			get { return _value; }
		}

		/// <summary>
		///     Die Wert des <see cref="KvWert" />s in Gallonen per Minute.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		[FormatProvider(FormatBezeichner = "USGPM", DefaultFormatString = "{0:USGPM2}", EinheitenZeichen = "US gpm")]
		public double InUsGalProM
		{
			get { return _value * Faktor_Base_To_UsGpm; }
		}

		/// <summary>
		///     Property um den Wert des <see cref="KvWert" /> s zu erhalten oder zu setzen
		/// </summary>
		/// <value>Der Wert des <see cref="KvWert" />s.</value>
		[FormatProvider(FormatBezeichner = "MS", DefaultFormatString = "{0:MS2}", EinheitenZeichen = "m³/s")]
		public double Value
		{
			get { return this._value; }

			set { this._value = value; }
		}

		public static int Compare(KvWert l1, KvWert l2)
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

		/// <summary>
		///     Factory Methode um ein <see cref="KvWert" /> Objekt anhand von Gallonen per Minute anzulegen.
		/// </summary>
		/// <param name="cvWert"></param>
		/// <returns>Die <see cref="KvWert" />.</returns>
		[DomainTypeMethodInfo("GPM")]
		public static KvWert FromGalProM(double cvWert)
		{
			return new KvWert { _value = cvWert * Faktor_Gpm_To_Base };
		}

		/// <summary>
		///     Factory Methode um ein <see cref="KvWert" /> Objekt anhand von l/h anzulegen.
		/// </summary>
		/// <param name="kvWert"></param>
		/// <returns>Die <see cref="KvWert" />.</returns>
		[DomainTypeMethodInfo("LH")]
		public static KvWert FromLiterProH(double kvWert)
		{
			return new KvWert { _value = kvWert * Faktor_M3ProH_To_Base / 1000.0 };
		}

		/// <summary>
		///     Factory Methode um ein <see cref="KvWert" /> Objekt anhand von m3/h anzulegen.
		/// </summary>
		/// <param name="kvWert">Der anzulegende KvWert.</param>
		/// <returns>Die <see cref="KvWert" />.</returns>
		[DomainTypeMethodInfo("MH")]
		public static KvWert FromM3ProH(double kvWert)
		{
			return new KvWert { _value = kvWert * Faktor_M3ProH_To_Base };
		}

		/// <summary>
		///     Factory Methode um ein <see cref="KvWert" /> Objekt anhand von m³/s anzulegen.
		/// </summary>
		[DomainTypeMethodInfo("MS")]
		public static KvWert FromM3ProSek(double kvWert)
		{
			return new KvWert { _value = kvWert };
		}

		/// <summary>
		///     Factory Methode um ein <see cref="KvWert" /> Objekt anhand von US Gallonen per Minute anzulegen
		/// </summary>
		[DomainTypeMethodInfo("USGPM")]
		public static KvWert FromUsGalProM(double cvWert)
		{
			return new KvWert { _value = cvWert * Faktor_UsGpm_To_Base };
		}

		public static KvWert operator -(KvWert leftSide, KvWert rightSide)
		{
			return new KvWert { _value = leftSide._value - rightSide._value };
		}

		public static bool operator !=(KvWert leftSide, KvWert rightSide)
		{
            return !(leftSide == rightSide);
		}

		public static KvWert operator *(KvWert leftSide, double value)
		{
			return new KvWert { _value = leftSide.Value * value };
		}

		public static KvWert operator /(KvWert leftSide, double value)
		{
			return new KvWert { _value = leftSide.Value / value };
		}

		public static double operator /(KvWert leftSide, KvWert rightSide)
		{
			return (leftSide._value / rightSide._value);
		}

		public static KvWert operator +(KvWert leftSide, KvWert rightSide)
		{
			return new KvWert { _value = leftSide._value + rightSide._value };
		}

		public static bool operator <(KvWert leftSide, KvWert rightSide)
		{
            return !(leftSide >= rightSide);
		}

		public static bool operator <=(KvWert leftSide, KvWert rightSide)
		{
			return leftSide == rightSide || leftSide < rightSide;
		}

		public static bool operator ==(KvWert leftSide, KvWert rightSide)
		{
			return leftSide.Equals(rightSide);
		}

		public static bool operator >(KvWert leftSide, KvWert rightSide)
		{
            return (leftSide != rightSide && leftSide._value > rightSide._value);
		}

		public static bool operator >=(KvWert leftSide, KvWert rightSide)
		{
			return leftSide == rightSide || leftSide > rightSide;
		}

		public int CompareTo(object value)
		{
			return Compare(this, (KvWert) value);
		}

		public int CompareTo(KvWert value)
		{
            return Compare(this, value);
		}

		/// <summary>
		///     Bestimmt, ob dieses Objekt und ein bestimmtes Objekt identische Werte enthalten.
		/// </summary>
		/// <returns>
		///     Gibt <see langword="true" /> zurück, wenn <paramref name="obj" /> den gleichen Typ hat wie diese Instanz und Wert, der nur eine geringe Abweichung aufweist; ansonsten wird <see langword="false" />
		///     zurückgeben .
		/// </returns>
		/// <param name="obj">
		///     Das <see cref="object" /> das mit der aktuellen Instanz verglichen wird.
		/// </param>
		/// <filterpriority>2</filterpriority>
		public override bool Equals(object obj)
		{
			const double tolerance = 2.7777777777777777E-10;
			// If parameter is null return false.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			// Return true if the fields match:
			return (Math.Abs(((KvWert) obj).Value - Value) <= tolerance);
		}

		/// <summary>
		///     Methode gibt die Instanz des <see cref="KvWert" />s zurück der auf Basis des übergebenen SI-Basiseneheit Wertes
		///     erzeugt wurde. Diese Methode ist notwendig um die Rückwärts konvertierung des SI-Basiswertes zurück in den
		///     <see cref="KvWert" /> zu ermöglichen.
		/// </summary>
		/// <param name="valueInSiBasisEinheiten">Der zu konvertierende SI-Wert.</param>
		/// <returns>Der <see cref="KvWert" />.</returns>
		public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
		{
			return new KvWert { _value = valueInSiBasisEinheiten };
		}

		/// <summary>
		///     Gibt den Hash Code für diese Instanz zurück.
		/// </summary>
		/// <returns>
		///     A 32-bit signed integer ndv::hash code.
		/// </returns>
		/// <filterpriority>2</filterpriority>
		public override int GetHashCode()
		{
            return 0;
		}

		/// <summary>
		///     Gibt eine Zeichenfolge zurück die die momentane Instanz repräsentiert.
		/// </summary>
		/// <returns>
		///     Eine Zeichenfolge, die diese Instanz repräsentiert.
		/// </returns>
		/// <filterpriority>2</filterpriority>
		public override string ToString()
		{
            return ToString(null, null);
		}

		/// <summary>
		///     Gibt die <see cref="string" /> Darstellung dieser Instanz zurück.
		/// </summary>
		/// <param name="format">Die Format String.</param>
		/// <param name="formatProvider">Der <see cref="IFormatProvider" />.</param>
		/// <returns>Die <see cref="string" /> Darstellung dieser Instanz.</returns>
		public string ToString(string format, IFormatProvider formatProvider)
		{
            var dtFormater = new DomainTypesFormatProvider();
			return dtFormater.Format(format, this, dtFormater);
		}
	}
}
