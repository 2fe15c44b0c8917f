/*
 * Backs the editor for waste water print options and controls which flow paths the report covers.
 * The filter text lives on the edited WasteWaterReportOptions, and three commands change it: one
 * clears it to mean all paths, one lets the user pick paths in a selection dialog, and one
 * preselects the first regular and first pressure drainage path of each system. Assigning a
 * non-null Model replaces any filter with that preselection. An injected converter translates
 * between the filter text and flow path numbers in both directions.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Input;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Utilities.Services;
using Talrovel.Common.WPF;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Reporting.WasteWater.Properties;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.FließwegAuswahl;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater.ReportOptions;

public class WasteWaterReportOptionsEditorViewModel : ReportOptionenEditorViewModel<WasteWaterReportOptions>
{
    private readonly IAbwasserAuslegungsErgebnis _auslegungsErgebnis;
    private readonly FließwegeAuswahlService _fließwegeAuswahlService;
    private readonly IntegerCollectionToStringConverter _integerCollectionToStringConverter;

    public WasteWaterReportOptionsEditorViewModel(
            IPresetsRepository<WasteWaterReportOptions> abwasserReportOptionsRepository,
            PresetPickerViewModel<WasteWaterReportOptions> presetPickerViewModel,
            IAbwasserAuslegungsErgebnis                                                           auslegungsErgebnis,
            IUserDataRepository          userDataRepository,
            IntegerCollectionToStringConverter integerCollectionToStringConverter,
            IFließwegCadSelectionControllerFactory factory,
            TeilstreckenTabellenDependencies teilstreckenTabellenDependencies,
            IRaumRepository raumRepository) : base(
             abwasserReportOptionsRepository,
            presetPickerViewModel,
             userDataRepository)
    {
        _auslegungsErgebnis = auslegungsErgebnis;

        // The service receives a factory instead of a dialog, so a FließwegeAuswahlDialog is built
        // from the injected dependencies only when the service invokes it.
        _fließwegeAuswahlService = new FließwegeAuswahlService(() => new FließwegeAuswahlDialog(_auslegungsErgebnis, factory, teilstreckenTabellenDependencies, raumRepository));

        _integerCollectionToStringConverter = integerCollectionToStringConverter;

        SelectFließwegeCommand             = new DelegateCommand(SelectFließwege);
        SelectUngünstigsteFließwegeCommand = new DelegateCommand(SelectUngünstigsteFließwege);
        SelectAlleFließwegeCommand         = new DelegateCommand(SelectAlleFließwege);
    }

    /// <summary>
    /// Accepts only digits, commas and hyphens. Null and empty values pass, because
    /// RegularExpressionAttribute treats them as valid, which lets the empty string stand for all
    /// flow paths.
    /// </summary>
    [RegularExpression(
        @"^[0-9\d,\d-]+$",
        ErrorMessageResourceType = typeof(Resources),
        ErrorMessageResourceName = nameof(Resources.WasteWaterReportOptionsEditorViewModel_FließwegFilter_Fließweg_darf_nur_Ziffern_Komma_und_Bindestrich_enthalten))]
    public string FließwegFilter
    {
        // Returns null while no Model is set.
        get { return WasteWaterReportOptions?.FließwegFilter; }
        set
        {
            // Skips the write and the notification when the text is unchanged.
            if (value == WasteWaterReportOptions.FließwegFilter) return;

            WasteWaterReportOptions.FließwegFilter = value;
            // Passing null raises PropertyChanged for all properties, so every binding on this
            // view model refreshes.
            OnPropertyChanged(null);
        }
    }

    public override object Model
    {
        get { return base.Model; }
        set
        {
            base.Model = value;

            // With a non-null model, the filter is overwritten by the preselection, so a filter
            // already on the assigned options does not survive.
            if (Model == null) return;

            SelectUngünstigsteFließwege();
        }
    }

    public ICommand SelectAlleFließwegeCommand { get; }
    public ICommand SelectFließwegeCommand { get; }
    public ICommand SelectUngünstigsteFließwegeCommand { get; }

    public WasteWaterReportOptions WasteWaterReportOptions => (WasteWaterReportOptions) Model;

    private void SelectAlleFließwege()
    {
        // The empty filter stands for all flow paths; it is the same value SelectFließwege stores
        // when every path is picked.
        FließwegFilter = "";
    }

    private void SelectFließwege()
    {
        // Counts the paths across the whole result; the count bounds the parsed filter to the
        // range 1 to anzahlFließwege and detects a full selection.
        var anzahlFließwege = _auslegungsErgebnis.Fließwege.Count();

        // The current filter, parsed into numbers, preselects the dialog; a null result from the
        // service leaves the filter unchanged.
        var fließwegeNummern = _fließwegeAuswahlService
                .ShowFließwegeSelectionDialog(
                    _integerCollectionToStringConverter.ConvertStringToIntegerCollection(FließwegFilter,
                                                                                         1,
                                                                                         anzahlFließwege))?.ToArray();

        if (fließwegeNummern == null) return;

        // An empty selection also keeps the old filter rather than storing an empty string, which
        // would mean all paths.
        if (fließwegeNummern.Length == 0) return;

        // Example: with 12 flow paths and all 12 picked, the filter becomes "" rather than a list
        // of twelve numbers.
        if (fließwegeNummern.Length == anzahlFließwege)
        {
            FließwegFilter = "";
            return;
        }

        SetzeFließwegFilter(fließwegeNummern);
    }

    private void SelectUngünstigsteFließwege()
    {
        SetzeFließwegFilter(GetUngünstigesteFließwege());
    }

    private void SetzeFließwegFilter(IEnumerable<int> fließwegNummern)
    {
        FließwegFilter = _integerCollectionToStringConverter.ConvertIntegerCollectionToString(fließwegNummern);
    }

    /// <summary>
    /// For each system, takes its first pressure drainage path and its first other
    /// IAbwasserFließweg, skipping systems that have none of a kind. Union removes duplicates and
    /// keeps the regular paths first. Example: system A with paths 1 and 2, where 2 is a pressure
    /// path, and system B with path 3 give [1, 3, 2].
    /// </summary>
    private int[] GetUngünstigesteFließwege()
    {
        var druckentwässerungsFließwege = _auslegungsErgebnis
                                          .Abwassersysteme
                                          .Select(
                                               abwassersystem => new
                                               {
                                                       abwassersystem,
                                                       druckentwässerungsFließweg = abwassersystem.Fließwege.OfType<IDruckentwässerungsFließweg>().FirstOrDefault()
                                               })
                                          .Where(a => a.druckentwässerungsFließweg != null)
                                          .Select(a => a.druckentwässerungsFließweg).ToArray();

        var ungünstigsteFließwege = _auslegungsErgebnis.Abwassersysteme.Select(
                                                             druckstufe => new
                                                             {
                                                                     druckstufe,
                                                                     ungünstigsterFließweg = druckstufe
                                                                                    .Fließwege.OfType<IAbwasserFließweg>().Except(druckstufe.Fließwege
                                                                               .OfType<IDruckentwässerungsFließweg>())
                                                                                    .FirstOrDefault()
                                                             })
                                                     .Where(a => a.ungünstigsterFließweg != null)
                                                     .Select(a => a.ungünstigsterFließweg).ToArray()
                                                     .Union(druckentwässerungsFließwege)
                                                     .Select(fw => fw.LaufendeNummer);

        return ungünstigsteFließwege.ToArray();
    }
}
