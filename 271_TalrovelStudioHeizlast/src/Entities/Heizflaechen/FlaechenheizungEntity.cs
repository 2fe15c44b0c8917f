/*
 * Extends the base heating-surface entity with surface-heating data: circuit length, edge-zone and
 * occupied-zone dimensions, pipe spacing, pipe type and DN. Data enters through the SetDhciDaten
 * override, which runs the base copy first and then, only for DHCIObjFlaechenheizung items, copies
 * the surface-heating values. Several length setters round to two decimals and skip writes that
 * would not change the stored value. The laying-type display properties always render the Maeander
 * constant through BezeichnungsHelper, not the stored laying-type fields.
 */
namespace Talrovel.Studio.Heizlast.Entities.Heizflaechen
{
  using System;
  using System.ComponentModel;
  using System.Diagnostics;

  using Talrovel.Interface.DHCI;
  using Talrovel.Studio.CadApi.ISM;
  using Talrovel.Studio.Engine.NavigatorModel;
  using Talrovel.Studio.EntityModel;
  using Talrovel.Studio.Haustechnik.Rohrnetz.Entities;
  using Talrovel.Studio.Haustechnik.Rohrnetz.Entities.RohrExtensionHelper;
  using Talrovel.Studio.Haustechnik.Rohrnetz.Enums;
  using Talrovel.Studio.Haustechnik.Rohrnetz.ISM;
  using Talrovel.Studio.Haustechnik.Rohrnetz.Logic;
  using Talrovel.Studio.Heizlast.Logic;

  using Microsoft.Practices.Unity;

  /// <summary>
  /// Die Flaechenheizungs Entity.
  /// </summary>
  [Serializable]
  [CadEntityRegistration("Flaechenheizung", "Flächenheizung")]
  public class FlaechenheizungEntity : HeizflaechenBasisEntity
  {
    #region Maeander
    /// <summary>
    /// Maeander.
    /// </summary>
    public const int Maeander = 0;
    #endregion

    #region VerlegeartRandzone

    /// <summary>
    /// Der Verlegeart Randzone.
    /// </summary>
    int _VerlegeartRandzone;

    #endregion

    #region Anbindelaenge

    /// <summary>
    /// Die Anbindelaenge.
    /// </summary>
    double _Anbindelaenge;

    #endregion

    #region VerlegeartAufenthaltszone

    /// <summary>
    /// Der Verlegeart Aufenthaltszone.
    /// </summary>
    int _VerlegeartAufenthaltszone;

    #endregion

    #region FlaechenheizungsDNVirtuell

    /// <summary>
    /// Der FlaechenheizungsDNVirtuell Flag.
    /// </summary>
    bool _FlaechenheizungsDNVirtuell;

    #endregion

    #region FlaechenheizungsDN

    /// <summary>
    /// Die FlaechenheizungsDN.
    /// </summary>
    int _FlaechenheizungsDN;

    #endregion

    #region HeizkreisLaenge

    /// <summary>
    /// Die Heizkreislaenge.
    /// </summary>
    double _HeizkreisLaenge;

    #endregion

    #region TeilungRandzone

    /// <summary>
    /// Die Teilung Randzone.
    /// </summary>
    int _TeilungRandzone;

    #endregion

    #region BreiteRandzone

    /// <summary>
    /// Die Breite Randzone.
    /// </summary>
    double _BreiteRandzone;

    #endregion

    #region LaengeRandzone

    /// <summary>
    /// Die Laenge Randzone.
    /// </summary>
    double _LaengeRandzone;

    #endregion

    #region TeilungAufenthaltszone

    /// <summary>
    /// Die Teilung Aufenthaltszone.
    /// </summary>
    int _TeilungAufenthaltszone;

    #endregion

    #region FlaecheAufenthaltszone

    /// <summary>
    /// Die Fläche Aufenthaltszone.
    /// </summary>
    double _FlaecheAufenthaltszone;

    #endregion

    #region Rohrart

    /// <summary>
    /// Die Rohrart.
    /// </summary>
    int _Rohrart;

    #endregion

