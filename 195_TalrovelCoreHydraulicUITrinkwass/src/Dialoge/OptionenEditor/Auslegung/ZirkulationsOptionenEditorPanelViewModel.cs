/*
 * Edits the circulation dimensioning options of a TrinkwasserDimensionierungsOptionenViewModel for
 * two circuits, each through its own ZirkulationsOptionenViewModel. PwccOptionenViewModel wraps
 * the PWC circulation options and PwhcOptionenViewModel wraps the PWH circulation options.
 * LoadModel creates both wrappers from the loaded Model, and ResetModel pushes the reset values
 * into the existing wrappers through their setters. SaveModelBack copies spread, velocity below
 * DN20, R value, minimal regulating valve pressure loss and admixture settings back into the
 * original model. Both wrappers stay null until LoadModel has run, so ResetModel, SaveModelBack
 * and IsValid depend on that order.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung
{
  public class ZirkulationsOptionenEditorPanelViewModel
    : HydraulikOptionenEditorPanelViewModel<TrinkwasserDimensionierungsOptionenViewModel>,
    ITrinkwasserOptionenPanelViewModel
  {
    #region Construction and Finalization

    #region Properties

    /// <summary>
    /// LoadModel replaces both wrappers, so a reference kept to an earlier instance no longer
    /// reflects the panel.
    /// </summary>
    public ZirkulationsOptionenViewModel PwccOptionenViewModel { get; set; }
    public ZirkulationsOptionenViewModel PwhcOptionenViewModel { get; set; }

    #endregion Construction and Finalization

    public ZirkulationsOptionenEditorPanelViewModel(
      IDocumentDataRepository serviceRuleRepository,
      DefaultHydraulicOptionen defaultHydraulicOptionen) :
      base("D_Berechnen.20", Common.Properties.Resources.OptionenViewModel_Berechnung,
        Resources.OptionenViewModel_Zirkulation,
        serviceRuleRepository, defaultHydraulicOptionen)
    {
      ContentHeader = LocalizedName;
    }

    #endregion Properties

    #region Override methods

    protected override void SaveModelBack(TrinkwasserDimensionierungsOptionenViewModel originalModel)
    {
      // Each value comes from the wrapper of the same circuit, Pwhc for the PWH options and Pwcc
      // for the PWC options, read through the wrappers' getter methods where they exist.
      originalModel.PwhZirkulationsDimensionierungsOptionenViewModel.MaximalZulässigeSpreizung = PwhcOptionenViewModel.GetMaxZulässigerTemperaturabfall();
      originalModel.PwcZirkulationsDimensionierungsOptionenViewModel.MaximalZulässigeSpreizung = PwccOptionenViewModel.GetMaxZulässigerTemperaturabfall();
      originalModel.PwhZirkulationsDimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20 = PwhcOptionenViewModel.GetMaxFließgeschwindigkeitFürZirkulationKleinerDn20();
      originalModel.PwcZirkulationsDimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20 = PwccOptionenViewModel.GetMaxFließgeschwindigkeitFürZirkulationKleinerDn20();
      originalModel.PwhZirkulationsDimensionierungsOptionenViewModel.RWertFürZirkulationsleitungen = PwhcOptionenViewModel.GetRWertFürZirkulationsleitungen();
      originalModel.PwcZirkulationsDimensionierungsOptionenViewModel.RWertFürZirkulationsleitungen = PwccOptionenViewModel.GetRWertFürZirkulationsleitungen();
      originalModel.PwhZirkulationsDimensionierungsOptionenViewModel.MinimalerDruckverlustThermischesRegulierventil = PwhcOptionenViewModel.GetMinimalerDruckverlustThermischesRegulierventil();
      originalModel.PwcZirkulationsDimensionierungsOptionenViewModel.MinimalerDruckverlustThermischesRegulierventil = PwccOptionenViewModel.GetMinimalerDruckverlustThermischesRegulierventil(); 
      originalModel.PwhZirkulationsDimensionierungsOptionenViewModel.BeimischfaktorBerücksichtigen = PwhcOptionenViewModel.BeimischfaktorBerücksichtigen;
      originalModel.PwcZirkulationsDimensionierungsOptionenViewModel.BeimischfaktorBerücksichtigen = PwccOptionenViewModel.BeimischfaktorBerücksichtigen;
      // The admixture factor is stored only when BeimischfaktorBerücksichtigen is true. Otherwise
      // Verhältnis.Zero is written, so a factor of 0.3 with that flag false is saved as
      // Verhältnis.Zero.
      originalModel.PwhZirkulationsDimensionierungsOptionenViewModel.Beimischfaktor = PwhcOptionenViewModel.BeimischfaktorBerücksichtigen ? new Verhältnis(PwhcOptionenViewModel.Beimischfaktor) : Verhältnis.Zero;
      originalModel.PwcZirkulationsDimensionierungsOptionenViewModel.Beimischfaktor = PwccOptionenViewModel.BeimischfaktorBerücksichtigen ? new Verhältnis(PwccOptionenViewModel.Beimischfaktor) : Verhältnis.Zero;
    }

    public override void LoadModel()
    {
      // The base load fills Model first, and each wrapper is then built from its circuit's options
      // object.
      base.LoadModel();
      PwccOptionenViewModel = new ZirkulationsOptionenViewModel(Model.PwcZirkulationsDimensionierungsOptionenViewModel);
      PwhcOptionenViewModel = new ZirkulationsOptionenViewModel(Model.PwhZirkulationsDimensionierungsOptionenViewModel);
    }

    public override void ResetModel(bool resetToCodeDefaults)
    {
      // Unlike LoadModel, this keeps the existing wrappers and overwrites their values, so
      // bindings to them stay attached.
      base.ResetModel(resetToCodeDefaults);
      // The null-conditional check skips a circuit whose options object is missing and leaves that
      // wrapper's values as they were. A null Model skips both blocks.
      if (Model?.PwcZirkulationsDimensionierungsOptionenViewModel != null)
      {
        PwccOptionenViewModel.SetMaxFließgeschwindigkeitFürZirkulationKleinerDn20(Model.PwcZirkulationsDimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20);
        PwccOptionenViewModel.MaxFließgeschwindigkeitKleinerDn20 = Model.PwcZirkulationsDimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20;
        PwccOptionenViewModel.SetMaxZulässigerTemperaturabfall(Model.PwcZirkulationsDimensionierungsOptionenViewModel.MaximalZulässigeSpreizung);
        PwccOptionenViewModel.SetRWertFürZirkulationsleitungen(Model.PwcZirkulationsDimensionierungsOptionenViewModel.RWertFürZirkulationsleitungen);
        PwccOptionenViewModel.SetMinimalerDruckverlustThermischesRegulierventil(Model.PwcZirkulationsDimensionierungsOptionenViewModel.MinimalerDruckverlustThermischesRegulierventil);
        // The wrapper receives the stored Beimischfaktor value even when it is not to be
        // considered, so after a save with the flag false it shows zero.
        PwccOptionenViewModel.Beimischfaktor = Model.PwcZirkulationsDimensionierungsOptionenViewModel.Beimischfaktor.Value;
        PwccOptionenViewModel.BeimischfaktorBerücksichtigen = Model.PwcZirkulationsDimensionierungsOptionenViewModel.BeimischfaktorBerücksichtigen;
      }

      if (Model?.PwhZirkulationsDimensionierungsOptionenViewModel != null)
      {
        PwhcOptionenViewModel.SetMaxFließgeschwindigkeitFürZirkulationKleinerDn20(Model.PwhZirkulationsDimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20);
        PwhcOptionenViewModel.MaxFließgeschwindigkeitKleinerDn20 = Model.PwhZirkulationsDimensionierungsOptionenViewModel.MaxFließgeschwindigkeitFürKleinerDn20;
        PwhcOptionenViewModel.SetMaxZulässigerTemperaturabfall(Model.PwhZirkulationsDimensionierungsOptionenViewModel.MaximalZulässigeSpreizung);
        PwhcOptionenViewModel.SetRWertFürZirkulationsleitungen(Model.PwhZirkulationsDimensionierungsOptionenViewModel.RWertFürZirkulationsleitungen);
        PwhcOptionenViewModel.SetMinimalerDruckverlustThermischesRegulierventil(Model.PwhZirkulationsDimensionierungsOptionenViewModel.MinimalerDruckverlustThermischesRegulierventil);
        PwhcOptionenViewModel.Beimischfaktor = Model.PwhZirkulationsDimensionierungsOptionenViewModel.Beimischfaktor.Value;
        PwhcOptionenViewModel.BeimischfaktorBerücksichtigen = Model.PwhZirkulationsDimensionierungsOptionenViewModel.BeimischfaktorBerücksichtigen;
      }
      // An empty property name tells bindings that all properties changed, so the view reads the
      // wrappers' values again.
      OnPropertyChanged(string.Empty);
    }

    /// <summary>
    /// Supplies the base class with options converted from the code-defined drinking water
    /// defaults.
    /// </summary>
    protected override TrinkwasserDimensionierungsOptionenViewModel CreateViewModelFromCode()
    {
      return TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptionenDefaults.TrinkwasserDimensionierungsOptionen);
    }

    #endregion Override methods

    #region Validation

    public override bool IsValid
    {
      get
      {
        if (!base.IsValid)
          return false;

        // Both wrappers must exist here, which only LoadModel provides; the PWC circulation
        // wrapper is checked before the PWH one.
        if (!PwccOptionenViewModel.IsValid || !PwhcOptionenViewModel.IsValid)
          return false;

        return true;
      }
    }

    #endregion Validation
  }
}
