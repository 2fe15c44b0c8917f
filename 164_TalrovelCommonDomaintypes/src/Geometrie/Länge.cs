using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Converters.TypeConverters;
using Talrovel.Common.Domaintypes.Contracts;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace Talrovel.Common.Domaintypes.Geometrie
{
    [Serializable]
    [TypeConverter(typeof(LängeConverter))]
    [DataContract]
    public struct Länge : IComparable, IFormattable, IInSiBasisEinheitenConvertible
    {
        #region private Fields

        internal const double MillimeterProMeter = 1000;
        internal const double CentimeterProMeter = 100;
        internal const double DecimeterProMeter = 10;
        internal const double Factor_Inch_To_Meter = 0.0254;
        internal const double Factor_Feet_To_Meter = 0.3048;
        internal const double Factor_Yard_To_Meter = 0.9144;
        internal const double Factor_Mile_To_Meter = 1609.344;

        public const double Tolerance = 0.0005;

        private double _value;

        #endregion

        #region public constructors

        public Länge(double länge)
        {
            _value = länge;
        }

        #endregion

        #region Metric

        /// <summary>
        /// Die Länge in cm
        /// </summary>
        [FormatProvider(FormatBezeichner = "CM", DefaultFormatString = "{0:CM0}", EinheitenZeichen = "cm")]
        public double InCm
        {
            get
            {
                return _value * CentimeterProMeter;
            }
        }

        /// <summary>
        /// Die Länge in dm
        /// </summary>
        [FormatProvider(FormatBezeichner = "DM", DefaultFormatString = "{0:DM0}", EinheitenZeichen = "dm")]
        public double InDm
        {
            get
            {
                return _value * DecimeterProMeter;
            }
        }

        /// <summary>
        /// Die Länge in Inch
        /// </summary>
        [FormatProvider(FormatBezeichner = "IN", DefaultFormatString = "{0:IN2}", EinheitenZeichen = "in.")]
        public double InInch
        {
            get
            {
                return InMeter / Factor_Inch_To_Meter;
            }
        }


        /// <summary>
        /// Die Länge in feet
        /// </summary>
        [FormatProvider(FormatBezeichner = "FT", DefaultFormatString = "{0:FT2}", EinheitenZeichen = "ft.")]
        public double InFeet
        {
            get
            {
                return InMeter / Factor_Feet_To_Meter;
            }
        }

        /// <summary>
        /// Die Länge in Yards
        /// </summary>
        [FormatProvider(FormatBezeichner = "YD", DefaultFormatString = "{0:YD2}", EinheitenZeichen = "yd.")]
        public double InYards
        {
            get
            {
                return InMeter / Factor_Yard_To_Meter;
            }
        }

        /// <summary>
        /// Die Länge in Mile
        /// </summary>
        [FormatProvider(FormatBezeichner = "MI", DefaultFormatString = "{0:MI3}", EinheitenZeichen = "mi.")]
        public double InMiles
        {
            get
            {
                return InMeter / Factor_Mile_To_Meter;
            }
        }

        /// <summary>
        /// Die Länge in m
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        [FormatProvider(FormatBezeichner = "M", DefaultFormatString = "{0:M2}", EinheitenZeichen = "m")]
        public double InMeter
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


        /// <summary>
        /// Die Länge in m. 3 Nachkommastellen
        /// </summary>
        public double InMeterGerundet => Math.Round(_value, 3);

        /// <summary>
        /// Die Länge in mm
        /// </summary>
        [FormatProvider(FormatBezeichner = "MM", DefaultFormatString = "{0:MM1}", EinheitenZeichen = "mm")]
        public double InMilliMeter
        {
            get
            {
                return _value * MillimeterProMeter;
            }
        }

        #endregion

        #region Metods

        /// <summary>
        /// Vergleicht die Länge mit dem Prüfwert
        /// </summary>
        /// <param name="value">Prüfwert</param>
        public int CompareTo(object value) => Compare(this, (Länge)value);

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider formatProvider)
        {
            var formatter = new DomainTypesFormatProvider();
            return formatter.Format(format, this, formatter);
        }

        /// <summary>
        /// Vergleicht zwei Längen
        /// </summary>
        /// <param name="l1">linke Länge</param>
        /// <param name="l2">rechte Länge</param>
        /// <returns></returns>
        public static int Compare(Länge l1, Länge l2)
        {
            if (l1 == l2)
            {
                return 0;
            }

            return l1 > l2 ? 1 : -1;
        }

        #region Metric

        /// <summary>
        /// Liefert eine Instanz von Länge aus der angegebenen Länge in cm
        /// </summary>
        /// <param name="längeInCm">Die Länge in cm</param>
        /// <returns>Die Länge</returns>
        [DomainTypeMethodInfo("CM")]
        public static Länge FromCm(double längeInCm)
        {
            return new Länge(längeInCm / CentimeterProMeter);
        }

        /// <summary>
        /// Liefert eine Instanz von Länge aus der angegebenen Länge in dm
        /// </summary>
        /// <param name="längeInDm">Die Länge in dm</param>
        /// <returns>Die Länge</returns>
        [DomainTypeMethodInfo("DM")]
        public static Länge FromDm(double längeInDm)
        {
            return new Länge(längeInDm / DecimeterProMeter);
        }

        /// <summary>
        /// Liefert eine Instanz von Länge aus der angegebenen Länge in mm
        /// </summary>
        /// <param name="längeInMm">Die Länge in mm</param>
        /// <returns>Die Länge</returns>
        [DomainTypeMethodInfo("MM")]
        public static Länge FromMilliMeter(double längeInMm)
        {
            return new Länge(längeInMm / MillimeterProMeter);
        }

        /// <summary>
        /// Liefert eine Instanz von Länge aus der angegebenen Länge in m
        /// </summary>
        /// <param name="lengthInMeter">Die Länge in m</param>
        /// <returns>Die Länge</returns>
        [DomainTypeMethodInfo("M")]
        public static Länge FromMeter(double lengthInMeter)
        {
            return new Länge(lengthInMeter);
        }

        #endregion

        #region Imperial

        /// <summary>
        /// Liefert eine Instanz von Länge aus der angegebenen Länge in in
        /// </summary>
        /// <param name="lengthInInch">Die Länge in Inch</param>
        /// <returns>Die Länge</returns>
        [DomainTypeMethodInfo("IN")]
        public static Länge FromInch(double lengthInInch)
        {
            return FromMeter(lengthInInch * Factor_Inch_To_Meter);
        }

        /// <summary>
        /// Liefert eine Instanz von Länge aus der angegebenen Länge in feet
        /// </summary>
        /// <param name="lengthInFeet">Die Länge in Feet</param>
        /// <returns>Die Länge</returns>
        [DomainTypeMethodInfo("FT")]
        public static Länge FromFeet(double lengthInFeet)
        {
            return FromMeter(lengthInFeet * Factor_Feet_To_Meter);
        }

        /// <summary>
        /// Liefert eine Instanz von Länge aus der angegebenen Länge in yd
        /// </summary>
        /// <param name="lengthInYards">Die Länge in Yards</param>
        /// <returns>Die Länge</returns>
        [DomainTypeMethodInfo("YD")]
        public static Länge FromYard(double lengthInYards)
        {
            return FromMeter(lengthInYards * Factor_Yard_To_Meter);
        }

        /// <summary>
        /// Liefert eine Instanz von Länge aus der angegebenen Länge in mi
        /// </summary>
        /// <param name="lengthInMiles">Die Länge in Miles</param>
        /// <returns>Die Länge</returns>
        [DomainTypeMethodInfo("MI")]
        public static Länge FromMile(double lengthInMiles)
        {
            return FromMeter(lengthInMiles * Factor_Mile_To_Meter);
        }

        #endregion

        #endregion

        #region Overrides of Object

        /// <summary>
        /// Vergleicht zwei Länge Instanzen auf Ungleichheit
        /// </summary>
        /// <param name="leftSide">Die erste Länge </param>
        /// <param name="rightSide">Die zweite Länge</param>
        /// <returns>Unterschied</returns>
        public static bool operator !=(Länge leftSide, Länge rightSide)
        {
            return !(leftSide == rightSide);
        }

        /// <inheritdoc />
        public static Länge operator *(Länge leftSide, double rightSide)
        {
            return new Länge(leftSide._value * rightSide);
        }

        /// <summary>
        /// Multipliziert eine Länge mit einer Fläche und liefert das Volumen
        /// </summary>
        /// <param name="leftSide">Die Länge</param>
        /// <param name="rightSide">Die Fläche</param>
        /// <returns>Das Volumen</returns>
        public static Volumen operator *(Länge leftSide, Fläche rightSide)
        {
            return Volumen.FromM3(leftSide.InMeter * rightSide.InM2);
        }

        /// <inheritdoc />
        public static Fläche operator *(Länge leftSide, Länge rightSide)
        {
            return new Fläche(leftSide.InMeter * rightSide.InMeter);
        }

        /// <summary>
        /// Liefert die Summe der beiden Längen
        /// </summary>
        /// <param name="leftSide">Die erste Länge</param>
        /// <param name="rightSide">Die zweite Länge</param>
        /// <returns>Die Summe der beiden Längen</returns>
        public static Länge operator +(Länge leftSide, Länge rightSide)
        {
            return new Länge(leftSide._value + rightSide._value);
        }

        /// <summary>
        /// Liefert den Unterschied der beiden Längen
        /// </summary>
        /// <param name="leftSide">Die erste Länge</param>
        /// <param name="rightSide">Die zweite Länge</param>
        /// <returns>Der Unterschied der beiden Längen</returns>
        public static Länge operator -(Länge leftSide, Länge rightSide)
        {
            return new Länge(leftSide._value - rightSide._value);
        }

        /// <inheritdoc />
        public static double operator /(Länge leftSide, Länge rightSide)
        {
            return leftSide._value / rightSide._value;
        }

        /// <inheritdoc />
        public static Länge operator /(Länge leftSide, double rightSide)
        {
            return new Länge(leftSide._value / rightSide);
        }

        /// <summary>
        /// Vergleicht zwei Länge Instanzen
        /// </summary>
        /// <param name="leftSide">Links Länge</param>
        /// <param name="rightSide">Rechts Länge</param>
        /// <returns>true wenn links kleiner ist als rechts false sonst</returns>
        public static bool operator <(Länge leftSide, Länge rightSide)
        {
            return !(leftSide >= rightSide);
        }

        /// <summary>
        /// Vergleicht zwei Länge Instanzen
        /// </summary>
        /// <param name="leftSide">Links Länge</param>
        /// <param name="rightSide">Rechts Länge</param>
        /// <returns>true wenn links kleiner oder gleich rechts ist, false sonst</returns>
        public static bool operator <=(Länge leftSide, Länge rightSide)
        {
            return leftSide == rightSide || leftSide < rightSide;
        }

        /// <summary>
        /// Vergleicht zwei Länge Instanzen auf Gleichheit
        /// </summary>
        /// <param name="leftSide">Links Länge</param>
        /// <param name="rightSide">Rechts Länge</param>
        /// <returns>Gleich oder nicht</returns>
        public static bool operator ==(Länge leftSide, Länge rightSide)
        {
            return leftSide.Equals(rightSide);
        }

        /// <summary>
        /// Vergleicht zwei Länge Instanzen
        /// </summary>
        /// <param name="leftSide">Links Länge</param>
        /// <param name="rightSide">Rechts Länge</param>
        /// <returns>true wenn links größer ist als rechts false sonst</returns>
        public static bool operator >(Länge leftSide, Länge rightSide)
        {
            return leftSide != rightSide && leftSide._value > rightSide._value;
        }

        /// <summary>
        /// Vergleicht zwei Länge Instanzen
        /// </summary>
        /// <param name="leftSide">Links Länge</param>
        /// <param name="rightSide">Rechts Länge</param>
        /// <returns>true wenn links größer oder gleich rechts ist, false sonst</returns>
        public static bool operator >=(Länge leftSide, Länge rightSide)
        {
            return leftSide == rightSide || leftSide > rightSide;
        }

        /// <summary>
        /// Gibt die Zero Länge zurück
        /// </summary>
        public static Länge Zero { get; } = new Länge(0);

        /// <summary>
        /// Vergleicht die Länge mit dem Prüfwert
        /// </summary>
        /// <param name="value">Prüfwert</param>
        public int CompareTo(Länge value)
        {
            return Compare(this, value);
        }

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
            return Math.Abs(((Länge)obj).InMeter - InMeter) <= Tolerance;
        }

        /// <summary>
        /// Liefert den von dieser Instanz generierten Hashcode
        /// </summary>
        /// <returns>Der HehCode</returns>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return ToString(null, null);
        }

        /// <inheritdoc />
        public double InSiBasisEinheiten => _value;

        /// <inheritdoc />
        public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
            => new Länge(valueInSiBasisEinheiten);

        #endregion

        /// <summary>
        /// Liefert den Betrag der Länge
        /// </summary>
        public Länge Abs()
        {
            if (this < Zero)
            {
                return FromMeter(-InMeter);
            }

            return this;
        }
    }

    public static class LängeExtensions
    {
        public static Länge Sum( this System.Collections.Generic.IEnumerable<Länge> längen) 
            => längen.Any() ? längen.Aggregate((l1, l2) => l1 + l2) : Länge.Zero;

        public static Länge Sum<TSource>(this System.Collections.Generic.IEnumerable<TSource> source, Func<TSource, Länge> selector) 
            => source.Select(selector).Sum();
    }
}
