using System;
using System.Runtime.Serialization;
using Talrovel.Common.Domaintypes.Attributes;

using Talrovel.Common.Domaintypes.Contracts;

namespace Talrovel.Common.Domaintypes.Hydraulik
{
    /// <summary>
    ///     Diese Klasse beinhaltet die Kinematische Viskosität.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct KinematischeViskosität : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        private const double Tolerance = 1E-10;

        internal const double Factor_Si_To_MM2PerSec = 1000000.0;
        internal const double Factor_Si_To_Centistokes = 1000000.0;

        /// <summary>
        ///     Die Kinematischen Viskosität in m²/s.
        /// </summary>
        [FormatProvider(DefaultFormatString = "{0:MS0}", FormatBezeichner = "MS", EinheitenZeichen = "m²/s")]
        public double Value
        {
            get { return this.InSiBasisEinheiten; }
            set { this.InSiBasisEinheiten = value; }
        }

        /// <summary>
        ///     Die Kinematischen Viskosität in mm²/s.
        /// </summary>
        [FormatProvider(DefaultFormatString = "{0:MMS3}", FormatBezeichner = "MMS", EinheitenZeichen = "mm²/s")]
        public double InMM2PerSec
        {
            get { return this.InSiBasisEinheiten * Factor_Si_To_MM2PerSec; }
        }

        /// <summary>
        ///     Die Kinematischen Viskosität in cSt(Centistokes).
        /// </summary>
        [FormatProvider(DefaultFormatString = "{0:CST3}", FormatBezeichner = "CST", EinheitenZeichen = "cSt")]
        public double InCentistokes
        {
            get { return this.InSiBasisEinheiten * Factor_Si_To_Centistokes; }
        }

        /// <summary>
        ///     Factory Methode um ein <see cref="KinematischeViskosität" /> Objekt anhand von m²/s anzulegen.
        /// </summary>
        /// <param name="kinematischeViskositätInM2ProSekunde">Die Kinematischen Viskosität in m²/s.</param>
        /// <returns>Die <see cref="KinematischeViskosität" />.</returns>
        [DomainTypeMethodInfo("MS")]
        public static KinematischeViskosität FromM2ProSekunde(double kinematischeViskositätInM2ProSekunde)
        {
            return new KinematischeViskosität(kinematischeViskositätInM2ProSekunde);
        }

        /// <summary>
        ///     Factory Methode um ein <see cref="KinematischeViskosität" /> Objekt anhand von mm²/s anzulegen.
        /// </summary>
        /// <param name="kinematischeViskositätInMM2PerSec">Die Kinematischen Viskosität in mm²/s.</param>
        /// <returns>Die <see cref="KinematischeViskosität" />.</returns>
        [DomainTypeMethodInfo("MMS")]
        public static KinematischeViskosität FromMM2PerSec(double kinematischeViskositätInMM2PerSec)
        {
            return new KinematischeViskosität(kinematischeViskositätInMM2PerSec / Factor_Si_To_MM2PerSec);
        }

        /// <summary>
        ///     Factory Methode um ein <see cref="KinematischeViskosität" /> Objekt anhand von cSt(Centistokes) anzulegen.
        /// </summary>
        /// <param name="kinematischeViskositätInCentistokes">Die Kinematischen Viskosität in cSt.</param>
        /// <returns>Die <see cref="KinematischeViskosität" />.</returns>
        [DomainTypeMethodInfo("CST")]
        public static KinematischeViskosität FromCentistokes(double kinematischeViskositätInCentistokes)
        {
            return new KinematischeViskosität(kinematischeViskositätInCentistokes / Factor_Si_To_Centistokes);
        }


        [DataMember]
        public double InM2Sekunde
        {
            get { return this.InSiBasisEinheiten; }
            set { this.InSiBasisEinheiten = value; }
        }

