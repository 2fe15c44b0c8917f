using System;
using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes.Hydraulik
{
	/// <summary>
	///     Diese Klasse beinhaltet die Dynamische Viskosität.
	/// </summary>
	public struct DynamischeViskosität : IComparable, IFormattable, IInSiBasisEinheitenConvertible
	{
		private const double Tolerance = 1E-06;

		private static readonly DynamischeViskosität _zero = new DynamischeViskosität(0);

		private double _value;

		/// <summary>
		///     Die Dynamischen Viskosität in Ns/m².
		/// </summary>
		[FormatProvider(DefaultFormatString = "{0:NSM0}", FormatBezeichner = "NSM", EinheitenZeichen = "Ns/m²")]
		public double Value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		///     Die Null-Konstante für den <see cref="DynamischeViskosität" /> Typ
		/// </summary>
		public static DynamischeViskosität Zero
		{
			get { return _zero; }
		}

		/// <summary>
		///     Eine neue Instanz von <see cref="DynamischeViskosität" />.
		/// </summary>
		/// <param name="viskosität">Dynamische Viskosität.</param>
		public DynamischeViskosität(double viskosität)
		{
			_value = viskosität;
		}

		/// <summary>
		///     Vergleicht das aktuelle Objekt mit einem weiteren Objekt des selben Typs und gibt dabei einen ganzzahligen Wert zurück,
		///     der angibt, ob das aktuelle Objekt kleiner als, gleich oder größer als das andere Objekt in der Sortierreihenfolge
		///     ist.
		/// </summary>
		/// <returns>
		///     Ein Wert, der angibt, ob es weniger gibt <paramref name="value" />, gleich <paramref name="value" /> oder größer als
		///     <paramref name="value" />.
		/// </returns>
		/// <param name="value">Der Wert, der zu dieser Instanz verglichen wird.</param>
		public int CompareTo(object value)
		{
			return Compare(this, (DynamischeViskosität) value);
		}

		/// <summary>
		///     Bestimmt, ob dieses Objekt und ein bestimmtes Objekt identische Werte enthalten.
		/// </summary>
		/// <returns>
		///     Gibt <see langword="true" /> zurück, wenn <paramref name="obj" /> den gleichen Typ hat wie diese Instanz und Wert,
		///     der nur eine geringe Abweichung(<see cref="Tolerance" />) aufweist; ansonsten wird <see langword="false" />
		///     zurückgeben
		///     .
		/// </returns>
		/// <param name="obj">
		///     Das <see cref="object" /> das mit der aktuellen Instanz verglichen wird.
		/// </param>
		/// <filterpriority>2</filterpriority>
		public override bool Equals(object obj)
		{
			// If parameter is null return false.
			if (obj == null || this.GetType() != obj.GetType())
			{
				return false;
			}

			// Return true if the fields match:
			return (Math.Abs(((DynamischeViskosität) obj).Value - this.Value) <= Tolerance);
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
			// Equals vergleicht mit Toleranz; ein konstanter Hash bleibt damit konsistent.
			return 0;
		}

		/// <summary>
		///     Gibt eine Zeichenfolge zurück das die Instanz repräsentiert.
		/// </summary>
		/// <returns>
		///     Eine <see cref="string" />, die diese Instanz repräsentiert.
		/// </returns>
		/// <filterpriority>2</filterpriority>
		public override string ToString()
		{
			return this.ToString(null, null);
		}

		/// <summary>
		///     Gibt die <see cref="string" /> Darstellung dieser Instanz zurück.
		/// </summary>
		/// <param name="format">Die Format-Zeichenfolge.</param>
		/// <param name="formatProvider">Der <see cref="IFormatProvider" />.</param>
		/// <returns>Die <see cref="string" /> Darstellung dieser Instanz.</returns>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			var dtFormater = new DomainTypesFormatProvider();
			return dtFormater.Format(format, this, dtFormater);
		}

		/// <summary>
		///     Vergleicht zwei Instanzen dieses Typs und gibt eine ganze Zahl zurück, die angibt, ob die erste Instanz kleiner als,
		///     gleich oder größer als die zweite Instanz ist.
		/// </summary>
		/// <returns>
		///     Ein Wert, der angibt, ob es weniger gibt <paramref name="l1" />, gleich <paramref name="l1" />( <paramref name="l2" />
		///     ) oder größer als
		///     <paramref name="l2" /> ist.
		/// </returns>
		/// <param name="l1"><see cref="DynamischeViskosität" /> einer Menge die zu vergleichen ist.</param>
		/// <param name="l2"><see cref="DynamischeViskosität" /> einer Menge die zu vergleichen ist.</param>
		public static int Compare(DynamischeViskosität l1, DynamischeViskosität l2)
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
		///     Vergleicht zwei Instanzen und gibt dabei einen ganzzahligen Wert zurück, der angibt, ob die Instanz less than, equal
		///     to oder greater than a specified Objekt in der Sortierreihenfolge entspricht.
		/// </summary>
		/// <param name="value">eine <see cref="DynamischeViskosität" /> zu vergleichen.</param>
		/// <returns>
		///     A signed number indicating the relative values of this instance ndv::and .value .
		///     ndv::less than Zero
		///     ndv::this instance is less than .value
		///     ndv::Zero
		///     ndv::this instance ndv::equals value .
		///     ndv::greater than Zero
		///     ndv::this instance is greater than .value
		/// </returns>
		public int CompareTo(DynamischeViskosität value)
		{
			return Compare(this, value);
		}

		/// <summary>
		///     Gibt ein Ergebnis zurück, das angibt, ob diese Instanz ndv::equal einer Zahl ist ( <paramref name="rightSide" />
		///     ).
		/// </summary>
		/// <param name="leftSide">ndv::A <see cref="DynamischeViskosität" /> .A operator.</param>
		/// <param name="rightSide">ndv::A <see cref="DynamischeViskosität" /> .A operator.</param>
		/// <returns>
		///     ndv::true ndv::if this instance ist ndv::equal to <paramref name="rightSide" />; andernfalls ndv::false.
		/// </returns>
		public static bool operator ==(DynamischeViskosität leftSide, DynamischeViskosität rightSide)
		{
			return leftSide.Equals(rightSide);
		}

		/// <summary>
		///     Gibt ein Ergebnis zurück, das angibt, ob diese Instanz NICHT gleich einer Zahl ist ( <paramref name="rightSide" />
		///     ).
		/// </summary>
		/// <param name="leftSide">ndv::A <see cref="DynamischeViskosität" /> .A operator.</param>
		/// <param name="rightSide">ndv::A <see cref="DynamischeViskosität" /> .A operator.</param>
		/// <returns>
		///     ndv::true, if this instance ist ndv::not equal to <paramref name="rightSide" />; andernfalls ndv::false.
		/// </returns>
		public static bool operator !=(DynamischeViskosität leftSide, DynamischeViskosität rightSide)
		{
			return !(leftSide == rightSide);
		}

		/// <summary>
		///     Gibt ein Ergebnis zurück, das angibt ob diese Instanz greater than ist ( <paramref name="rightSide" />).
		/// </summary>
		/// <param name="leftSide">ndv::A <see cref="DynamischeViskosität" /> .A operator.</param>
		/// <param name="rightSide">ndv::A <see cref="DynamischeViskosität" /> .A operator.</param>
		/// <returns>
		///     ndv::true, if this instance greater than <paramref name="rightSide" />; andernfalls ndv::false.
		/// </returns>
		public static bool operator >(DynamischeViskosität leftSide, DynamischeViskosität rightSide)
		{
			return leftSide != rightSide && leftSide._value > rightSide._value;
		}

		/// <summary>
		///     Gibt ein Ergebnis zurück, das angibt ob diese Instanz is ndv::greater than or equal to ( <paramref name="rightSide"
		///     />).
		/// </summary>
		/// <param name="leftSide">ndv::A <see cref="DynamischeViskosität" /> .A operator.</param>
		/// <param name="rightSide">ndv::A <see cref="DynamischeViskosität" /> .A operator.</param>
		/// <returns>
		///     ndv::true, if this instance is ndv::greater than or equal to <paramref name="rightSide" />; andernfalls ndv::false.
		/// </returns>
		public static bool operator >=(DynamischeViskosität leftSide, DynamischeViskosität rightSide)
		{
			return leftSide == rightSide || leftSide > rightSide;
		}

		/// <summary>
		///     Gibt ein Ergebnis zurück, das angibt ob diese Instanz is ndv::less than ( <paramref name="rightSide" />).
		/// </summary>
		/// <param name="leftSide">ndv::A <see cref="DynamischeViskosität" /> .A operator.</param>
		/// <param name="rightSide">ndv::A <see cref="DynamischeViskosität" /> .A operator.</param>
		/// <returns>
		///     ndv::true, if this instance ist ndv::less than <paramref name="rightSide" />; andernfalls ndv::false.
		/// </returns>
		public static bool operator <(DynamischeViskosität leftSide, DynamischeViskosität rightSide)
		{
			return !(leftSide >= rightSide);
		}

		/// <summary>
		///     Gibt ein Ergebnis zurück, das angibt ob diese Instanz is ndv::less than or equal to ( <paramref name="rightSide" />
		///     ).
		/// </summary>
		/// <param name="leftSide">ndv::A <see cref="DynamischeViskosität" /> .A operator.</param>
		/// <param name="rightSide">ndv::A <see cref="DynamischeViskosität" /> .A operator.</param>
		/// <returns>
		///     ndv::true, if this instance is ndv::less than or equal to <paramref name="rightSide" />; andernfalls ndv::false.
		/// </returns>
		public static bool operator <=(DynamischeViskosität leftSide, DynamischeViskosität rightSide)
		{
			return leftSide == rightSide || leftSide < rightSide;
		}

		/// <summary>
		///     Addiert zwei Instanzen von <see cref="DynamischeViskosität" />.
		/// </summary>
		/// <param name="leftSide">Auf der Linken Seite des Operators.</param>
		/// <param name="rightSide">Auf der Rechten Seite des Operators.</param>
		/// <returns>
		///     Das Ergebnis einer Additions Operation
		/// </returns>
		public static DynamischeViskosität operator +(DynamischeViskosität leftSide, DynamischeViskosität rightSide)
		{
			return new DynamischeViskosität(leftSide._value + rightSide._value);
		}

		/// <summary>
		///     Subtrahiert eine Instanz von <see cref="DynamischeViskosität" />.
		/// </summary>
		/// <param name="leftSide">Auf der Linken Seite des Operators.</param>
		/// <param name="rightSide">Auf der Rechten Seite des Operators.</param>
		/// <returns>
		///     Das Ergebnis einer Subtraktions Operation.
		/// </returns>
		public static DynamischeViskosität operator -(DynamischeViskosität leftSide, DynamischeViskosität rightSide)
		{
			return new DynamischeViskosität(leftSide._value - rightSide._value);
		}

		/// <summary>
		///     Multipliziert eine <see cref="DynamischeViskosität" /> mit einem <see cref="double" />.
		/// </summary>
		/// <param name="leftSide">Auf der Linken Seite des Operators.</param>
		/// <param name="value">Der Wert mit dem multipliziert wird.</param>
		/// <returns>
		///     Das Ergebnis der Multiplikation.
		/// </returns>
		public static DynamischeViskosität operator *(DynamischeViskosität leftSide, double value)
		{
			return new DynamischeViskosität(leftSide.Value * value);
		}

		/// <summary>
		///     Diviert eine Instanz von <see cref="DynamischeViskosität" />.
		/// </summary>
		/// <param name="leftSide">Auf der Linken Seite des Operators.</param>
		/// <param name="value">Der Wert durch den dividiert wird.</param>
		/// <returns>
		///     Das Ergebnis der Division.
		/// </returns>
		public static DynamischeViskosität operator /(DynamischeViskosität leftSide, double value)
		{
			return new DynamischeViskosität(leftSide.Value / value);
		}

		/// <summary>
		///     Diviert eine Instanz von <see cref="DynamischeViskosität" />.
		/// </summary>
		/// <param name="leftSide">Auf der Linken Seite des Operators.</param>
		/// <param name="rightSide">Auf der Rechten Seite des Operators.</param>
		/// <returns>
		///     Das Ergebnis der Division.
		/// </returns>
		public static double operator /(DynamischeViskosität leftSide, DynamischeViskosität rightSide)
		{
			return (leftSide._value / rightSide._value);
		}

		#region IInSiBasisEinheitenConvertible Member

		/// <summary>
		///     Eigenschaft zur Ermittlung des Wertes in SI-Basiseinheiten.
		/// </summary>
		public double InSiBasisEinheiten
		{
			get { return _value; }
		}

		/// <summary>
		///     Methode gibt die Instanz des DomainTypes zurück der auf Basis des übergebenen SI-Basiseneheit Wertes erzeugt wurde.
		///     Diese Methode ist notwendig um die Rückwärts konvertierung des SI-Basiswertes zurück in den DomainType zu
		///     ermöglichen.
		/// </summary>
		/// <param name="valueInSiBasisEinheiten">Der zu konvertierende SI-Wert.</param>
		/// <returns>Der DomainType.</returns>
		public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
		{
			return ((IInSiBasisEinheitenConvertible) (new DynamischeViskosität(valueInSiBasisEinheiten)));
		}

		#endregion
	}
}
