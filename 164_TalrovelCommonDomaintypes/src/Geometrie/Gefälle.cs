using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using System;

namespace Talrovel.Common.Domaintypes.Geometrie
{
    [Serializable]
    public struct Gefälle : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        #region private constructors

        private Gefälle(double gefälleInCmProM)
        {
            InCmProM = gefälleInCmProM;
        }

        #endregion

        #region public Properties

        [FormatProvider(FormatBezeichner = "G", DefaultFormatString = "{0:G1}", EinheitenZeichen = "cm/m")]
        public double InCmProM { get; }

        [FormatProvider(FormatBezeichner = "S", DefaultFormatString = "{0:S2}", EinheitenZeichen = "in./ft.")]
        public double InInchPerFeet => InCmProM * Factor_CmProM_To_InchPerFeet;

        public static Gefälle Zero { get; } = new Gefälle(0);

        #endregion

        #region Factory

        /// <summary>
        /// Liefert eine Instanz von Gefälle aus dem angegebenen Gefälle in Centimeter pro meter
        /// </summary>
        /// <param name="gefälleInCmProM">Die Gefälle in Centimeter pro meter</param>
        /// <returns>Die Gefälle</returns>
        [DomainTypeMethodInfo("G")]
        public static Gefälle FromCmProM(double gefälleInCmProM)
        {
            return new Gefälle(gefälleInCmProM);
        }

        /// <summary>
        /// Liefert eine Instanz von Gefälle aus dem angegebenen Gefälle in Inch pro Feet
        /// </summary>
        /// <param name="gefälleInInchPerFeet">Die Gefälle in Inch pro Feet</param>
        /// <returns>Die Gefälle</returns>
        [DomainTypeMethodInfo("S")]
        public static Gefälle FromInchPerFeet(double gefälleInInchPerFeet)
        {
            return new Gefälle(gefälleInInchPerFeet / Factor_CmProM_To_InchPerFeet);
        }

        #endregion

        #region Implement IInSiBasisEinheitenConvertible

        /// <inheritdoc />
        public double InSiBasisEinheiten => InCmProM;

        /// <inheritdoc />
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
        {
            return new Gefälle(valueInSiBasisEinheiten);
        }

        #endregion

        #region internal

        internal const double Factor_CmProM_To_InchPerFeet = 0.12000030480 / 1;

        public const double Tolerance = 0.0001;

        #endregion

        #region Compare stuff

        /// <summary>
        /// Vergleicht zwei Gefälle
        /// </summary>
        /// <param name="l1">linke Gefälle</param>
        /// <param name="l2">rechte Gefälle</param>
        /// <returns></returns>
        public static int Compare(Gefälle l1, Gefälle l2)
        {
            if (l1 == l2)
            {
                return 0;
            }

            return l1 > l2 ? 1 : -1;
        }

        /// <summary>
        /// Vergleicht zwei Gefälle Instanzen auf Gleichheit
        /// </summary>
        /// <param name="leftSide">Links Gefälle</param>
        /// <param name="rightSide">Rechts Gefälle</param>
        /// <returns>Unterschied oder nicht</returns>
        public static bool operator !=(Gefälle leftSide, Gefälle rightSide)
        {
            return !(leftSide == rightSide);
        }

        /// <summary>
        /// Vergleicht zwei Gefälle Instanzen auf Gleichheit
        /// </summary>
        /// <param name="leftSide">Links Gefälle</param>
        /// <param name="rightSide">Rechts Gefälle</param>
        /// <returns>Gleich oder nicht</returns>
        public static bool operator ==(Gefälle leftSide, Gefälle rightSide)
        {
            return leftSide.Equals(rightSide);
        }

        /// <summary>
        /// Vergleicht zwei Gefälle Instanzen
        /// </summary>
        /// <param name="leftSide">Links Gefälle</param>
        /// <param name="rightSide">Rechts Gefälle</param>
        /// <returns>true wenn links größer ist als rechts false sonst</returns>
        public static bool operator >(Gefälle leftSide, Gefälle rightSide)
        {
            return leftSide != rightSide && leftSide.InCmProM > rightSide.InCmProM;
        }

        /// <summary>
        /// Vergleicht zwei Gefälle Instanzen
        /// </summary>
        /// <param name="leftSide">Links Gefälle</param>
        /// <param name="rightSide">Rechts Gefälle</param>
        /// <returns>true wenn links größer oder gleich rechts ist, false sonst</returns>
        public static bool operator >=(Gefälle leftSide, Gefälle rightSide)
        {
            return leftSide == rightSide || leftSide > rightSide;
        }