        /// <summary>
        ///     Eine neue Instanz von <see cref="KinematischeViskosität" />.
        /// </summary>
        /// <param name="viskosität">Kinematische Viskosität.</param>
        public KinematischeViskosität(double viskosität)
        {
            this.InSiBasisEinheiten = viskosität;
        }

        #region IInSiBasisEinheitenConvertible Member

        /// <summary>
        ///     Methode um den Wert der Einheit in SI-Basiswerten zu erhalten.
        /// </summary>
        /// <returns>Der Wert in SI-Basiseinheiten.</returns>
        public double InSiBasisEinheiten { get; set; }

        /// <summary>
        ///     Methode gibt die Instanz des DomainTypes zurück der auf Basis des übergebenen SI-Basiseneheit Wertes erzeugt wurde.
        ///     Diese Methode ist notwendig um die Rückwärts konvertierung des SI-Basiswertes zurück in den DomainType zu
        ///     ermöglichen.
        /// </summary>
        /// <param name="valueInSiBasisEinheiten">Der zu konvertierende SI-Wert.</param>
        /// <returns>Der DomainType.</returns>
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
        {
            return new KinematischeViskosität(valueInSiBasisEinheiten);
        }

        #endregion

        #region IComparable Member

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
            return Compare(this, (KinematischeViskosität)value);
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
            if ((obj == null) || (this.GetType() != obj.GetType()))
            {
                return false;
            }

            // Return true if the fields match:
            return (Math.Abs(((KinematischeViskosität)obj).Value - this.Value) <= Tolerance);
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

        #endregion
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
        public static int Compare(KinematischeViskosität l1, KinematischeViskosität l2)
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

        public int CompareTo(KinematischeViskosität value)
        {
            return Compare(this, value);
        }

        public static bool operator ==(KinematischeViskosität leftSide, KinematischeViskosität rightSide)
        {
            return Math.Abs(leftSide.InSiBasisEinheiten - rightSide.InSiBasisEinheiten) <= Tolerance;
        }

        public static bool operator !=(KinematischeViskosität leftSide, KinematischeViskosität rightSide)
        {
            return !(leftSide == rightSide);
        }

        public static bool operator >(KinematischeViskosität leftSide, KinematischeViskosität rightSide)
        {
            return (leftSide != rightSide && leftSide.InSiBasisEinheiten > rightSide.InSiBasisEinheiten);
        }

        public static bool operator >=(KinematischeViskosität leftSide, KinematischeViskosität rightSide)
        {
            return leftSide == rightSide || leftSide > rightSide;
        }

        public static bool operator <(KinematischeViskosität leftSide, KinematischeViskosität rightSide)
        {
            return !(leftSide >= rightSide);
        }

        public static bool operator <=(KinematischeViskosität leftSide, KinematischeViskosität rightSide)
        {
            return leftSide == rightSide || leftSide < rightSide;
        }

        public static KinematischeViskosität operator +(KinematischeViskosität leftSide, KinematischeViskosität rightSide)
        {
            return new KinematischeViskosität(leftSide.InSiBasisEinheiten + rightSide.InSiBasisEinheiten);
        }

        public static KinematischeViskosität operator -(KinematischeViskosität leftSide, KinematischeViskosität rightSide)
        {
            return new KinematischeViskosität(leftSide.InSiBasisEinheiten - rightSide.InSiBasisEinheiten);
        }

        public static KinematischeViskosität operator *(KinematischeViskosität leftSide, double value)
        {
            return new KinematischeViskosität(leftSide.Value * value);
        }

        public static KinematischeViskosität operator /(KinematischeViskosität leftSide, double value)
        {
            return new KinematischeViskosität(leftSide.Value / value);
        }

        public static double operator /(KinematischeViskosität leftSide, KinematischeViskosität rightSide)
        {
            return (leftSide.InSiBasisEinheiten / rightSide.InSiBasisEinheiten);
        }

        /// <summary>
        ///     Member Variable <see cref="Zero" />.
        /// </summary>
        public static KinematischeViskosität Zero { get; } = new KinematischeViskosität(0);
    }
}
