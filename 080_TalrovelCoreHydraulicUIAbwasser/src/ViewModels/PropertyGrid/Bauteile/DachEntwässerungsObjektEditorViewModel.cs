/*
 * Property-grid editor for roof drainage objects: every property reads and writes the
 * DachablaufMerkmale of the current Model directly, so the grid always shows live model state.
 * Each yes/no accessory is exposed as a nullable bool whose companion IsUserValue property reports
 * the stored flag itself. The drain height can only be entered while the product's outlet spigot
 * is on the mounting side. It is clamped to 0–80 cm, and changing it resets the section's drawn
 * length and requests a redraw. OnSetModel must run after the base has set Model, because it
 * builds the four flange-seal pickers over the new model.
 */
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.UI.Abwasser.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.EntwässerungsObjekte;
using Talrovel.Material.TechnicalData.Dachabläufe;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.PropertyGrid.Bauteile
{
  /// <summary>
  /// Editor für Dachentwässerungsobjekte
  /// </summary>
  public abstract class DachEntwässerungsObjektEditorViewModel : EntwässerungsablaufEditorViewModel<Dachfläche>
  {
    /// <summary>
    /// Re-evaluated on every access, so all members follow whatever Model currently is. An
    /// InvalidCastException is thrown if Model is not a DachEntwässerungsObjekt.
    /// </summary>
    private DachEntwässerungsObjekt DachEntwässerungsObjekt => (DachEntwässerungsObjekt)Model;

    /// <summary>
    /// The lookup can yield null (the height setter guards it with ?.), and a null result casts to
    /// null. A non-null section of another type throws on the cast.
    /// </summary>
    private AbwasserTeilstrecke Teilstrecke => (AbwasserTeilstrecke)TryGetTeilstreckeVonEinbauteil(DachEntwässerungsObjekt);

    /// <summary>
    /// Null both when the component has no section and when its section is not a pressure drainage
    /// section.
    /// </summary>
    private DruckentwässerungsTeilstrecke DruckentwässerungsTeilstrecke => 
      Teilstrecke as DruckentwässerungsTeilstrecke;

    /// <summary>
    /// Die zur Verfügung stehenden Entwässerungsflächenpicker.
    /// </summary>
    [Display(Name = nameof(Resources.DachEntwässerungsObjektEditorViewModel_EntwässerungsflächenPicker_Dachfläche),
      GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
      Order = 20,
      ResourceType = typeof (Resources))]
    public override PickerViewModel<Dachfläche> EntwässerungsflächenPicker { get; set; }

    /// <summary>
    /// Erzeugt eine neue Entwässerungsfläche
    /// </summary>
    /// <param name="eindeutigeBezeichnung">eine eindeutige Bezeichnung für die neue Fläche</param>
    protected override Dachfläche ErzeugeEntwässerungsfläche(string eindeutigeBezeichnung)
    {
      // Only the name is set on the new roof area; making the name unique is the caller's job.
      return new Dachfläche {EindeutigeBezeichnung = eindeutigeBezeichnung};
    }

    #region Zubehör

    /// <summary>
    /// Soll beheizt sein
    /// </summary>
    [Display(
      Name = nameof(Resources.DachEntwässerungsObjektEditorViewModel_SollBeheiztSeinCurrentValue_Soll_beheizt_sein),
      GroupName = nameof(Resources.DachEntwässerungsObjektEditorViewModel_GroupName_Zubehör),
      Description = nameof(Resources.DachEntwässerungsObjektEditorViewModel_SollBeheiztSeinCurrentValue),
      Order = 110,
      ResourceType = typeof (Resources))]
    public bool? SollBeheiztSeinCurrentValue
    {
      // Wraps a plain bool, so the grid never receives null here.
      get { return DachEntwässerungsObjekt.DachablaufMerkmale.SollBeheiztSein; }
      set
      {
        // Clearing the field in the grid stores false, which also makes SollBeheiztSeinIsUserValue
        // false, since that property reports the flag itself.
        DachEntwässerungsObjekt.DachablaufMerkmale.SollBeheiztSein = value.GetValueOrDefault();
        // Passes false as the second argument, while the drain-height setter passes true.
        OnSetProperty(nameof(SollBeheiztSeinCurrentValue), false);
      }
    }

    /// <summary>
    /// Ist der Wert bereits vom Anwender eingegeben worden
    /// </summary>
    public bool SollBeheiztSeinIsUserValue => DachEntwässerungsObjekt.DachablaufMerkmale.SollBeheiztSein;

    /// <summary>
    /// Soll gedämmt sein
    /// </summary>
    [Display(
      Name = nameof(Resources.DachEntwässerungsObjektEditorViewModel_SollGedämmtSeinCurrentValue_Soll_gedämmt_sein),
      GroupName = nameof(Resources.DachEntwässerungsObjektEditorViewModel_GroupName_Zubehör),
      Description = nameof(Resources.DachEntwässerungsObjektEditorViewModel_SollGedämmtSeinCurrentValue),
      Order = 120,
      ResourceType = typeof (Resources))]
    public bool? SollGedämmtSeinCurrentValue
    {
      get { return DachEntwässerungsObjekt.DachablaufMerkmale.SollGedämmtSein; }
      set
      {
        // Same null-to-false mapping as the heating flag, so a cleared field reads back as
        // unchecked.
        DachEntwässerungsObjekt.DachablaufMerkmale.SollGedämmtSein = value.GetValueOrDefault();
        OnSetProperty(nameof(SollGedämmtSeinCurrentValue), false);
      }
    }

    /// <summary>
    /// Ist der Wert bereits vom Anwender eingegeben worden
    /// </summary>
    public bool SollGedämmtSeinIsUserValue => DachEntwässerungsObjekt.DachablaufMerkmale.SollGedämmtSein;

    /// <summary>
    /// Trapezblechanschluss
    /// </summary>
    [Display(
      Name = nameof(Resources.DachEntwässerungsObjektEditorViewModel_HatTrapezblechAnschlussCurrentValue_Trapezblechanschluss),
      GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
      Order = 50,
      ResourceType = typeof (Resources))]
    public bool? HatTrapezblechAnschlussCurrentValue
    {
      get { return DachEntwässerungsObjekt.DachablaufMerkmale.HatTrapezblechAnschluss; }
      set
      {
        // A null from the grid becomes false, so HatTrapezblechAnschlussIsUserValue then reports
        // false as well.
        DachEntwässerungsObjekt.DachablaufMerkmale.HatTrapezblechAnschluss = value.GetValueOrDefault();
        OnSetProperty(nameof(HatTrapezblechAnschlussCurrentValue), false);
      }
    }

    /// <summary>
    /// Ist der Wert bereits vom Anwender eingegeben worden
    /// </summary>
    public bool HatTrapezblechAnschlussIsUserValue => DachEntwässerungsObjekt.DachablaufMerkmale.HatTrapezblechAnschluss;

    /// <summary>
    /// Flanschdichtung für Dachablauf 1
    /// </summary>
    [Display(Name = nameof(Resources.DachEntwässerungsObjektEditorViewModel_FlanschDichtungPicker1_Flanschdichtung1),
      GroupName = nameof(Resources.DachEntwässerungsObjektEditorViewModel_GroupName_Zubehör),
      Order = 60,
      ResourceType = typeof (Resources))]
    public EnumPickerViewModel<FlanschDichtung?> FlanschDichtungPicker1 { get; set; }

    /// <summary>
    /// Flanschdichtung für Dachablauf 2
    /// </summary>
    [Display(Name = nameof(Resources.DachEntwässerungsObjektEditorViewModel_FlanschDichtungPicker2_Flanschdichtung2),
      GroupName = nameof(Resources.DachEntwässerungsObjektEditorViewModel_GroupName_Zubehör),
      Order = 61,
      ResourceType = typeof (Resources))]
    public EnumPickerViewModel<FlanschDichtung?> FlanschDichtungPicker2 { get; set; }

    /// <summary>
    /// Flanschdichtung für Dachablauf 3
    /// </summary>
    [Display(Name = nameof(Resources.DachEntwässerungsObjektEditorViewModel_FlanschDichtungPicker3_Flanschdichtung3),
      GroupName = nameof(Resources.DachEntwässerungsObjektEditorViewModel_GroupName_Zubehör),
      Order = 62,
      ResourceType = typeof (Resources))]
    public EnumPickerViewModel<FlanschDichtung?> FlanschDichtungPicker3 { get; set; }

    /// <summary>
    /// Flanschdichtung für Dachablauf 4
    /// </summary>
    [Display(Name = nameof(Resources.DachEntwässerungsObjektEditorViewModel_FlanschDichtungPicker4_Flanschdichtung4),
      GroupName = nameof(Resources.DachEntwässerungsObjektEditorViewModel_GroupName_Zubehör),
      Order = 63,
      ResourceType = typeof (Resources))]
    public EnumPickerViewModel<FlanschDichtung?> FlanschDichtungPicker4 { get; set; }

    /// <summary>
    /// Die berechnete/eingegebene Höhe des Dachablaufs
    /// </summary>
    [Display(Name = nameof(Resources.DachEntwässerungsObjektEditorViewModel_HöheDachablaufInZentimeterCurrentValue_Höhe_Dachablauf),
      GroupName = nameof(Resources.AnschlussteilRwEditorViewModel_GroupName_Bauteildaten),
      Order = 65,
      ResourceType = typeof (Resources))]
    public Länge? HöheDachablaufInZentimeterCurrentValue
    {
      get
      {
        // When the height is not editable, Länge.Zero is shown rather than null, so the field
        // reads as 0 and not empty.
        return HöheDachablaufInZentimeterIsEnabled ? DachEntwässerungsObjekt.DachablaufMerkmale.GetHöheDachablauf() : Länge.Zero;
      }
      set
      {
        // A null value removes the fixed height, so the getter's GetHöheDachablauf result no
        // longer comes from a user entry.
        if (value == null)
        {
          DachEntwässerungsObjekt.DachablaufMerkmale.FestgelegteHöheDachablauf = null;
        }
        else if (value < Länge.Zero)
        {
          // Values are clamped to the range 0–80 cm. For example, −5 cm is stored as 0.
          DachEntwässerungsObjekt.DachablaufMerkmale.FestgelegteHöheDachablauf = Länge.Zero;
        }
        else if (value > Länge.FromCm(80.0))
        {
          // For example, 95 cm is stored as 80 cm. The setter does not check
          // HöheDachablaufInZentimeterIsEnabled itself.
          DachEntwässerungsObjekt.DachablaufMerkmale.FestgelegteHöheDachablauf = Länge.FromCm(80.0);
        }
        else
        {
          DachEntwässerungsObjekt.DachablaufMerkmale.FestgelegteHöheDachablauf = value;
        }

        // The section length depends on the drain height, so the drawn length is reset before the
        // redraw below; this call is skipped if the component has no section.
        TryGetTeilstreckeVonEinbauteil(DachEntwässerungsObjekt)?.ResetGezeichneteLänge();
        // Notifies the change only after the drawn length has been reset, so anything reacting to
        // the notification sees the reset section.
        OnSetProperty(nameof(HöheDachablaufInZentimeterCurrentValue), true);
        // Requests a new drawing capture, because the drain height changes the drawn geometry.
        ZeichnungsErfassungsAnforderung();
      }
    }

    /// <summary>
    /// Wurde der Wert bereits vom Anwender gesetzt
    /// </summary>
    public bool HöheDachablaufInZentimeterIsUserValue
    {
      get
      {
        // The value counts as user-set only when the height is editable and a fixed height is
        // stored. A stored height on a non-editable product reads as false.
        if(HöheDachablaufInZentimeterIsEnabled)
          return DachEntwässerungsObjekt.DachablaufMerkmale.FestgelegteHöheDachablauf != null;
        return false;
      }
    }

    /// <summary>
    /// Die Höhe kann nur auf der Baustelle bestimmt werden, wenn ein Stutzen angeschraubt
    /// werden muss, da sich die Höhe des Dachablaufs sonst ohne Grund ändern könnte.
    /// </summary>
    public bool HöheDachablaufInZentimeterIsEnabled
    {
      get
      {
        var dachablauf = DachEntwässerungsObjekt.Produkt;

        // With no product assigned, the outlet design cannot be checked, so the height stays
        // locked.
        if (dachablauf == null)
          return false;

        // Only the AufAnbauseite outlet design unlocks the field; every other design keeps it
        // read-only.
        return dachablauf.AbflussStutzenAusführung == AbflussStutzenAusführung.AufAnbauseite;
      }
    }
    #endregion

    #region Berechnungsdaten

    /// <summary>
    /// Die Stauhöhe im Dachablauf. Kann bei Druckentwässerungssystemen im Zuge 
    /// der Planung bereits eingetragen werden. Ansonsten ist sie leer.
    /// </summary>
    [IstErgebnisProperty]
    [Display(Name = nameof(Resources.DachEntwässerungsObjektEditorViewModel_Stauhöhe),
      GroupName = nameof(Resources.AbwasserHebeAnlageEditorViewModelBase_GroupName_Berechnungsdaten),
      Description = nameof(Resources.DachEntwässerungsObjektEditorViewModel_StauhöheInMilliMeter),
      Order = 160,
      ResourceType = typeof (Resources))]
    public Länge? StauhöheInMilliMeter
    {
      // Read-only result, recomputed on each read. It shows empty when TryGetStauhöhe yields no
      // value.
      get { return DachEntwässerungsObjekt.TryGetStauhöhe(); }
    }

    #endregion

    protected override void OnSetModel()
    {
      // The base runs first so that Model is already set before the pickers below are built over
      // it.
      base.OnSetModel();

      // Each call replaces the picker instances. Their lambdas read DachEntwässerungsObjekt
      // lazily, so they always target the current Model. Picker 1 shows DefaultFlanschDichtung
      // while nothing is set, but its third lambda still reports false until a value is chosen
      // explicitly.
      this.FlanschDichtungPicker1 =
        new EnumPickerViewModel<FlanschDichtung?>(
          () => DachEntwässerungsObjekt.DachablaufMerkmale.FlanschDichtung1 ?? DachEntwässerungsObjekt.DachablaufMerkmale.DefaultFlanschDichtung,
          value => DachEntwässerungsObjekt.DachablaufMerkmale.FlanschDichtung1 = value,
          () => DachEntwässerungsObjekt.DachablaufMerkmale.FlanschDichtung1.HasValue);

      // Unlike picker 1, pickers 2–4 have no fallback, so an unset seal shows as empty.
      this.FlanschDichtungPicker2 =
        new EnumPickerViewModel<FlanschDichtung?>(
          () => DachEntwässerungsObjekt.DachablaufMerkmale.FlanschDichtung2,
          value => DachEntwässerungsObjekt.DachablaufMerkmale.FlanschDichtung2 = value,
          () => DachEntwässerungsObjekt.DachablaufMerkmale.FlanschDichtung2.HasValue);

      this.FlanschDichtungPicker3 =
        new EnumPickerViewModel<FlanschDichtung?>(
          () => DachEntwässerungsObjekt.DachablaufMerkmale.FlanschDichtung3,
          value => DachEntwässerungsObjekt.DachablaufMerkmale.FlanschDichtung3 = value,
          () => DachEntwässerungsObjekt.DachablaufMerkmale.FlanschDichtung3.HasValue);

      this.FlanschDichtungPicker4 = new EnumPickerViewModel<FlanschDichtung?>(
          () => DachEntwässerungsObjekt.DachablaufMerkmale.FlanschDichtung4,
          value => DachEntwässerungsObjekt.DachablaufMerkmale.FlanschDichtung4 = value,
          () => DachEntwässerungsObjekt.DachablaufMerkmale.FlanschDichtung4.HasValue);
    }
  }
}
