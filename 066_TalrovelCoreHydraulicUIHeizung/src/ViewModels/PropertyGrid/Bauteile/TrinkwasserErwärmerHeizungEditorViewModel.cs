/*
 * Base editor for drinking-water heating consumers. It exposes the PWH temperature and priority
 * switching from the ITrinkwasserWärmeVerbraucher Merkmale. The PWH temperature falls back to a
 * virtual default taken from injected drinking-water options. The inherited external-value flags
 * are forwarded to the matching Merkmale flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile {
  public class TrinkwasserErwärmerHeizungEditorViewModel : ThermischerVerbraucherEditorViewModel {
    /// <summary>
    /// Injected factory, called on every read of DefaultPwhTemperatur.
    /// </summary>
    [TalrovelPropertyGridDependency]
    protected Func<TrinkwasserErwärmungsOptionen> GetTrinkwasserErwärmungsOptionsFunc { get; set; }

    public new ITrinkwasserWärmeVerbraucher Model => (ITrinkwasserWärmeVerbraucher) base.Model;

    [Display(Name = nameof(Resources.TrinkwasserErwärmerHeizungEditorViewModel_PWH_Temperatur),
             ResourceType = typeof(Resources),
             GroupName = nameof(Resources.ThermoStationHeizungEditorViewModel_Trinkwassererwärmung),
             Order = 200)]
    public Temperatur? PwhTemperaturCurrentValue {
      // Shows the stored value or else the default. Setting null stores null, so the display falls
      // back to the default and PwhTemperaturIsUserValue becomes false.
      get => Model.Merkmale.PwhTemperatur ?? DefaultPwhTemperatur;
      set {
        Model.Merkmale.PwhTemperatur = value;
        OnSetProperty(nameof(PwhTemperaturCurrentValue));
      }
    }

    /// <summary>
    /// Virtual; the ThermoStation editor overrides it to choose by circulation.
    /// </summary>
    public virtual Temperatur? DefaultPwhTemperatur => GetTrinkwasserErwärmungsOptionsFunc()
        .PwhTemperaturFürTrinkwasserErwärmer;

    public bool PwhTemperaturIsUserValue => Model.Merkmale.PwhTemperatur.HasValue;

    [Display(Name = nameof(Resources.TrinkwasserErwärmerHeizungEditorViewModel_Vorrangschaltung),
             ResourceType = typeof(Resources),
             GroupName = nameof(Resources.ThermoStationHeizungEditorViewModel_Trinkwassererwärmung),
             Order = 220)]
    public virtual bool? IsVorrangschaltungCurrentValue {
      get => Model.Merkmale.IsVorrangschaltung;
      set {
        // Null is stored as false, so clearing the entry switches priority off.
        Model.Merkmale.IsVorrangschaltung = value ?? false;
        OnSetProperty(nameof(IsVorrangschaltungCurrentValue));
      }
    }

    /// <summary>
    /// The model flag is a plain bool, so only true counts as a user value.
    /// </summary>
    public bool IsVorrangschaltungIsUserValue => Model.Merkmale.IsVorrangschaltung;

    private TrinkwasserErwärmerHeizungMerkmale Merkmale => Model.Merkmale;

    /// <summary>
    /// Each external-value flag reads the corresponding Merkmale flag directly; nothing is cached
    /// here.
    /// </summary>
    public override bool InhaltIsExternalValue => Merkmale.InhaltIstExternerWert;
    public override bool LeistungInWattIsExternalValue => Merkmale.LeistungIstExternerWert;
    public override bool RücklaufTemperaturIsExternalValue => Merkmale.RücklaufTemperaturIstExternerWert;
    public override bool VorlaufTemperaturIsExternalValue => Merkmale.VorlaufTemperaturIstExternerWert;
  }
}
