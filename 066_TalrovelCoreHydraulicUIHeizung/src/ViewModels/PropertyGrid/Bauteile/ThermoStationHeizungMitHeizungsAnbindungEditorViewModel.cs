/*
 * Extends the ThermoStation editor with two heating-connection inputs stored on
 * ThermoStationHeizungMitHeizungsAnbindung Merkmale: a required heating power and an optional
 * fixed return temperature. Each setter writes Merkmale first and then calls OnSetProperty with
 * the property's name. The matching IsUserValue flags are true when the stored value is non-null.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile {
  public class ThermoStationHeizungMitHeizungsAnbindungEditorViewModel :
      ThermoStationHeizungEditorViewModel {
    /// <summary>
    /// Narrows the base Model through a cast, which throws if the model is of another type.
    /// </summary>
    public new ThermoStationHeizungMitHeizungsAnbindung Model => (ThermoStationHeizungMitHeizungsAnbindung) base.Model;

    [Display(Name = nameof(Resources.ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_Heizleistung),
             ResourceType = typeof(Resources),
             GroupName = nameof(
                 Resources.ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_GroupName_Heizungsanbindung),
             Order = 110)]
    [IstEingabeErforderlich]
    public virtual Leistung? HeizLeistungInWattCurrentValue {
      // Marked as required input, yet the getter returns the stored value unchanged, including
      // null.
      get => Model.Merkmale.HeizLeistung;
      set {
        Model.Merkmale.HeizLeistung = value;
        OnSetProperty(nameof(HeizLeistungInWattCurrentValue));
      }
    }

    /// <summary>
    /// False until a heating power is stored, and false again after it is cleared to null.
    /// </summary>
    public bool HeizLeistungInWattIsUserValue => Model.Merkmale.HeizLeistung.HasValue;

    [Display(Name = nameof(Resources.ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_Rücklauftemperatur),
      ResourceType = typeof(Resources),
      GroupName = nameof(
          Resources.ThermoStationHeizungMitHeizungsAnbindungEditorViewModel_GroupName_Heizungsanbindung),
      Order = 112)]
    [IstEingabeOptional]
    public virtual Temperatur? HeizungsRücklaufTemperaturCurrentValue {
      get => Model.Merkmale.FestgelegteHeizungsRücklaufTemperatur;
      set {
        // The bounds are rebuilt on each set and limit the stored value to the range 0 °C to 350
        // °C.
        var minTemp = Temperatur.FromGradC(0d);
        var maxTemp = Temperatur.FromGradC(350d);
        // The value is clamped rather than rejected. For example, 400 °C is stored as 350 °C, −5
        // °C is stored as 0 °C, and 70 °C is kept as it is.
        Model.Merkmale.FestgelegteHeizungsRücklaufTemperatur =
            value < minTemp
                ? minTemp
                : value > maxTemp
                    ? maxTemp
                    : value;
        // Notification follows the clamped write, so a reread can show a value different from the
        // one entered.
        OnSetProperty(nameof(HeizungsRücklaufTemperaturCurrentValue));
      }
    }

    /// <summary>
    /// Refers to the fixed value only; it is true once any value, clamped or not, has been stored.
    /// </summary>
    public bool HeizungsRücklaufTemperaturIsUserValue =>
        Model.Merkmale.FestgelegteHeizungsRücklaufTemperatur.HasValue;
  }
}