        /// <summary>
        /// Vergleicht zwei Gefälle Instanzen
        /// </summary>
        /// <param name="leftSide">Links Gefälle</param>
        /// <param name="rightSide">Rechts Gefälle</param>
        /// <returns>true wenn links kleiner ist als rechts false sonst</returns>
        public static bool operator <(Gefälle leftSide, Gefälle rightSide)
        {
            return !(leftSide >= rightSide);
        }

        /// <summary>
        /// Vergleicht zwei Gefälle Instanzen
        /// </summary>
        /// <param name="leftSide">Links Gefälle</param>
        /// <param name="rightSide">Rechts Gefälle</param>
        /// <returns>true wenn links kleiner oder gleich rechts ist, false sonst</returns>
        public static bool operator <=(Gefälle leftSide, Gefälle rightSide)
        {
            return leftSide == rightSide || leftSide < rightSide;
        }
        #endregion

        #region Add stuff

        /// <summary>
        /// Liefert die Summe der beiden Gefälle
        /// </summary>
        /// <param name="leftSide">The left side.</param>
        /// <param name="rightSide">The right side.</param>
        /// <returns></returns>
        public static Gefälle operator +(Gefälle leftSide, Gefälle rightSide)
        {
            return new Gefälle(leftSide.InCmProM + rightSide.InCmProM);
        }

        /// <summary>
        /// Liefert den Unterschied der beiden Gefälle
        /// </summary>
        /// <param name="leftSide">The left side.</param>
        /// <param name="rightSide">The right side.</param>
        /// <returns></returns>
        public static Gefälle operator -(Gefälle leftSide, Gefälle rightSide)
        {
            return new Gefälle(leftSide.InCmProM - rightSide.InCmProM);
        }

        #endregion

        #region Divide stuff

        /// <summary>
        /// Teilt zwei Gefälles und liefert einen double wert als ergebnis
        /// </summary>
        /// <param name="leftSide">The left side.</param>
        /// <param name="rightSide">The right side.</param>
        /// <returns></returns>
        public static double operator /(Gefälle leftSide, Gefälle rightSide)
        {
            return leftSide.InCmProM / rightSide.InCmProM;
        }

        /// <summary>
        /// Teilt ein Gefälle durch einen double wert
        /// </summary>
        /// <param name="leftSide">The left side.</param>
        /// <param name="rightSide">The right side.</param>
        /// <returns></returns>
        public static Gefälle operator /(Gefälle leftSide, double rightSide)
        {
            return new Gefälle(leftSide.InCmProM / rightSide);
        }

        #endregion

        #region Multiply stuff

        /// <summary>
        /// Multipliziert ein Gefälle mit einem double wert
        /// </summary>
        /// <param name="leftSide">The left side.</param>
        /// <param name="rightSide">The right side.</param>
        /// <returns></returns>
        public static Gefälle operator *(Gefälle leftSide, double rightSide)
        {
            return new Gefälle(leftSide.InCmProM * rightSide);
        }

        #endregion


        /// <summary>
        /// Vergleicht das Gefälle mit dem Prüfwert
        /// </summary>
        /// <param name="value">Prüfwert</param>
        public int CompareTo(Gefälle value)
        {
            return Compare(this, value);
        }

        /// <summary>
        /// Vergleicht das Gefälle mit dem Prüfwert
        /// </summary>
        /// <param name="value">Prüfwert</param>
        public int CompareTo(object value) => Compare(this, (Gefälle)value);

        #region Overrides of Object

        /// <summary>
        /// Prüft ob das angegebene Objekt und dieses gleich sind.
        /// </summary>
        /// <param name="obj">Das Vergleichsobjekt</param>
        /// <returns>true instanz ist gleich sonst false</returns>
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }
            return Math.Abs(((Gefälle)obj).InCmProM - InCmProM) <= Tolerance;
        }

        /// <summary>
        /// Liefert den von dieser Instanz generierten Hashcode
        /// </summary>
        /// <returns>Der HehCode</returns>
        public override int GetHashCode()
        {
            return 0;
        }

        #endregion

        #region Implemtation von IFormattable

        /// <summary>
        /// Gibt die Schnellansicht für diese Instanz als zur Verfügung gestelltes Ausgabeformat zurück.
        /// </summary>
        /// <param name="format">Die Formatvorschrift ("G": cm/m, "S": in./ft.)</param>
        /// <param name="formatProvider">Formatanbieter für eine kulturabhängige Formatierung (kann Null sein)</param>
        /// <returns></returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            var formatter = new DomainTypesFormatProvider();
            return formatter.Format(format, this, formatter);
        }

        #endregion
    }
}
