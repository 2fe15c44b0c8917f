/*
 * Edits the flow velocity options for heating design, together with per-section values held in a
 * separate HeizungsNetzabschnittViewModel. On load and on reset, the values of the model's
 * NetzabschnittOptionen dictionary are copied into a list through a same-type AutoMapper map and
 * handed to that view model. On save, each edited entry is written back into the original
 * dictionary under its section key. Every named property change marks the panel as modified, and a
 * guard flag stops nested notifications. The zeta-value option is shown only when it is already
 * enabled or when Ctrl was held as the panel was created.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using AutoMapper;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using JetBrains.Annotations;

namespace Talrovel.Core.Hydraulic.UI.Heizung.ViewModels.OptionenEditor.Auslegung;
using Talrovel.Ui.Wpf;
using System.Windows.Input;

public class HeizungsFließgeschwindigkeitenOptionenEditorPanelViewModel : HydraulikOptionenEditorPanelViewModel<HeizungsDimensionierungsOptionenViewModel>, IHeizungsOptionenPanelViewModel
{
    #region Fields

    private bool _isPropertyChangedBusy;
    private bool _zeigeUnterBerücksichtigungVonZetawertenDimensionieren;

    #endregion

    protected override void CreateMapperConfiguration([NotNull] IMapperConfigurationExpression cfg)
    {
        base.CreateMapperConfiguration(cfg);
        // This same-type map lets Mapper.Map produce new section option objects, so edits change
        // the copies and reach the original only in SaveModelBack.
        cfg.CreateMap<NetzabschnittOptionenViewModel, NetzabschnittOptionenViewModel>();
    }

    #region Constructors

    public HeizungsFließgeschwindigkeitenOptionenEditorPanelViewModel(HeizungsNetzabschnittViewModel heizungsNetzabschnittViewModel, IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen)
        : base("D_Berechnen.10", Resources.OptionenViewModel_Berechnung, global::Talrovel.Core.Hydraulic.UI.Heizung.Properties.Resources.OptionenViewModel_Netzabschnitt, serviceRuleRepository, defaultHydraulicOptionen)
    {
        HeizungsNetzabschnittViewModel = heizungsNetzabschnittViewModel;

        ContentHeader = LocalizedName;
        // Only the Control key alone reveals the option. With Ctrl+Shift held, Modifiers is
        // Control|Shift, which is not equal to Control, so the option stays hidden.
        Dispatcher.CurrentDispatcher.ExecuteInUiThread(() =>
        {
            _zeigeUnterBerücksichtigungVonZetawertenDimensionieren = Keyboard.Modifiers == ModifierKeys.Control;
            OnPropertyChanged(nameof(IsUnterBerücksichtigungVonZetawertenDimensionierenVisible));
        });
    }

    #endregion

    public HeizungsNetzabschnittViewModel HeizungsNetzabschnittViewModel { get; }

    #region Methods

    public override void LoadModel()
    {
        base.LoadModel();

        // Replacing the section model causes HeizungsNetzabschnittViewModel to rebuild its
        // validation wrappers.
        HeizungsNetzabschnittViewModel.Model = Mapper.Map<List<NetzabschnittOptionenViewModel>>(Model.NetzabschnittOptionen.Values);
    }

    public override void ResetModel(bool resetToCodeDefaults)
    {
        base.ResetModel(resetToCodeDefaults);

        HeizungsNetzabschnittViewModel.Model = Mapper.Map<List<NetzabschnittOptionenViewModel>>(Model.NetzabschnittOptionen.Values);

        // An empty name refreshes all bindings. It does not set IsModified, because that check
        // skips empty names.
        OnPropertyChanged(string.Empty);
    }

    protected override void SaveModelBack(HeizungsDimensionierungsOptionenViewModel originalModel)
    {
        base.SaveModelBack(originalModel);

        foreach (var netzabschnittOption in HeizungsNetzabschnittViewModel.Model)
        {
            // The indexer replaces the entry for the section, or adds it if the key is not
            // present.
            originalModel.NetzabschnittOptionen[netzabschnittOption.HeizungsNetzabschnitt] = netzabschnittOption;
        }
    }

    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        // Any OnPropertyChanged call made during an earlier one, whether from
        // base.OnPropertyChanged or from setting IsModified, is dropped and not forwarded.
        if (_isPropertyChangedBusy)
        {
            return;
        }

        try
        {
            _isPropertyChangedBusy = true;

            base.OnPropertyChanged(propertyName);

            // For example, changing UnterBerücksichtigungVonZetawertenDimensionieren sets
            // IsModified to true, while notifications for IsModified itself or for an empty name
            // do not.
            if (propertyName != nameof(IsModified) && !String.IsNullOrEmpty(propertyName))
            {
                IsModified = true;
            }
        }
        finally
        {
            _isPropertyChangedBusy = false;
        }
    }

    #endregion

    #region IValidatable

    public override bool IsValid
    {
        get
        {
            // The panel is valid only when the base checks and every per-section entry pass.
            if (base.IsValid == false)
            {
                return false;
            }

            if (HeizungsNetzabschnittViewModel.IsValid == false)
            {
                return false;
            }

            return true;
        }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Stays visible while the option is enabled in the model, so an enabled value can still be
    /// switched off without holding Ctrl.
    /// </summary>
    public bool IsUnterBerücksichtigungVonZetawertenDimensionierenVisible => Model.UnterBerücksichtigungVonZetawertenDimensionieren || _zeigeUnterBerücksichtigungVonZetawertenDimensionieren;

    public bool UnterBerücksichtigungVonZetawertenDimensionieren
    {
        get => Model.UnterBerücksichtigungVonZetawertenDimensionieren;
        set
        {
            Model.UnterBerücksichtigungVonZetawertenDimensionieren = value;
            OnPropertyChanged(nameof(UnterBerücksichtigungVonZetawertenDimensionieren));
        }
    }

    #endregion
}
