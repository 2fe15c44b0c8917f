using Talrovel.Common.Domaintypes.Attributes;
using Talrovel.Common.Domaintypes.Contracts;
using System;

namespace Talrovel.Common.Domaintypes.Geometrie
{
  [Serializable]
  public struct Durchmesser : IComparable, IFormattable, IInSiBasisEinheitenConvertible
  {
    #region private Fields

    internal const Double Faktor_Base_To_Mm = 1000;
    internal const Double Faktor_Mm_To_Base = 0.001;
    internal const Double Tolerance = 0.0005;
    private static readonly Durchmesser _zero = new Durchmesser(0);

    private Double _value;

    #endregion

    #region public Properties

    /// <summary>
    /// Liefert den Querschnitt des Kreises
    /// </summary>
    public Fläche Querschnitt
    {
      get
      {
        return Fläche.FromM2((_value * _value * Math.PI) / 4);
      }
    }

    /// <summary>
    /// Liefert den Umfang des Kreises
    /// </summary>
    public Länge Umfang
    {
      get
      {
        return Länge.FromMeter(_value * Math.PI);
      }
    }

    /// <summary>
    /// Liefert den Radius des Kreises
    /// </summary>
    public Länge Radius
    {
      get
      {
        return new Länge(_value / 2);
      }
    }

    /// <summary>
    /// Null
    /// </summary>
    public static Durchmesser Zero
    {
      get
      {
        return _zero;
      }
    }

    /// <summary>
    /// Der Durchmesser in cm
    /// </summary>
    [FormatProvider(FormatBezeichner = "CM", DefaultFormatString = "{0:CM0}", EinheitenZeichen = "cm")]
    public Double InCm
    {
      get
      {
        return _value * Länge.CentimeterProMeter;
      }
    }

    /// <summary>
    /// Der Durchmesser in dm
    /// </summary>
    [FormatProvider(FormatBezeichner = "DM", DefaultFormatString = "{0:DM0}", EinheitenZeichen = "dm")]
    public Double InDm
    {
      get
      {
        return _value * 10;
      }
    }

    /// <summary>
    /// Der Durchmesser in Inch
    /// </summary>
    [FormatProvider(FormatBezeichner = "IN", DefaultFormatString = "{0:IN2}", EinheitenZeichen = "in.")]
    public Double InInch
    {
      get
      {
        return InMeter / 0.0254;
      }
    }

    /// <summary>
    /// Der Durchmesser in Feet
    /// </summary>
    [FormatProvider(FormatBezeichner = "FT", DefaultFormatString = "{0:FT2}", EinheitenZeichen = "ft.")]
    public Double InFeet
    {
      get
      {
        return InMeter / 0.3048;
      }
    }

    /// <summary>
    /// Der Durchmesser in Yards
    /// </summary>
    [FormatProvider(FormatBezeichner = "YD", DefaultFormatString = "{0:YD2}", EinheitenZeichen = "yd.")]
    public Double InYards
    {
      get
      {
        return InMeter / 0.9144;
      }
    }

    /// <summary>
    /// Der Durchmesser in Miles
    /// </summary>
    [FormatProvider(FormatBezeichner = "MI", DefaultFormatString = "{0:MI3}", EinheitenZeichen = "mi.")]
    public Double InMiles
    {
      get
      {
        return InMeter / 1609.344;
      }
    }

    /// <summary>
    /// Der Durchmesser in m
    /// </summary>
    [FormatProvider(FormatBezeichner = "M", DefaultFormatString = "{0:M2}", EinheitenZeichen = "m")]
    public Double InMeter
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
    /// Der Durchmesser in mm
    /// </summary>
    [FormatProvider(FormatBezeichner = "MM", DefaultFormatString = "{0:MM1}", EinheitenZeichen = "mm")]
    public Double InMilliMeter
    {
      get
      {
        return _value * Faktor_Base_To_Mm;
      }
    }

    #endregion

    #region public constructors

    /// <summary>
    /// Initialisiert eine neue Instanz von Durchmesser
    /// </summary>
    /// <param name="durchmesserInMetern">Der Durchmesser in Metern</param>
    public Durchmesser(Double durchmesserInMetern)
    {
      _value = durchmesserInMetern;
    }

    #endregion

    #region public methodes

    /// <summary>
    /// Vergleicht den Durchmesser mit dem Prüfwert
    /// </summary>
    /// <param name="value">Prüfwert</param>
    public int CompareTo(object value) => Compare(this, (Durchmesser)value);

    #region Static

    #region From - Metric

