/*
 * Options panel for pressure drainage, extending the sewer options panel with two per-medium
 * sub-views and the pressure undershoot and overshoot limits. The two limits are edited as hPa
 * strings through globalizers whose lambdas read Model. The boolean options pass straight through
 * to Model. LoadModel makes Model the shared section options model that the sub-views read, and
 * ResetModel rebuilds the pressure drainage section defaults on it. Both then refresh the
 * sub-views. SaveModelBack copies the panel's options and limits onto the original model and hands
 * the pressure drainage media to SaveMedienBack.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;
using System.ComponentModel.DataAnnotations;

namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor;

public class DruckentwässerungOptionenPanelViewModel : AbwasserOptionenPanelViewModel
{
    /// <summary>
    /// Both sub-views are built in the constructor with this panel as parent. They read
    /// TeilstreckenOptionenViewModel, which LoadModel assigns, so their lists stay empty until
    /// then.
    /// </summary>
    public AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel RwppViewModel { get; set; }
    public AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel NeppViewModel { get; set; }

    public override string this[string columnName]
    {
        get
        {
            switch (columnName)
            {
                // The undershoot must lie between 0 and 100 hPa inclusive. For example, 150 hPa
                // fails, and the message shows both bounds formatted through the global hPa
                // globalizer.
                case nameof(MaxDruckUnterschreitungString):
                    {
                        DruckVerlust min = DruckVerlust.Zero;
                        DruckVerlust max = DruckVerlust.FromHPa(100);

                        if (this.GetMaxDruckUnterschreitung() < min || this.GetMaxDruckUnterschreitung() > max)
                        {
                            return string.Format(Properties.Resources.DruckentwässerungOptPanelVM_MaxDruckUnterschreitung_Validate,
                                DruckverlustHPaGlobalizer.Global.GetDisplayString(min),
                                DruckverlustHPaGlobalizer.Global.GetDisplayString(max));
                        }
                        break;
                    }
                case nameof(MaxDruckÜberschreitungString):
                    {
                        // The overshoot must lie between 10 and 1000 hPa inclusive. For example, 5
                        // hPa fails while 10 hPa passes.
                        DruckVerlust min = DruckVerlust.FromHPa(10);
                        DruckVerlust max = DruckVerlust.FromHPa(1000);

                        if (this.GetMaxDruckÜberschreitung() < min || this.GetMaxDruckÜberschreitung() > max)
                        {
                            return string.Format(Properties.Resources.DruckentwässerungOptPanelVM_MaxDruckÜberschreitung_Validate,
                                DruckverlustHPaGlobalizer.Global.GetDisplayString(min),
                                DruckverlustHPaGlobalizer.Global.GetDisplayString(max));
                        }
                        break;
                    }
            }

            return base[columnName];
        }
    }

    private DruckverlustHPaGlobalizer _gMaxDruckÜberschreitungGlobalizer;
    private DruckverlustHPaGlobalizer _gMaxDruckUnterschreitungGlobalizer;

    public DruckentwässerungOptionenPanelViewModel(IDocumentDataRepository serviceRuleRepository, DefaultHydraulicOptionen defaultHydraulicOptionen, Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen.IOptionsChangedHandler optionsChangedHandler)
        : base("D_Berechnen.30", Talrovel.Core.Hydraulic.UI.Common.Properties.Resources.OptionenViewModel_Berechnung, Talrovel.Core.Hydraulic.UI.Abwasser.Properties.Resources.OptionenViewModel_Druckentwässerung,
               serviceRuleRepository, defaultHydraulicOptionen)
    {
        RwppViewModel = new AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel(Medium.DruckentwässerungAbwasser, this);
        NeppViewModel = new AbwasserTeilstreckeOptionenPerMediumEinstellungsViewModel(Medium.DruckentwässerungMischwasser, this);

        // The lambdas read Model only when they are called, so the globalizers can be built before
        // any model is loaded.
        _gMaxDruckÜberschreitungGlobalizer = new DruckverlustHPaGlobalizer(() => Model.MaxDruckÜberschreitung, (d) => SetMaxDruckÜberschreitung(d));

        _gMaxDruckUnterschreitungGlobalizer = new DruckverlustHPaGlobalizer(() => Model.MaxDruckUnterschreitung, (d) => SetMaxDruckUnterschreitung(d));
    }

    public override void LoadModel()
    {
        base.LoadModel();

        // From here on, the sub-views filter and edit the same object this panel edits.
        // UpdateViewModels then makes their bindings re-read it.
        this.TeilstreckenOptionenViewModel = this.Model;
        UpdateViewModels();
    }

    public override void ResetModel(bool resetToCodeDefaults)
    {
        base.ResetModel(resetToCodeDefaults);
        // This needs TeilstreckenOptionenViewModel to be set, which happens in LoadModel, so a
        // reset has to come after a load.
        this.TeilstreckenOptionenViewModel.CreateDefaultDruckentwässerungTeilstreckenOptionen();
        UpdateViewModels();
    }

    protected override void SaveModelBack(Talrovel.Core.Hydraulic.UI.Abwasser.AbwasserTeilstreckenOptionenViewModel originalModel)
    {
        originalModel.AnlaufBedingungAlsRohrFilter = AnlaufBedingungAlsRohrFilter;
        originalModel.AnlaufBedingungDurchSimulation = AnlaufBedingungDurchSimulation;
        originalModel.RohrverjüngungInEinzelanschluss = RohrverjüngungInEinzelanschluss;
        originalModel.PositiverRestdruckUngünstigstenFließweg = PositiverRestdruckUngünstigstenFließweg;
        originalModel.DimensionierungLoggen = DimensionierungLoggen;
        // The limits are taken from Model through the getters, not parsed again from the strings.
        originalModel.MaxDruckUnterschreitung = GetMaxDruckUnterschreitung();
        originalModel.MaxDruckÜberschreitung = GetMaxDruckÜberschreitung();

        // Per-medium settings are copied back only for the media in DruckentwässerungsMedien.
        SaveMedienBack(originalModel, Talrovel.Core.Hydraulic.Abwasser.Optionen.DefaultAbwasserTeilstreckenOptions.DruckentwässerungsMedien);
    }

    /// <summary>
    /// [Required] marks an empty entry as missing for validation that reads DataAnnotations
    /// attributes.
    /// </summary>
    [Required]
    public string MaxDruckUnterschreitungString
    {
        get
        {
            return _gMaxDruckUnterschreitungGlobalizer.StringValue;
        }
        set
        {
            _gMaxDruckUnterschreitungGlobalizer.StringValue = value;
        }
    }

    void SetMaxDruckUnterschreitung(DruckVerlust value)
    {
        // The globalizer's setter path skips equal values and otherwise stores the value and
        // notifies the string property.
        if (this.Model.MaxDruckUnterschreitung == value)
        {
            return;
        }

        this.Model.MaxDruckUnterschreitung = value;
        OnPropertyChanged(nameof(MaxDruckUnterschreitungString));
    }

    DruckVerlust GetMaxDruckUnterschreitung()
    {
        return this.Model.MaxDruckUnterschreitung;
    }

    [Required]
    public string MaxDruckÜberschreitungString
    {
        get
        {
            return _gMaxDruckÜberschreitungGlobalizer.StringValue;
        }
        set
        {
            _gMaxDruckÜberschreitungGlobalizer.StringValue = value;
        }
    }

    void SetMaxDruckÜberschreitung(DruckVerlust value)
    {
        // Follows the same skip, store and notify order as for the undershoot.
        if (this.Model.MaxDruckÜberschreitung == value)
        {
            return;
        }

        this.Model.MaxDruckÜberschreitung = value;
        OnPropertyChanged(nameof(MaxDruckÜberschreitungString));
    }

    DruckVerlust GetMaxDruckÜberschreitung()
    {
        return this.Model.MaxDruckÜberschreitung;
    }

    public bool PositiverRestdruckUngünstigstenFließweg
    {
        get { return this.Model.PositiverRestdruckUngünstigstenFließweg; }
        set { this.Model.PositiverRestdruckUngünstigstenFließweg = value; }
    }

    public bool DimensionierungLoggen
    {
        get { return this.Model.DimensionierungLoggen; }
        set { this.Model.DimensionierungLoggen = value; }
    }

    /// <summary>
    /// Reads the same flag as DimensionierungLoggen. Neither setter raises a change notification,
    /// so a binding on this property is not told when the flag changes.
    /// </summary>
    public bool IsLoggingAvailable => DimensionierungLoggen;

    public bool AnlaufBedingungAlsRohrFilter
    {
        get { return this.Model.AnlaufBedingungAlsRohrFilter; }
        set { this.Model.AnlaufBedingungAlsRohrFilter = value; }
    }

    public bool AnlaufBedingungDurchSimulation
    {
        get { return this.Model.AnlaufBedingungDurchSimulation; }
        set { this.Model.AnlaufBedingungDurchSimulation = value; }
    }

    public bool RohrverjüngungInEinzelanschluss
    {
        get { return this.Model.RohrverjüngungInEinzelanschluss; }
        set { this.Model.RohrverjüngungInEinzelanschluss = value; }
    }

    /// <summary>
    /// Called after load and after reset, so the sub-views show the model that was just assigned or
    /// rebuilt.
    /// </summary>
    internal void UpdateViewModels()
    {
        RwppViewModel.Update();
        NeppViewModel.Update();
    }
}
