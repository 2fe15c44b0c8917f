/*
 * Editor for a thermostatic valve with flow regulator that adds two pickers: one for the control
 * differential (1 K or 2 K) and one for the thermostat-head product. The effective differential is
 * the valve's own value, or the hydraulic balancing options when it has none. Changing either
 * picker writes Merkmale, rebuilds the head container from a product group id based on the current
 * differential and the fixed link and id, and then calls OnProduktChanged. RegelDifferenzPicker is
 * built in the constructor, but the head picker and container exist only after OnSetModel runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using PropertyGridResources=Talrovel.Core.Hydraulic.UI.Common.Properties.Resources;
using System.Windows.Controls;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Common;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile {
  public class ThermostatventilMitVolumenstromReglerEditorViewModel:
    VolumenstromReglerEditorViewModel {
    /// <summary>
    /// Injected factory, called on each read of RegelDifferenz when the valve stores no
    /// differential.
    /// </summary>
    [TalrovelPropertyGridDependency]
    protected Func<HeizungsHydraulischerAbgleichOptionenViewModel> GetHeizungsHydraulischerAbgleichOptionenFunc { get; set; }

    /// <summary>
    /// The cast throws if Model is of another type.
    /// </summary>
    protected virtual ThermostatventilMitVolumenstromRegler ThermostatVentil => (ThermostatventilMitVolumenstromRegler) Model;

    /// <summary>
    /// F0 formatting gives "1K" and "2K". The picker setter relies on this exact shape when it
    /// parses the value back.
    /// </summary>
    private readonly string[] _availableRegelDifferenzen = new[]
        { $"{1d:F0}K", $"{2d:F0}K" };

    /// <summary>
    /// The valve's own value takes precedence, and null falls back to the options.
    /// </summary>
    private double? RegelDifferenz => ThermostatVentil.Merkmale.RegelDifferenz??GetHeizungsHydraulischerAbgleichOptionenFunc().RegelDifferenz;

    public ThermostatventilMitVolumenstromReglerEditorViewModel() {
      // The arguments are the items, the display text built from the effective differential (2
      // displays as "2K"), the setter, and a flag that tells whether the valve stores its own
      // value.
      RegelDifferenzPicker = new PickerViewModel<string>(() => _availableRegelDifferenzen,
        () => $"{RegelDifferenz:F0}K",
        value => {
          // Remove(1, 1) drops the character at index 1, so "2K" becomes "2" and then 2.0. This
          // works only for one-digit entries such as the two offered. Null clears the own value,
          // so the options value applies again.
          ThermostatVentil.Merkmale.RegelDifferenz = value == null ? null : double.Parse(value.Remove(1, 1));
          // The head's product group is derived from RegelDifferenz, so any previously fixed head
          // link and id are cleared when the differential changes.
          ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf = null;
          ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf = null;
          // The container is rebuilt after clearing, so it reflects no fixed head and the new
          // group id.
          ProduktfolgeUndDatanormLinkThermostatKopf = CreateProduktfolgeUndDatanormLinkThermostatKopf(()=>ThermostatVentil.GetProduktfolgenGruppenId(() => RegelDifferenz),
            ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf,
            ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf
          );
          OnProduktChanged();
        }, () => ThermostatVentil.Merkmale.RegelDifferenz.HasValue);
    }

    /// <summary>
    /// Cached container read by the head picker's current-value getter. It is replaced after each
    /// change instead of being modified in place.
    /// </summary>
    private ProduktfolgeUndDatanormLinkContainer ProduktfolgeUndDatanormLinkThermostatKopf { get; set; }

    [Display(Name = nameof(Resources.VentilHeizkörperEditorViewModel_XP_Band), ResourceType = typeof(Resources),
      GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten),
      Order = 125)]
    public PickerViewModel<string> RegelDifferenzPicker { get; set; }

    [Display(Name = nameof(Resources.VolumenstromReglerEditorViewModel_WähleThermostatKopfProdukt_Thermostatkopf),
    ResourceType=typeof(Resources),
    Order = 2,
    GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Bauteildaten))]
    public virtual PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer, BauteilMitEditierbaremProduktPropertyEditorViewModel>
      ProduktLinkThermostatKopf { get; set; }

    protected override void OnSetModel() {
      // Base setup runs first; the head picker and its container are created only afterwards.
      base.OnSetModel();

      ProduktfolgeUndDatanormLinkThermostatKopf = CreateProduktfolgeUndDatanormLinkThermostatKopf(()=>ThermostatVentil.GetProduktfolgenGruppenId(() => RegelDifferenz),
        ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf,
        ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf
      );
      // The item list is empty, so selection goes through WähleThermostatKopfProdukt using the
      // current group id and container. The user-value flag is true when either the link or the id
      // is fixed, and editing is gated by IsProductEditingEnabled.
      ProduktLinkThermostatKopf = new PickerViewModelMitAuswahlEditor<ProduktfolgeUndDatanormLinkContainer, BauteilMitEditierbaremProduktPropertyEditorViewModel>(
        Enumerable.Empty<ProduktfolgeUndDatanormLinkContainer>,
        () => ProduktfolgeUndDatanormLinkThermostatKopf,
        value => {
          // While product editing is off, nothing is written and OnProduktChanged is not raised.
          if (!IsProductEditingEnabled) return;
          // Null clears both the fixed link and the fixed id.
          if (value == null) {
            ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf = null;
            ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf = null;
          }
          else {
            ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf = value.FestgelegterDatanormLink;
            ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf = value.FestgelegteProduktfolgeId;
          }

          // The container is rebuilt from the stored Merkmale rather than reusing the passed
          // value.
          ProduktfolgeUndDatanormLinkThermostatKopf = CreateProduktfolgeUndDatanormLinkThermostatKopf(()=>ThermostatVentil.GetProduktfolgenGruppenId(() => RegelDifferenz),
            ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf,
            ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf
          );
          OnProduktChanged();
        },
        () => ThermostatVentil.Merkmale.FestgelegteProduktfolgeIdThermostatKopf is not null ||
            ThermostatVentil.Merkmale.FestgelegterDatanormLinkThermostatKopf is not null,
        (selectedItem, viewModels) =>
            WähleThermostatKopfProdukt(()=>ThermostatVentil.GetProduktfolgenGruppenId(() => RegelDifferenz),
              viewModels,
              ProduktfolgeUndDatanormLinkThermostatKopf),
        () => IsProductEditingEnabled
      );
    }
  }
}