    /// <summary>
    /// Liefert eine Instanz von Durchmesser aus dem angegebenen Durchmesser in mm
    /// </summary>
    /// <param name="durchmesserInMm">Der Durchmesser in mm</param>
    /// <returns>Der Durchmesser</returns>
    [DomainTypeMethodInfo("MM")]
    public static Durchmesser FromMilliMeter(double durchmesserInMm)
    {
      return new Durchmesser(durchmesserInMm * Faktor_Mm_To_Base);
    }

    /// <summary>
    /// Liefert eine Instanz von Durchmesser aus dem angegebenen Durchmesser in cm
    /// </summary>
    /// <param name="durchmesserInCm">Der Durchmesser in cm</param>
    /// <returns>Der Durchmesser</returns>
    [DomainTypeMethodInfo("CM")]
    public static Durchmesser FromCm(double durchmesserInCm)
    {
      return new Durchmesser(durchmesserInCm / Länge.CentimeterProMeter);
    }

    /// <summary>
    /// Liefert eine Instanz von Durchmesser aus dem angegebenen Durchmesser in dm
    /// </summary>
    /// <param name="durchmesserInDm">Der Durchmesser in dm</param>
    /// <returns>Der Durchmesser</returns>
    [DomainTypeMethodInfo("DM")]
    public static Durchmesser FromDm(double durchmesserInDm)
    {
      return new Durchmesser(durchmesserInDm / 10);
    }

    /// <summary>
    /// Liefert eine Instanz von Durchmesser aus dem angegebenen Durchmesser in m
    /// </summary>
    /// <param name="durchmesserInMeter">Der Durchmesser in m</param>
    /// <returns>Der Durchmesser</returns>
    [DomainTypeMethodInfo("M")]
    public static Durchmesser FromMeter(double durchmesserInMeter)
    {
      return new Durchmesser(durchmesserInMeter);
    }

    #endregion

    #region From - Imperial

    /// <summary>
    /// Liefert eine Instanz von Durchmesser aus dem angegebenen Durchmesser in Inch
    /// </summary>
    /// <param name="lengthInInch">Der Durchmesser in Inch</param>
    /// <returns>Der Durchmesser</returns>
    [DomainTypeMethodInfo("IN")]
    public static Durchmesser FromInch(double lengthInInch)
    {
      return FromMeter(lengthInInch * 0.0254);
    }

    /// <summary>
    /// Liefert eine Instanz von Durchmesser aus dem angegebenen Durchmesser in Feet
    /// </summary>
    /// <param name="lengthInFeet">Der Durchmesser in Feet</param>
    /// <returns>Der Durchmesser</returns>
    [DomainTypeMethodInfo("FT")]
    public static Durchmesser FromFeet(double lengthInFeet)
    {
      return FromMeter(lengthInFeet * 0.3048);
    }

    /// <summary>
    /// Liefert eine Instanz von Durchmesser aus dem angegebenen Durchmesser in Yards
    /// </summary>
    /// <param name="lengthInYards">Der Durchmesser in Yards</param>
    /// <returns>Der Durchmesser</returns>
    [DomainTypeMethodInfo("YD")]
    public static Durchmesser FromYard(double lengthInYards)
    {
      return FromMeter(lengthInYards * 0.9144);
    }

    /// <summary>
    /// Liefert eine Instanz von Durchmesser aus dem angegebenen Durchmesser in Miles
    /// </summary>
    /// <param name="lengthInMiles">Der Durchmesser in Miles</param>
    /// <returns>Der Durchmesser</returns>
    [DomainTypeMethodInfo("MI")]
    public static Durchmesser FromMile(double lengthInMiles)
    {
      return FromMeter(lengthInMiles * 1609.344);
    }

    #endregion

    #region from

    /// <summary>
    /// Liefert eine Instanz von Durchmesser aus der angegebenen Länge
    /// </summary>
    /// <param name="länge">Die Länge</param>
    /// <returns>Der Durchmesser</returns>
    public static Durchmesser From(Länge länge)
    {
      return new Durchmesser(länge.InMeter);
    }

    #endregion

    #endregion

    #endregion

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
      return Math.Abs(((Durchmesser)obj).InMeter - InMeter) <= Tolerance;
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
    public string ToString(string format, IFormatProvider formatProvider)
    {
      var formatter = new DomainTypesFormatProvider();
      return formatter.Format(format, this, formatter);
    }

    /// <inheritdoc />
    public override string ToString()
    {
      return ToString(null, null);
    }

    #endregion

    #region private Methods

    /// <summary>
    /// Vergleiht zwei Durchmesser objekte
    /// </summary>
    /// <param name="l1">linke Durchmesser</param>
    /// <param name="l2">rechte Durchmesser</param>
    /// <returns></returns>
    public static int Compare(Durchmesser l1, Durchmesser l2)
    {
      if (l1 == l2)
      {
        return 0;
      }

      return l1 > l2 ? 1 : -1;
    }