    #region FlaechenheizungsEntity
    /// <summary>
    /// Initializes a new instance of the <see cref="FlaechenheizungEntity"/> class.
    /// Ruft die Base Initialisierung auf.
    /// </summary>
    [InjectionConstructor]
    public FlaechenheizungEntity()
    {
    }
    #endregion

    #region SetFlaechenheizungsDaten
    /// <summary>
    /// Setzt Flächenheizung Daten.
    /// </summary>
    /// <param name="item">Das item.</param>
    void SetFlaechenheizungsDaten(IDHCIObjFlaechenheizung item)
    {
      // When reached from SetDhciDaten the item has already passed the type check, so this guard
      // only matters for a null argument from another caller.
      if (item == null)
      {
        throw new ArgumentNullException("item");
      }

      // Goes through the property setter, so the circuit length is stored rounded to two decimals.
      this.HeizkreisLaenge = item.Laenge;

      // Edge-zone width and length are written to the backing fields directly, bypassing the
      // rounding setters, so they keep the item's full precision until the next assignment through
      // the property.
      this._BreiteRandzone = item.BreiteRandzone;
      this._LaengeRandzone = item.LaengeRandzone;

      // The occupied-zone area setter does no rounding, so the value is copied unchanged.
      this.FlaecheAufenthaltszone = item.FlaecheAufenthaltszone;
    }
    #endregion

    #region SetDhciDaten
    /// <summary>
    /// Setzt die Heizflächendaten aus DHCI und zusätzlich die Daten der Flächenheizung.
    /// </summary>
    /// <param name="item">Das item.</param>
    public override void SetDhciDaten(IDHCIObjHeizflaechenBasisDaten item)
    {
      // Base data (graphic type, description, power, pressure loss, flow temperature) is copied
      // for every item. The base method reads the item's members without a null check, so a null
      // item fails there before the type check below.
      base.SetDhciDaten(item);

      // This tests the concrete class, not the interface. Any other IDHCIObjFlaechenheizung
      // implementation gets only the base data.
      if (!(item is DHCIObjFlaechenheizung))
      {
        return;
      }

      var itype = (DHCIObjFlaechenheizung)item;

      this.SetFlaechenheizungsDaten(itype);
    }
    #endregion

    #region HeizkreisLaenge

    /// <summary>
    /// Erhält oder setzt HeizkreisLaenge.
    /// </summary>
    [ReadOnly(true)]
    [DisplayName("Heizkreislänge (m)")]
    [Description("Heizkreislänge in (m)")]
    [Category("Flächenheizung")]
    public double HeizkreisLaenge
    {
      get
      {
        // Values written through the setter are already rounded, so rounding again on read leaves
        // them unchanged.
        return Math.Round(this._HeizkreisLaenge, 2);
      }

      set
      {
        // Math.Round uses round-half-to-even by default, so 2.125 becomes 2.12 rather than 2.13.
        var rounded = Math.Round(value, 2);
        // The tolerance of 1e-7 treats the rounded value as equal to the stored one. For example,
        // with 10.0 stored, setting 10.004 rounds to 10.0 and nothing is written.
        if (Math.Abs(this._HeizkreisLaenge - rounded) < 0.0000001)
        {
          return;
        }

        this._HeizkreisLaenge = rounded;
      }
    }
    #endregion

    #region Rohrart

    /// <summary>
    /// Erhält oder setzt Rohrart.
    /// </summary>
    [ReadOnly(true)]
    [Browsable(false)]
    [TechnicalDataSerialization("Rohrart", "{0}")]
    [Category("Flächenheizung")]
    public int Rohrart
    {
      get
      {
        return this._Rohrart;
      }

      set
      {
        // Hidden from the property grid but still included in technical-data serialization.
        this._Rohrart = value;
      }
    }
    #endregion

    #region FlaechenheizungsDN
    /// <summary>
    /// Erhält oder setzt FlaechenheizungsDN.
    /// </summary>
    [Category("Flächenheizung")]
    [DisplayName("DN-Flächenheizung")]
    [ReadOnly(true)]
    [Description("DN des Flächenheizungsrohres")]
    public int FlaechenheizungsDN
    {
      get
      {
        return this._FlaechenheizungsDN;
      }

      set
      {
        // Marked read-only for the property grid only; code can still set any value through this
        // public setter.
        this._FlaechenheizungsDN = value;
      }
    }
    #endregion

