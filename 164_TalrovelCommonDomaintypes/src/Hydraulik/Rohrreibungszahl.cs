using System;
using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes.Hydraulik
{
	/// <summary>
	///     Diese Klasse beinhaltet die Rohrreibungszahl.
	/// </summary>
	public struct Rohrreibungszahl : IComparable, IInSiBasisEinheitenConvertible
	{
		private const double Tolerance = 1E-06;

		private static readonly Rohrreibungszahl _zero = new Rohrreibungszahl(0);

		private double _value;

		/// <summary>
		///     Die Rohrreibungszahl.
		/// </summary>
		public double Value
		{
			get { return _value; }

			set { _value = value; }
		}

		/// <summary>
		///     Der Nullwert.
		/// </summary>
		public static Rohrreibungszahl Zero
		{
			get { return _zero; }
		}

		/// <summary>
		///     Eine neue Instanz des <see cref="Rohrreibungszahl" />s.
		/// </summary>
		/// <param name="rohrreibungszahl">Die Rohrreibungszahl.</param>
		public Rohrreibungszahl(double rohrreibungszahl)
		{
			_value = rohrreibungszahl;
		}

		public int CompareTo(object value)
		{
			return Compare(this, (Rohrreibungszahl) value);
		}

		/// <summary>
		///     Bestimmt, ob dieses Objekt und ein bestimmtes Objekt identische Werte enthalten.
		/// </summary>
		/// <returns>
		///     Gibt <see langword="true" /> zurück, wenn <paramref name="obj" /> den gleichen Typ hat wie diese Instanz und die
		///     Werte den selben verweisen auf eine Wertstelle(<see cref="Tolerance" />); ansonsten wird <see langword="false" />
		///     zurückgegeben.
		/// </returns>
		/// <param name="obj">
		///     Das <see cref="object" /> das mit der aktuellen Instanz verglichen wird.
		/// </param>
		/// <filterpriority>2</filterpriority>
		public override bool Equals(object obj)
		{
			// If parameter is null return false.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}

			// Return true if the fields match:
			return (Math.Abs(((Rohrreibungszahl) obj).Value - Value) <= Tolerance);
		}

		public override int GetHashCode()
		{
			// Equals vergleicht mit Toleranz, daher muss der Hashwert für alle Werte gleich sein.
			return 0;
		}

		public override string ToString()
		{
			return string.Format("{0}", Value);
		}

		/// <summary>
		///     Vergleicht zwei Instanzen dieses Typs und gibt eine ganze Zahl zurück, die angibt, ob die erste Instanz kleiner als,
		///     gleich oder größer als die zweite Instanz ist.
		/// </summary>
		/// <returns>
		///     Ein Wert, der angibt, ob es weniger gibt <paramref name="l1" />, gleich <paramref name="l2" /> oder größer als
		///     <paramref name="l2" /> ist.
		/// </returns>
		/// <param name="l1">Ein <see cref="Rohrreibungszahl" />.</param>
		/// <param name="l2">Ein <see cref="Rohrreibungszahl" />.</param>
		public static int Compare(Rohrreibungszahl l1, Rohrreibungszahl l2)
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
		///     to, or greater than a specified Objekt in der Sortierreihenfolge entspricht.
		/// </summary>
		/// <param name="value">einen <see cref="Rohrreibungszahl" />  zu vergleichen.</param>
		/// <returns>
		///     A signed number indicating the relative values of this instance and .value .
		///     ndv::less than Zero
		///     ndv::this instance is less than .value
		///     ndv::Zero
		///     ndv::this instance ndv::equals value .
		///     ndv::greater than Zero
		///     ndv::this instance is greater than .value
		/// </returns>
		public int CompareTo(Rohrreibungszahl value)
		{
			return Compare(this, value);
		}

		/// <summary>
		///     Gibt ein Ergebnis zurück, das angibt, ob diese Instanz ndv::equal einer Zahl ist ( <paramref name="rightSide" />
		///     ).
		/// </summary>
		/// <param name="leftSide">ndv::A <see cref="Rohrreibungszahl" /> .A operator.</param>
		/// <param name="rightSide">ndv::A <see cref="Rohrreibungszahl" /> .A operator.</param>
		/// <returns>
		///     <see langword="true" /> if dieser Instanz identisch zu <paramref name="rightSide" />; sonst <see langword="false" />.
		/// </returns>
		public static bool operator ==(Rohrreibungszahl leftSide, Rohrreibungszahl rightSide)
		{
			return leftSide.Equals(rightSide);
		}

		/// <summary>
		///     Gibt ein Ergebnis zurück, das angibt, ob diese Instanz NICHT gleich einer Zahl ist ( <paramref name="rightSide" />
		///     ).
		/// </summary>
		/// <param name="leftSide">ndv::A <see cref="Rohrreibungszahl" /> .A operator.</param>
		/// <param name="rightSide">ndv::A <see cref="Rohrreibungszahl" /> .A operator.</param>
		/// <returns>
		///     ndv::true, wenn Instanz NICHT identisch zu <paramref name="rightSide" />; sonst false.
		/// </returns>
		public static bool operator !=(Rohrreibungszahl leftSide, Rohrreibungszahl rightSide)
		{
			return !(leftSide == rightSide);
		}

		/// <summary>
		///     Gibt ein Ergebnis zurück, das angibt ob diese Instanz greater than ist ( <paramref name="rightSide" />).
		/// </summary>
		/// <param name="leftSide">ndv::A <see cref="Rohrreibungszahl" /> .A operator.</param>
		/// <param name="rightSide">ndv::A <see cref="Rohrreibungszahl" /> .A operator.</param>
		/// <returns>
		///     ndv::true, wenn Instanz größer als <paramref name="rightSide" />; sonst false.
		/// </returns>
		public static bool operator >(Rohrreibungszahl leftSide, Rohrreibungszahl rightSide)
		{
			return (leftSide != rightSide && leftSide._value > rightSide._value);
		}

		/// <summary>
		///     Gibt ein Ergebnis zurück, das angibt ob diese Instanz is ndv::greater than or equal to ( <paramref name="rightSide"
		///     />).
		/// </summary>
		/// <param name="leftSide">ndv::A <see cref="Rohrreibungszahl" /> .A operator.</param>
		/// <param name="rightSide">ndv::A <see cref="Rohrreibungszahl" /> .A operator.</param>
		/// <returns>
		///     ndv::true, wenn Instanz größer gleich <paramref name="rightSide" />; sonst false.
		/// </returns>
		public static bool operator >=(Rohrreibungszahl leftSide, Rohrreibungszahl rightSide)
		{
			return leftSide == rightSide || leftSide > rightSide;
		}

		/// <summary>
		///     Gibt ein Ergebnis zurück, das angibt ob diese Instanz is ndv::less than ( <paramref name="rightSide" />).
		/// </summary>
		/// <param name="leftSide">ndv::A <see cref="Rohrreibungszahl" /> operator.</param>
		/// <param name="rightSide">ndv::A <see cref="Rohrreibungszahl" /> operator.</param>
		/// <returns>ndv::true, wenn Instanz ndv::less than <paramref name="rightSide" />; sonst false.</returns>
		public static bool operator <(Rohrreibungszahl leftSide, Rohrreibungszahl rightSide)
		{
			return !(leftSide >= rightSide);
		}

		/// <summary>
		///     Gibt ein Ergebnis zurück, das angibt ob diese Instanz is ndv::less than or equal to ( <paramref name="rightSide" />
		///     ).
		/// </summary>
		/// <param name="leftSide">ndv::A <see cref="Rohrreibungszahl" /> operator.</param>
		/// <param name="rightSide">ndv::A <see cref="Rohrreibungszahl" /> operator.</param>
		/// <returns>
		///     ndv::true, wenn Instanz ndv::less than or equal to <paramref name="rightSide" />; sonst false.
		/// </returns>
		public static bool operator <=(Rohrreibungszahl leftSide, Rohrreibungszahl rightSide)
		{
			return leftSide == rightSide || leftSide < rightSide;
		}

		/// <summary>
		///     Addiert zwei Instanzen von <see cref="Rohrreibungszahl" />.
		/// </summary>
		/// <param name="leftSide">Auf der Linken Seite des Operators.</param>
		/// <param name="rightSide">Auf der Rechten Seite des Operators.</param>
		/// <returns>
		///     Das Ergebnis einer Additions Operation
		/// </returns>
		public static Rohrreibungszahl operator +(Rohrreibungszahl leftSide, Rohrreibungszahl rightSide)
		{
			return new Rohrreibungszahl(leftSide._value + rightSide._value);
		}

		/// <summary>
		///     Subtrahiert eine Instanz von <see cref="Rohrreibungszahl" />.
		/// </summary>
		/// <param name="leftSide">Auf der Linken Seite des Operators.</param>
		/// <param name="rightSide">Auf der Rechten Seite des Operators.</param>
		/// <returns>
		///     Das Ergebnis einer Subtraktions Operation.
		/// </returns>
		public static Rohrreibungszahl operator -(Rohrreibungszahl leftSide, Rohrreibungszahl rightSide)
		{
			return new Rohrreibungszahl(leftSide._value - rightSide._value);
		}

		/// <summary>
		///     Multipliziert eine <see cref="Rohrreibungszahl" /> mit einem <see cref="double" />.
		/// </summary>
		/// <param name="leftSide">Auf der Linken Seite des Operators.</param>
		/// <param name="value">Der Wert mit dem multipliziert wird.</param>
		/// <returns>
		///     Das Ergebnis der Multiplikation.
		/// </returns>
		public static Rohrreibungszahl operator *(Rohrreibungszahl leftSide, double value)
		{
			return new Rohrreibungszahl(leftSide.Value*value);
		}

		/// <summary>
		///     Diviert eine Instanz von <see cref="Rohrreibungszahl" />.
		/// </summary>
		/// <param name="leftSide">Auf der Linken Seite des Operators.</param>
		/// <param name="value">Der Wert durch den dividiert wird.</param>
		/// <returns>
		///     Das Ergebnis der Division.
		/// </returns>
		public static Rohrreibungszahl operator /(Rohrreibungszahl leftSide, double value)
		{
			return new Rohrreibungszahl(leftSide.Value/value);
		}

		/// <summary>
		///     Diviert eine Instanz von <see cref="Rohrreibungszahl" />.
		/// </summary>
		/// <param name="leftSide">Auf der Linken Seite des Operators.</param>
		/// <param name="rightSide">Auf der Rechten Seite des Operators.</param>
		/// <returns>
		///     Das Ergebnis der Division.
		/// </returns>
		public static double operator /(Rohrreibungszahl leftSide, Rohrreibungszahl rightSide)
		{
			return (leftSide._value/rightSide._value);
		}

		#region IInSiBasisEinheitenConvertible Member

		public double InSiBasisEinheiten
		{
			get { return _value; }
		}

		public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
		{
			return new Rohrreibungszahl(valueInSiBasisEinheiten);
		}

		#endregion
	}
}
