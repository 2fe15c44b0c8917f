/*
 * Property-grid view model for a ThermoStationHeizung, built on the drinking-water heater editor.
 * It reads and writes the model's Merkmale directly, and each setter stores the value before
 * calling OnSetProperty with the property's own name. The default PWH temperature depends on
 * whether Merkmale.HatZirkulation is set. Several inherited entries are hidden or fixed, and power
 * and return temperature are shown as result properties. Each result property has a text twin with
 * the same display name, group and order that returns the "wird berechnet" resource string.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile {
  public class ThermoStationHeizungEditorViewModel : TrinkwasserErwärmerHeizungEditorViewModel {
    public new ThermoStationHeizung Model => (ThermoStationHeizung) base.Model;

    public ThermoStationHeizungMerkmale Merkmale => Model.Merkmale;

    /// <summary>
    /// Used when the grid clears the nullable overflow-valve value, so the model always receives a
    /// bool.
    /// </summary>
    private const bool HatÜberströmventilDefaultWert = false;

    /// <summary>
    /// Both choices come from options fetched again on every read, so they follow the current
    /// settings. For example, with HatZirkulation true the result is
    /// DezentralePwhTemperaturMitZirkulation. The base PWH getter falls back to this value only
    /// when the model holds none.
    /// </summary>
    public override Temperatur? DefaultPwhTemperatur => Merkmale.HatZirkulation
        ? GetTrinkwasserErwärmungsOptionsFunc().DezentralePwhTemperaturMitZirkulation
        : GetTrinkwasserErwärmungsOptionsFunc().DezentralePwhTemperaturOhneZirkulation;

    /// <summary>
    /// Hidden and read-only here. The getter reads the same Merkmale flag the base getter uses.
    /// </summary>
    [Display(Name = "")]
    [ReadOnly(true)]
    [Browsable(false)]
    public override bool? IsVorrangschaltungCurrentValue => Model.Merkmale.IsVorrangschaltung;

    /// <summary>
    /// Always null, so the inherited power entry carries no value; the power is shown through
    /// PwhLeistungInWatt instead.
    /// </summary>
    [Browsable(false)]
    [Display(Name = "")]
    public override Leistung? LeistungInWattCurrentValue => null;

    /// <summary>
    /// Shares its name, group and Order 210 with PwhLeistungFake. This one is marked as a result
    /// property and the other is not.
    /// </summary>
    [Display(Name = nameof(Resources.ThermoStationHeizungEditorViewModel_TWE_Leistung),
             ResourceType = typeof(Resources),
             GroupName = nameof(Resources.ThermoStationHeizungEditorViewModel_Trinkwassererwärmung),
             Order = 210)]
    [IstErgebnisProperty]
    public Leistung? PwhLeistungInWatt => Model.Leistung;

    /// <summary>
    /// Returns the constant resource text whatever the model state.
    /// </summary>
    [Display(Name = nameof(Resources.ThermoStationHeizungEditorViewModel_TWE_Leistung),
             ResourceType = typeof(Resources),
             GroupName = nameof(Resources.ThermoStationHeizungEditorViewModel_Trinkwassererwärmung),
             Order = 210)]
    [IstKeinErgebnisProperty]
    public string PwhLeistungFake => Resources.ThermoStationHeizungEditorViewModel_wird_berechnet;

    /// <summary>
    /// Optional input; null means no peak flow was entered.
    /// </summary>
    [Display(Name = nameof(Resources.ThermoStationHeizungEditorViewModel_Spitzendurchfluss),
         ResourceType = typeof(Resources),
         GroupName = nameof(Resources.ThermoStationHeizungEditorViewModel_Trinkwassererwärmung),
         Order = 211)]
    [IstEingabeOptional]
    public Volumenstrom? SpitzendurchlussInLtrProSCurrentValue {
      get => Merkmale.Spitzendurchfluss;
      set {
        // The value is stored before notifying, so anything reacting to the notification reads the
        // new value.
        Merkmale.Spitzendurchfluss = value;
        OnSetProperty(nameof(SpitzendurchlussInLtrProSCurrentValue));
      }
    }

    /// <summary>
    /// True exactly when a peak flow is stored; setting null makes it false again.
    /// </summary>
    public bool SpitzendurchlussInLtrProSIsUserValue => Model.Merkmale.Spitzendurchfluss.HasValue;

    public bool SpitzendurchlussInLtrProSIsEnabled => true;

    /// <summary>
    /// Turns off editing of the inherited return temperature; the model's value is shown read-only
    /// below.
    /// </summary>
    public override bool RücklaufTemperaturIsEnabled => false;

    /// <summary>
    /// Auto-property storage lives only in this view model and is not written to the model.
    /// </summary>
    [Browsable(false)]
    public override Temperatur? RücklaufTemperaturCurrentValue { get; set; }

    /// <summary>
    /// Read from Model.RücklaufTemperatur and paired with RücklaufTemperaturFake at Order 3, in the
    /// same way as the power pair.
    /// </summary>
    [Display(Name = nameof(Resources.DreiWegeMischerEditorViewModel_Rücklauftemperatur),
      ResourceType = typeof(Resources),
      GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten),
      Order = 3)]
    [IstErgebnisProperty]
    public Temperatur? RücklaufTemperatur => Model.RücklaufTemperatur;

    [Display(Name = nameof(Resources.DreiWegeMischerEditorViewModel_Rücklauftemperatur),
      ResourceType = typeof(Resources),
      GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten),
      Order = 3)]
    [IstKeinErgebnisProperty]
    public string RücklaufTemperaturFake => Resources.ThermoStationHeizungEditorViewModel_wird_berechnet;

    [Display(Name = nameof(Resources.ThermoStationHeizungEditorViewModel_HatÜberströmventil), ResourceType = typeof(Resources),
      GroupName = nameof(Resources.PufferspeicherDurchflossenEditorViewModel_GroupName_Technische_Daten),
      Order = 17)]
    public bool? HatÜberströmventilCurrentValue {
      get => Merkmale.HatÜberströmventil;
      set {
        // Null becomes false through HatÜberströmventilDefaultWert, so the model never stores
        // null.
        Merkmale.HatÜberströmventil = value ?? HatÜberströmventilDefaultWert;
        OnSetProperty(nameof(HatÜberströmventilCurrentValue));
      }
    }

    /// <summary>
    /// The model flag is a plain bool, so only true counts as a user value and an explicit false
    /// looks like the default.
    /// </summary>
    public bool HatÜberströmventilIsUserValue => Merkmale.HatÜberströmventil;
  }
}