    #endregion

    /// <summary>
    /// Vergleicht den Durchmesser mit dem Prüfwert
    /// </summary>
    /// <param name="value">Prüfwert</param>
    public int CompareTo(Durchmesser value)
    {
      return Compare(this, value);
    }

    /// <summary>
    /// Prüft ob die beiden Durchmesser gleich sind
    /// </summary>
    /// <param name="leftSide">Linker Durchmesser</param>
    /// <param name="rightSide">Rechter Durchmesser</param>
    /// <returns>true wenn beide identisch sind</returns>
    public static bool operator ==(Durchmesser leftSide, Durchmesser rightSide)
    {
      return leftSide.Equals(rightSide);
    }

    /// <summary>
    /// Prüft ob die beiden Durchmesser ungleich sind
    /// </summary>
    /// <param name="leftSide">Linker Durchmesser</param>
    /// <param name="rightSide">Rechter Durchmesser</param>
    /// <returns>true wenn beide verschieden sind</returns>
    public static bool operator !=(Durchmesser leftSide, Durchmesser rightSide)
    {
      return !(leftSide == rightSide);
    }

    /// <summary>
    /// Prüft ob der linke Durchmesser größer als der rechte ist
    /// </summary>
    /// <param name="leftSide">Linker Durchmesser</param>
    /// <param name="rightSide">Rechter Durchmesser</param>
    /// <returns>true wenn Linke größer ist</returns>
    public static bool operator >(Durchmesser leftSide, Durchmesser rightSide)
    {
      return leftSide != rightSide && leftSide._value > rightSide._value;
    }
    /// <summary>
    /// Prüft ob der linke Durchmesser größer oder gleich dem rechten ist
    /// </summary>
    /// <param name="leftSide">Linker Durchmesser</param>
    /// <param name="rightSide">Rechter Durchmesser</param>
    /// <returns>true wenn Linke größer oder gleich ist</returns>
    public static bool operator >=(Durchmesser leftSide, Durchmesser rightSide)
    {
      return leftSide == rightSide || leftSide > rightSide;
    }

    /// <summary>
    /// Prüft ob der linke Durchmesser kleiner als der rechte ist
    /// </summary>
    /// <param name="leftSide">Linker Durchmesser</param>
    /// <param name="rightSide">Rechter Durchmesser</param>
    /// <returns>true wenn Linke kleiner ist</returns>
    public static bool operator <(Durchmesser leftSide, Durchmesser rightSide)
    {
      return !(leftSide >= rightSide);
    }
    /// <summary>
    /// Prüft ob der linke Durchmesser kleiner oder gleich dem rechten ist
    /// </summary>
    /// <param name="leftSide">Linker Durchmesser</param>
    /// <param name="rightSide">Rechter Durchmesser</param>
    /// <returns>true wenn Linke kleiner oder gleich ist</returns>
    public static bool operator <=(Durchmesser leftSide, Durchmesser rightSide)
    {
      return leftSide == rightSide || leftSide < rightSide;
    }

    /// <summary>
    /// Liefert die Summe der beiden Durchmesser
    /// </summary>
    /// <param name="leftSide">Der erste Durchmesser</param>
    /// <param name="rightSide">Der zweite Durchmesser</param>
    /// <returns>Die Summe der beiden Durchmesser</returns>
    public static Durchmesser operator +(Durchmesser leftSide, Durchmesser rightSide)
    {
      return new Durchmesser(leftSide._value + rightSide._value);
    }

    /// <summary>
    /// Liefert den Unterschied der beiden Durchmesser
    /// </summary>
    /// <param name="leftSide">Der erste Durchmesser</param>
    /// <param name="rightSide">Der zweite Durchmesser</param>
    /// <returns>Der Unterschied der beiden Durchmesser</returns>
    public static Durchmesser operator -(Durchmesser leftSide, Durchmesser rightSide)
    {
      return new Durchmesser(leftSide._value - rightSide._value);
    }

    /// <inheritdoc />
    public static Durchmesser operator *(Durchmesser leftSide, double value)
    {
      return new Durchmesser(leftSide.InMeter * value);
    }

    /// <inheritdoc />
    public static Durchmesser operator /(Durchmesser leftSide, double value)
    {
      return new Durchmesser(leftSide.InMeter / value);
    }

    /// <inheritdoc />
    public static double operator /(Durchmesser leftSide, Durchmesser rightSide)
    {
      return leftSide._value / rightSide._value;
    }

    /// <inheritdoc />
    public double InSiBasisEinheiten => _value;

    /// <inheritdoc />
    public IInSiBasisEinheitenConvertible FromSiBasisEinheiten(double valueInSiBasisEinheiten)
      => new Durchmesser(valueInSiBasisEinheiten);
  }
}