    #region FlaechenheizungsDNVirtuell

    /// <summary>
    /// Erhält oder setzt FlaechenheizungsDNVirtuell.
    /// </summary>
    [ReadOnly(true)]
    [Category("Flächenheizung")]
    [DisplayName("DN-Flächenheizung virtuell")]
    [Description("DN des Flächenheizungsrohres virtuell")]
    public bool FlaechenheizungsDNVirtuell
    {
      get
      {
        return this._FlaechenheizungsDNVirtuell;
      }

      set
      {
        // The incoming value is discarded and only a trace message is written, so this property
        // can never change the backing field.
        Trace.WriteLine("FlaechenheizungsDNVirtuell setter ignored!");
      }
    }

    #endregion

    #region VerlegeartAufenthaltszone

    /// <summary>
    /// Erhält oder setzt VerlegeartAufenthaltszone.
    /// </summary>
    [ReadOnly(true)]
    [Browsable(false)]
    [Category("Flächenheizung")]
    [DisplayName("Verlegeart Aufenthaltszone")]
    [Description("Verlegeart der Aufenthaltszone")]
    public int VerlegeartAufenthaltszone
    {
      get
      {
        return this._VerlegeartAufenthaltszone;
      }

      set
      { 
        // The stored laying type is not read by GraphischeAufenthaltszone, which always renders
        // Maeander.
        this._VerlegeartAufenthaltszone = value;
      }
    }
    #endregion

    #region FlaecheAufenthaltszone

    /// <summary>
    /// Erhält oder setzt FlaecheAufenthaltszone.
    /// </summary>
    [Category("Flächenheizung")]
    [TechnicalDataSerialization("FlaecheAufenthaltszone", "{0}")]
    [DisplayName("Fläche Aufenthaltszone (m²)")]
    [Description("Fläche der Aufenthaltszone in (m²)")]
    public double FlaecheAufenthaltszone
    {
      get
      {
        return this._FlaecheAufenthaltszone;
      }

      set
      {
        // Unlike the edge-zone lengths, the area is stored without rounding, and zero or negative
        // values are accepted.
        this._FlaecheAufenthaltszone = value;
      }
    }
    #endregion

    #region TeilungAufenthaltszone

    /// <summary>
    /// Erhält oder setzt TeilungAufenthaltszone.
    /// </summary>
    [TechnicalDataSerialization("TeilungAufenthaltszone", "{0}")]
    [Category("Flächenheizung")]
    [DisplayName("Teilung Aufenthaltszone (mm)")]
    [Description("Teilung der Aufenthaltszone in (mm)")]
    public int TeilungAufenthaltszone
    {
      get
      {
        return this._TeilungAufenthaltszone;
      }

      set
      {
        // Spacing is an integer in millimetres per the display name; no range check is applied.
        this._TeilungAufenthaltszone = value;
      }
    }

    #endregion

    #region LaengeRandzone

    /// <summary>
    /// Erhält oder setzt LaengeRandzone.
    /// </summary>
    [TechnicalDataSerialization("LaengeRandzone", "{0:0.00}")]
    [DisplayName("Länge Randzone (m)")]
    [Description("Länge der Randzone in (m)")]
    [Category("Flächenheizung")]
    public double LaengeRandzone
    {
      get
      {
        // Returns the field as stored. That may be unrounded if it was filled by
        // SetFlaechenheizungsDaten, although serialization formats it with two decimals.
        return this._LaengeRandzone;
      }

      set
      {
        // Same rounding and change check as HeizkreisLaenge: 3.456 is stored as 3.46, and a later
        // 3.4551 also rounds to 3.46, so it is skipped.
        var rounded = Math.Round(value, 2);
        if (Math.Abs(this._LaengeRandzone - rounded) < 0.0000001)
        {
          return;
        }

        this._LaengeRandzone = rounded;
      }
    }
    #endregion

    #region VerlegeartRandzone

