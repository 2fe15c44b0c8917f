/*
 * Presents a heat exchanger in a property grid, with two sets of fields. Consumer-side values are
 * read from and written to `Merkmale.Verbraucher` on the model. The inherited generator-side
 * properties are passed through to the base class, only to give them new `Display` groups and
 * `Order` values (52–63 primary, 100–130 secondary, 150 results). Each own setter writes to the
 * model and then calls `OnSetProperty` with `afterSettingPropertyWasExplicitelySet` false.
 * `OnSetModel` must run after a model is assigned, because it builds the consumer-side Kv picker
 * that is otherwise null.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Bauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Tauscher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Attributes;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Picker;
using Talrovel.Core.Hydraulic.UI.Heizung.Properties;
using Talrovel.Ui.PropertyGrids.Attributes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.PropertyGrid.Bauteile
{
  /// <summary>
  /// Both `Model` and `Merkmale` cast the base model to `ThermischerTauscher`, so any concrete
  /// subclass must be bound to that model type. Otherwise the first access to either property
  /// throws `InvalidCastException`.
  /// </summary>
  internal abstract class ThermischerTauscherEditorViewModel : ThermischerErzeugerEditorViewModel
  {
    /// <inheritdoc/>
    public new ThermischerTauscher Model => (ThermischerTauscher)base.Model;

    /// <inheritdoc />
    public new WärmeTauscherMerkmale Merkmale => Model.Merkmale;

    #region Verbraucherseite

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_Vorlauftemperatur), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Primärseite), Order = 52)]
    [IstEingabeOptional]
    public Temperatur? VerbraucherVorlaufTemperaturCurrentValue
    {
      // A null here means no fixed flow temperature is set, and
      // `VerbraucherVorlaufTemperaturIsUserValue` then reports false.
      get => Merkmale.Verbraucher.FestgelegteVorlaufTemperatur;
      set
      {
        // Non-null input is clamped to the range −273.15 °C to 350 °C, and null clears the stored
        // value. For example, 400 °C is stored as 350 °C, −300 °C as −273.15 °C, and 70 °C passes
        // unchanged.
        if (VerbraucherVorlaufTemperaturIsEnabled)
          Merkmale.Verbraucher.FestgelegteVorlaufTemperatur = value == null ? (Temperatur?)null : value < Temperatur.FromGradC(-273.15) ? Temperatur.FromGradC(-273.15) : value > Temperatur.FromGradC(350.0) ? Temperatur.FromGradC(350.0) : value;
        // This runs whether or not the write above happened, so the grid is notified even for a
        // disabled field.
        OnSetProperty(nameof(VerbraucherVorlaufTemperaturCurrentValue), afterSettingPropertyWasExplicitelySet: false);
      }
    }

    /// <inheritdoc/>
    public bool VerbraucherVorlaufTemperaturIsUserValue => IsThermischerVerbraucherEditingEnabled && Merkmale.Verbraucher.FestgelegteVorlaufTemperatur != null;

    /// <inheritdoc/>
    public bool VerbraucherVorlaufTemperaturIsEnabled => IsThermischerVerbraucherEditingEnabled;

    /// <summary>
    /// This is constant true, so the enable checks in the consumer setters never skip a write. Each
    /// `IsUserValue` flag on this side therefore depends only on whether the model value is
    /// non-null.
    /// </summary>
    private bool IsThermischerVerbraucherEditingEnabled => true;

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_Rücklauftemperatur), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Primärseite), Order = 53)]
    [IstEingabeOptional]
    public Temperatur? VerbraucherRücklaufTemperaturCurrentValue
    {
      // This reads the model directly; null means no fixed return temperature is set.
      get => Merkmale.Verbraucher.FestgelegteRücklaufTemperatur;
      set
      {
        // The same clamping as the flow temperature applies here. For example, 500 °C becomes 350
        // °C, and null clears the stored value.
        if (VerbraucherRücklaufTemperaturIsEnabled)
          Merkmale.Verbraucher.FestgelegteRücklaufTemperatur = value == null ? (Temperatur?)null : value < Temperatur.FromGradC(-273.15) ? Temperatur.FromGradC(-273.15) : value > Temperatur.FromGradC(350.0) ? Temperatur.FromGradC(350.0) : value;

        // The notification runs after the model write so that listeners read the already clamped
        // value.
        OnSetProperty(nameof(VerbraucherRücklaufTemperaturCurrentValue), afterSettingPropertyWasExplicitelySet: false);
      }
    }

    /// <inheritdoc/>
    public bool VerbraucherRücklaufTemperaturIsUserValue => IsThermischerVerbraucherEditingEnabled && Merkmale.Verbraucher.FestgelegteRücklaufTemperatur != null;

    /// <inheritdoc/>
    public bool VerbraucherRücklaufTemperaturIsEnabled => IsThermischerVerbraucherEditingEnabled;

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerVerteilerEditorViewModel_Inhalt), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Primärseite), Order = 57)]
    [IstEingabeOptional]
    public virtual Volumen? VerbraucherInhaltCurrentValue
    {
      // Null means no content volume is fixed, and `VerbraucherInhaltIsUserValue` is then false.
      get => Merkmale.Verbraucher.FestgelegterInhalt;
      set
      {
        // Unlike the temperatures, the volume is stored without any range limit. Null clears it.
        if (VerbraucherInhaltIsEnabled)
          Merkmale.Verbraucher.FestgelegterInhalt = value;
        OnSetProperty(nameof(VerbraucherInhaltCurrentValue), afterSettingPropertyWasExplicitelySet: false);
      }
    }

    /// <inheritdoc/>
    public bool VerbraucherInhaltIsUserValue => IsThermischerVerbraucherEditingEnabled && Merkmale.Verbraucher.FestgelegterInhalt != null;

    /// <inheritdoc/>
    public bool VerbraucherInhaltIsEnabled => IsThermischerVerbraucherEditingEnabled;

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerVerbraucherMitKvOderZetaWertEditorViewModel_Zeta_Wert), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Primärseite),
     Order = 61)]
    [HatEmptyWaterMarkText]
    public ZetaWert? VerbraucherZetaWertCurrentValue
    {
      // The setter never stores null, so after any set this returns a value, `ZetaWert.Zero` when
      // the input was cleared.
      get => Merkmale.Verbraucher.ZetaWert;
      set
      {
        // Clearing the field stores `ZetaWert.Zero` instead of null. Because
        // `VerbraucherZetaWertIsUserValue` treats zero as not set, a cleared field and an explicit
        // 0 look the same.
        Merkmale.Verbraucher.ZetaWert = value ?? ZetaWert.Zero;
        OnSetProperty(nameof(VerbraucherZetaWertCurrentValue), afterSettingPropertyWasExplicitelySet: false);
      }
    }

    /// <inheritdoc/>
    public bool VerbraucherZetaWertIsUserValue => VerbraucherZetaWertCurrentValue != null && VerbraucherZetaWertCurrentValue != ZetaWert.Zero;

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_KvWert), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Primärseite),
     Order = 63)]
    public PickerViewModel VerbraucherKvsWert { get; set; }

    #endregion

    #region Erzeugerseite

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerErzeugerEditorViewModel_Fluid), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Sekundärseite), Order = 100)]
    public override PickerViewModel<IFluid> Fluid
    {
      // The override exists only to attach the secondary-side `Display` attribute. Reading and
      // writing are done entirely by the base property.
      get => base.Fluid;
      set => base.Fluid = value;
    }

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_Vorlauftemperatur), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Sekundärseite), Order = 104)]
    public override Temperatur? VorlaufTemperaturCurrentValue
    {
      // This forwards to the base unchanged; only the group and `Order` (104) differ from the
      // inherited declaration.
      get => base.VorlaufTemperaturCurrentValue;
      set => base.VorlaufTemperaturCurrentValue = value;
    }

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_Rücklauftemperatur), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Sekundärseite), Order = 105)]
    public override Temperatur? RücklaufTemperaturCurrentValue
    {
      // This is a pass-through to the base; it is placed in the secondary group directly after the
      // flow temperature with `Order` 105.
      get => base.RücklaufTemperaturCurrentValue;
      set => base.RücklaufTemperaturCurrentValue = value;
    }

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerErzeugerEditorViewModel_BerechneteRücklauftemperatur), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Sekundärseite), Order = 106)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public override Temperatur? BerechneteRücklaufTemperaturInGradC => base.BerechneteRücklaufTemperaturInGradC;

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerVerteilerEditorViewModel_Inhalt), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Sekundärseite), Order = 107)]
    [IstEingabeOptional]
    public override Volumen? InhaltCurrentValue
    {
      // This forwards to the base; only the secondary-side group and `Order` 107 are new here.
      get => base.InhaltCurrentValue;
      set => base.InhaltCurrentValue = value;
    }

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerErzeugerEditorViewModel_MaximumTemperaturregler), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Sekundärseite),
     Order = 110, Description = nameof(Resources.ThermischerErzeugerEditorViewModel_MaximumTemperaturregler_Description))]
    public override Temperatur? MaximumTemperaturreglerCurrentValue
    {
      // This delegates to the base; the override adds the secondary-side group, `Order` 110 and a
      // description resource.
      get => base.MaximumTemperaturreglerCurrentValue;
      set => base.MaximumTemperaturreglerCurrentValue = value;
    }

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerErzeugerEditorViewModel_SicherheitsTemperaturBegrenzung), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Sekundärseite), Order = 111,
     Description = nameof(Resources.ThermischerErzeugerEditorViewModel_SicherheitsTemperaturBegrenzung_Description))]
    public override Temperatur? SicherheitsTemperaturBegrenzungCurrentValue
    {
      // This delegates to the base; only the attributes for group, `Order` 111 and description are
      // added.
      get => base.SicherheitsTemperaturBegrenzungCurrentValue;
      set => base.SicherheitsTemperaturBegrenzungCurrentValue = value;
    }

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.ThermischerVerbraucherMitKvOderZetaWertEditorViewModel_Zeta_Wert), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Sekundärseite),
     Order = 121)]
    [HatEmptyWaterMarkText]
    public override ZetaWert? ZetaWertCurrentValue
    {
      // This is a pass-through, so any null or zero handling is whatever the base property does,
      // not the `Zero` substitution used on the consumer side.
      get => base.ZetaWertCurrentValue;
      set => base.ZetaWertCurrentValue = value;
    }

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.DreiWegeMischerEditorViewModel_KvWert), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Sekundärseite),
     Order = 123)]
    public override KvsWertPickerViewModel KvsWert
    {
      // This forwards to the base picker; unlike `VerbraucherKvsWert`, this one is not created in
      // this class.
      get => base.KvsWert;
      set => base.KvsWert = value;
    }

    /// <inheritdoc/>
    [Display(ResourceType = typeof(Resources), Name = nameof(Resources.HeizungsMembranAusdehnungsGefäßEditorViewModel_Anlagenvolumen), GroupName = nameof(Resources.WärmeTauscherEditorViewModel_GroupName_Sekundärseite),
     Order = 130)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public override Volumen? Anlagenvolumen => base.Anlagenvolumen;

    /// <inheritdoc/>
    [Display(Name = nameof(Resources.WärmeTauscherEditorViewModel_BerechneteLeistung), ResourceType = typeof(Resources), GroupName = nameof(Resources.DreiWegeMischerEditorViewModel_GroupName_Berechnungsdaten), Order = 150)]
    [ReadOnly(true)]
    [IstErgebnisProperty]
    public override Leistung? BerechneteLeistungInWatt => base.BerechneteLeistungInWatt;

    /// <inheritdoc/>
    [Display(Name = "", GroupName = "Technische Daten")]
    [ReadOnly(true)]
    [Browsable(false)]
    public override Leistung? AbgabeLeistungInWattCurrentValue
    {
      // This auto-property replaces the base implementation with a plain backing field held by
      // this view model. It is also hidden from the grid by `Browsable(false)`.
      get;
      set;
    }

    #endregion

    /// <inheritdoc />
    protected override void OnSetModel()
    {
      // The base call comes first so that `Model` and `Merkmale` refer to the newly set model
      // before the picker is built.
      base.OnSetModel();

      // The getter and setter lambdas look up `Merkmale.Verbraucher` on every call rather than
      // capturing it once. The third argument is the dialog action the picker uses to calculate a
      // Kv value.
      VerbraucherKvsWert = KvsWertPickerViewModel.Create(() => Merkmale.Verbraucher.KvWert,
                                                         value => Merkmale.Verbraucher.KvWert = value,
                                                         KvWertEditorFunctions.ShowKvWertBerechnungDialog);
    }
  }
}
