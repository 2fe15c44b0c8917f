/*
 * Edits a TrinkwasserDimensionierungsOptionenViewModel: the maximum flow velocities per medium and
 * section type, the nominal width calculation options, and two flags for logging and
 * visualization. LoadModel and ResetModel copy the base class's Model into the child view models
 * through AutoMapper, so edits stay in those copies until SaveModelBack writes them into the
 * original model. Changes mark the panel modified in two ways: the OnPropertyChanged override sets
 * IsModified for any named property, and OnOptionChanged does so for option notifications from
 * three medium view models. LoadModel or ResetModel must run before SaveModelBack, because only
 * they fill the copies.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using AutoMapper;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels.Converters;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung
{
  public class TrinkwasserFließgeschwindigkeitenOptionenEditorPanelViewModel
    : HydraulikOptionenEditorPanelViewModel<TrinkwasserDimensionierungsOptionenViewModel>,
      ITrinkwasserOptionenPanelViewModel
  {
    #region Member Variables

    /// <summary>
    /// Set while OnPropertyChanged runs; any nested call made in the meantime returns without
    /// raising anything.
    /// </summary>
    private bool _isPropertyChangedBusy;

    #endregion Member Variables

    protected override void CreateMapperConfiguration(IMapperConfigurationExpression cfg)
    {
      base.CreateMapperConfiguration(cfg);

      // Same-type maps let Mapper.Map build new instances of these types, which CreateClone and
      // the nominal width copy rely on.
      cfg.CreateMap<TeilstreckenTypDimensionierungOptionenModel, TeilstreckenTypDimensionierungOptionenModel>();
      cfg.CreateMap<MediumOptionenViewModel, MediumOptionenViewModel>();
      cfg.CreateMap<NennweitenBerechnungsOptionenModel, NennweitenBerechnungsOptionenModel>();
    }

    #region Construction and Finalization

    #region Properties

    public TrinkwasserFließgeschwindigkeitenEinstellungsViewModel TrinkwasserFließgeschwindigkeitenEinstellungsViewModel { get; } = new();

    public NennweitenBerechnungsOptionenViewModel NennweitenBerechnungsOptionenViewModel { get; } = new();

    public TrinkwasserFließgeschwindigkeitenOptionenEditorPanelViewModel(
      IDocumentDataRepository serviceRuleRepository, 
      DefaultHydraulicOptionen defaultHydraulicOptionen) :
      base("D_Berechnen.10", Common.Properties.Resources.OptionenViewModel_Berechnung, 
        Resources.OptionenViewModel_Fließgeschwindigkeiten, 
        serviceRuleRepository, defaultHydraulicOptionen)
    {
      ContentHeader = LocalizedName;

      // The medium view models already exist from the flow velocity view model's constructor, so
      // the handler can attach here before any model is loaded.
      RegisterOptionChangedEvents();
    }

    #endregion Construction and Finalization

    public override OptionsDialogPanel OptionsDialogPanel => OptionsDialogPanel.TrinkwasserFließgeschwindigkeitsOptionenPanel;

    #endregion Properties

    #region Override methods

    protected override void SaveModelBack(TrinkwasserDimensionierungsOptionenViewModel originalModel)
    {
      // Media and options are matched by index: the outer loop runs over the edited list and the
      // inner loop over the original medium's options, so both lists must keep the order and
      // counts of the clone. For example, i = 1 and j = 2 copies the velocity of the third option
      // of the second medium. Only MaxFließgeschwindigkeit is written back.
      for (var i = 0; i < TrinkwasserFließgeschwindigkeitenEinstellungsViewModel.Model.Count; i++) 
      {
        for (var j = 0; j < originalModel.MediumOptionen[i].Options.Count; j++)
        {
          originalModel.MediumOptionen[i].Options[j].MaxFließgeschwindigkeit =
            TrinkwasserFließgeschwindigkeitenEinstellungsViewModel.Model[i].Options[j].MaxFließgeschwindigkeit;
        }
      }

      originalModel.DimensionierungLoggen = DimensionierungLoggen;
      originalModel.IstDimensionierungsVisualisierungAktiv = IstDimensionierungsVisualisierungAktiv;
      // The nominal width view model's own Model object is assigned here, not a further copy.
      originalModel.NennweitenBerechnungsOptionenModel = NennweitenBerechnungsOptionenViewModel.Model;
    }

    public override void LoadModel()
    {
      // The base load runs first, because the lines after it read Model.
      base.LoadModel();
      TrinkwasserFließgeschwindigkeitenEinstellungsViewModel.Model = CreateClone(Model.MediumOptionen);
      RegisterOptionChangedEvents();
      NennweitenBerechnungsOptionenViewModel.Model = Mapper.Map<NennweitenBerechnungsOptionenModel>(Model.NennweitenBerechnungsOptionenModel);
    }

    /// <summary>
    /// Setting the Model of the flow velocity view model replaces its medium view models, so the
    /// handler is attached again after every model change.
    /// </summary>
    private void RegisterOptionChangedEvents()
    {
      TrinkwasserFließgeschwindigkeitenEinstellungsViewModel.ViewModelPwc.PropertyChanged += OnOptionChanged;
      TrinkwasserFließgeschwindigkeitenEinstellungsViewModel.ViewModelPwh.PropertyChanged += OnOptionChanged;
      TrinkwasserFließgeschwindigkeitenEinstellungsViewModel.ViewModelPwhc.PropertyChanged += OnOptionChanged;
    }

    private List<MediumOptionenViewModel> CreateClone(List<MediumOptionenViewModel> source)
    {
      return Mapper.Map<List<MediumOptionenViewModel>>(source);
    }

    public override void ResetModel(bool resetToCodeDefaults)
    {
      base.ResetModel(resetToCodeDefaults);
      TrinkwasserFließgeschwindigkeitenEinstellungsViewModel.Model = CreateClone(Model.MediumOptionen);
      RegisterOptionChangedEvents();
      NennweitenBerechnungsOptionenViewModel.Model = Mapper.Map<NennweitenBerechnungsOptionenModel>(Model.NennweitenBerechnungsOptionenModel);
      // An empty name signals that all properties changed. The override below skips IsModified for
      // it, so this call alone does not set the flag.
      OnPropertyChanged(string.Empty);
    }

    protected override TrinkwasserDimensionierungsOptionenViewModel CreateViewModelFromCode()
    {
      return TrinkwasserOptionenToOptionenViewModelConverter.Convert(TrinkwasserOptionenDefaults.TrinkwasserDimensionierungsOptionen);
    }

    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      if (_isPropertyChangedBusy)
        return;

      try
      {
        _isPropertyChangedBusy = true;
        base.OnPropertyChanged(propertyName);

        // A notification for IsModified itself does not set the flag, and neither does a null or
        // empty name such as the one ResetModel sends.
        if (propertyName != nameof(IsModified) && !string.IsNullOrEmpty(propertyName))
          IsModified = true;
      }
      finally
      {
        _isPropertyChangedBusy = false;
      }
    }

    #endregion Override methods

    #region Validation

    public override bool IsValid
    {
      get
      {
        if (!base.IsValid)
          return false;

        if (!TrinkwasserFließgeschwindigkeitenEinstellungsViewModel.IsValid)
          return false;

        return true;
      }
    }

    #endregion Validation

    #region Misc

    /// <summary>
    /// Both availability properties only mirror the current values of the two flags.
    /// </summary>
    public bool IsLoggingAvailable => DimensionierungLoggen;

    public bool IsDimensionierungsVisualisierungAvailable => IstDimensionierungsVisualisierungAktiv;

    public bool DimensionierungLoggen
    {
      // Without a Model the getter reports false and the setter ignores the value. An actual
      // change raises a notification, which through the override also sets IsModified.
      get => Model != null && Model.DimensionierungLoggen;
      set
      {
        if (Model == null || Model.DimensionierungLoggen == value)
          return;

        Model.DimensionierungLoggen = value;
        OnPropertyChanged(nameof(DimensionierungLoggen));
      }
    }

    public bool IstDimensionierungsVisualisierungAktiv
    {
      get => Model != null && Model.IstDimensionierungsVisualisierungAktiv;
      set
      {
        if (Model == null || Model.IstDimensionierungsVisualisierungAktiv == value)
          return;

        Model.IstDimensionierungsVisualisierungAktiv = value;
        OnPropertyChanged(nameof(IstDimensionierungsVisualisierungAktiv));
      }
    }


    public bool FließGeschwindigkeitÜberprüfen => Model != null &&
                                                   Model.FließGeschwindigkeitÜberprüfen;

    #endregion Misc

    #region Event Handlers

    private void OnOptionChanged(object sender, PropertyChangedEventArgs args)
    {
      // Only this exact property name counts, and other notifications from the medium view models
      // are ignored. IsModified is set directly here, not through OnPropertyChanged.
      if (args.PropertyName == "TeilstreckenTypDimensionierungOption")
      {
        IsModified = true;
      }
    }

    #endregion Event Handlers
  }
}