    /// <summary>
    /// Erhält oder setzt VerlegeartRandzone.
    /// </summary>
    [ReadOnly(true)]
    [DisplayName("Verlegeart Randzone")]
    [Browsable(false)]
    [Category("Flächenheizung")]
    [Description("Verlegeart der Randzone")]
    public int VerlegeartRandzone
    {
      get
      {
        return this._VerlegeartRandzone;
      }

      set
      {
        // Hidden and not used by GraphischeRandzone, which ignores this value.
        this._VerlegeartRandzone = value;
      }
    }
    #endregion

    #region BreiteRandzone

    /// <summary>
    /// Erhält oder setzt BreiteRandzone.
    /// </summary>
    [TechnicalDataSerialization("BreiteRandzone", "{0:0.00}")]
    [DisplayName("Breite Randzone (m)")]
    [Description("Breite der Randzone in (m)")]
    [Category("Flächenheizung")]
    public double BreiteRandzone
    {
      get
      {
        // Like LaengeRandzone, this may hold an unrounded value copied directly from the DHCI
        // item.
        return this._BreiteRandzone;
      }

      set
      {
        // Rounds to two decimals before comparing, so repeated assignments that differ only past
        // the second decimal leave the field unchanged.
        var rounded = Math.Round(value, 2);
        if (Math.Abs(this._BreiteRandzone - rounded) < 0.0000001)
        {
          return;
        }

        this._BreiteRandzone = rounded;
      }
    }
    #endregion

    #region TeilungRandzone

    /// <summary>
    /// Erhält oder setzt TeilungRandzone.
    /// </summary>
    [Description("Teilung der Randzone in (mm)")]
    [Category("Flächenheizung")]
    [DisplayName("Teilung Randzone (mm)")]
    [TechnicalDataSerialization("TeilungRandzone", "{0}")]
    public int TeilungRandzone
    {
      get
      {
        return this._TeilungRandzone;
      }

      set
      {
        // No validation; zero or negative spacing is stored as given.
        this._TeilungRandzone = value;
      }
    }

    #endregion

    #region Anbindelaenge

    /// <summary>
    /// Erhält oder setzt Anbindelänge.
    /// </summary>
    [Category("Flächenheizung")]
    [Description("Anbindelänge bzw. Zuleitungslänge  des Heizkreises in (m)")]
    [DisplayName("Anbindelänge (m)")]
    public double Anbindelaenge
    {
      get
      {
        return this._Anbindelaenge;
      }

      set
      {
        // Stored unrounded and, unlike most neighbouring values, has no technical-data
        // serialization attribute.
        this._Anbindelaenge = value;
      }
    }

    #endregion

    #region GetVerlegeartAsString

    /// <summary>
    /// Gibt den Verlegeart als string zurück.
    /// </summary>
    /// <param name="verlegeArt">Der verlegeArt.</param>
    /// <returns>Gibt ein string zurück.</returns>
    string GetVerlegeartAsString(int verlegeArt)
    {
      // Nur Maeander wird unterstützt.
      return BezeichnungsHelper.GetBezeichnung(verlegeArt);
    }
    #endregion

    #region GraphischeAufenthaltszone
    /// <summary>
    /// Zeigt Graphische Aufenthaltszone.
    /// </summary>
    [Category("Technische Daten")]
    [DisplayName("Aufenthaltszone")]
    [ReadOnly(true)]
    [Browsable(true)]
    public string GraphischeAufenthaltszone
    {
      get
      {
       // Passes the constant Maeander (0) instead of _VerlegeartAufenthaltszone, so the text does
       // not depend on the stored laying type.
       return this.GetVerlegeartAsString(Maeander);
      }
    }
    #endregion

    #region GraphischeRandzone
    /// <summary>
    /// Zeigt Graphische Randzone.
    /// </summary>
    [Category("Technische Daten")]
    [DisplayName("Randzone")]
    [ReadOnly(true)]
    [Browsable(true)]
    public string GraphischeRandzone
    {
      get
      {
        // Also uses the Maeander constant and ignores _VerlegeartRandzone, so both zone displays
        // always show the same text.
        return this.GetVerlegeartAsString(Maeander);
      }
    }
    #endregion
  }
}
