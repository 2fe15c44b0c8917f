/*
 * Edits heating report options and keeps two flow-path filters, a main one and an Rv one, as
 * strings of path numbers. Commands set a filter to empty (all paths), to the least favourable
 * path, or to the paths picked in a selection dialog. The integer converter translates between
 * filter strings and number lists. Setting Model resets the main filter to the least favourable
 * path and the Rv filter to all paths. Both filters read and write through HeizungsReportOptionen,
 * the cast Model, so Model must be set before they are used.
 */
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Utilities.Services;
using Talrovel.Common.ViewModels;
using Talrovel.Common.WPF;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Reporting.Heating.ReportOptions;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.FließwegAuswahl;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Printing.UI.ViewModels;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Input;
using Talrovel.Common.UiServices;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.FließwegTabelle;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.Core.Hydraulic.Reporting.Heating.ViewModels;

public class HeizungsReportOptionsEditorViewModel : ReportOptionenEditorViewModel<HeizungsReportOptionen>
{
    private readonly Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.FließwegAuswahl.FließwegeAuswahlService _fließwegeAuswahlService;
    private readonly IHeizungsAuslegungsErgebnis _auslegungsErgebnis;
    private readonly IntegerCollectionToStringConverter _integerCollectionToStringConverter;

    public HeizungsReportOptionsEditorViewModel(IPresetsRepository<HeizungsReportOptionen> heizungsReportOptionsRepository, PresetPickerViewModel<HeizungsReportOptionen> presetPickerViewModel,
                                                IHeizungsAuslegungsErgebnis auslegungsErgebnis,
                                                IUserDataRepository userDataRepository, IntegerCollectionToStringConverter integerCollectionToStringConverter, IFließwegCadSelectionControllerFactory factory, TeilstreckenTabellenDependencies teilstreckenTabellenDependencies, IRaumRepository raumRepository)
        : base(heizungsReportOptionsRepository, presetPickerViewModel, userDataRepository)
    {
        // The selection service gets a factory for the dialog, bound to the design result, the CAD
        // selection controller factory, the table dependencies and the room repository.
        _fließwegeAuswahlService = new Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.FließwegAuswahl.FließwegeAuswahlService(() => new FließwegeAuswahlDialog(auslegungsErgebnis, factory, teilstreckenTabellenDependencies, raumRepository));
        _auslegungsErgebnis = auslegungsErgebnis;
        _integerCollectionToStringConverter = integerCollectionToStringConverter;

        SelectFließwegeCommand = new DelegateCommand(SelectFließwege);
        SelectUngünstigsteFließwegeCommand = new DelegateCommand(SelectUngünstigsteFließwege);
        SelectAlleFließwegeCommand = new DelegateCommand(SelectAlleFließwege);
        // SelectRvDatenCommand and SelectRvFließwegeCommand both run SelectRvFließwege; all three
        // RvDaten commands change only RvFließwegFilter.
        SelectRvDatenCommand = new DelegateCommand(SelectRvFließwege);
        SelectRvFließwegeCommand = new DelegateCommand(SelectRvFließwege);
        SelectUngünstigsteRvDatenCommand = new DelegateCommand(SelectUngünstigsteRvFließwege);
        SelectAlleRvDatenCommand = new DelegateCommand(SelectAlleRvFließwege);
    }

    /// <summary>
    /// The pattern allows digits, commas and hyphens, for example "1,3-5". An empty filter, meaning
    /// all paths, still validates, because RegularExpressionAttribute treats empty strings as
    /// valid.
    /// </summary>
    [RegularExpression("^[0-9\\d,\\d-]+$", ErrorMessage = "Fließweg darf nur Ziffern, Komma ',' und Bindestrich '-' enthalten")]
    public string FließwegFilter
    {
        get => HeizungsReportOptionen.FließwegFilter;
        set
        {
            // The equality guard skips redundant notifications; OnPropertyChanged(null) marks
            // every property as changed, so all bindings on the editor refresh.
            if (value == HeizungsReportOptionen.FließwegFilter)
            {
                return;
            }
            HeizungsReportOptionen.FließwegFilter = value;
            OnPropertyChanged(null);
        }
    }

    [RegularExpression("^[0-9\\d,\\d-]+$", ErrorMessage = "Fließweg darf nur Ziffern, Komma ',' und Bindestrich '-' enthalten")]
    public string RvFließwegFilter
    {
        get => HeizungsReportOptionen.RvFließwegFilter;
        set
        {
            if (value == HeizungsReportOptionen.RvFließwegFilter)
            {
                return;
            }
            HeizungsReportOptionen.RvFließwegFilter = value;
            OnPropertyChanged(null);
        }
    }

    public override object Model
    {
        get => base.Model;
        set
        {
            // The base setter runs first, so HeizungsReportOptionen already points at the new
            // options when the default filters are written into them; with null nothing is reset.
            base.Model = value;
            if (Model != null)
            {
                SelectUngünstigsteFließwege();
                SelectAlleRvFließwege();
            }
        }
    }

    public ICommand SelectAlleFließwegeCommand { get; }
    public ICommand SelectFließwegeCommand { get; }
    public ICommand SelectRvFließwegeCommand { get; }
    public ICommand SelectUngünstigsteFließwegeCommand { get; }
    public ICommand SelectAlleRvDatenCommand { get; }
    public ICommand SelectRvDatenCommand { get; }
    public ICommand SelectUngünstigsteRvDatenCommand { get; }

    /// <summary>
    /// Throws InvalidCastException if Model holds another type, and yields null when Model is null.
    /// </summary>
    public HeizungsReportOptionen HeizungsReportOptionen => (HeizungsReportOptionen)Model;

    private void SelectAlleFließwege()
    {
        FließwegFilter = "";
    }

    private void SelectFließwege()
    {
        // The count of flow paths is the upper bound when the current filter is parsed, so it can
        // be offered as the preselection in the dialog.
        var anzahlFließwege = _auslegungsErgebnis.Fließwege.Count();
        var possibleFließwege = _fließwegeAuswahlService.ShowFließwegeSelectionDialog(_integerCollectionToStringConverter.ConvertStringToIntegerCollection(FließwegFilter, 1, anzahlFließwege))?.ToArray();

        // A null result or an empty selection leaves the filter unchanged, so a filter is never
        // set to select nothing.
        if (possibleFließwege == null)
            return;

        if (possibleFließwege.Length == 0)
            return;

        // Picking every path, such as all 5 of 5, stores an empty filter, which means all paths.
        if (possibleFließwege.Length == anzahlFließwege)
        {
            FließwegFilter = "";
            return;
        }

        FließwegFilter = SetzeFließwegFilter(possibleFließwege);
    }

    private void SelectUngünstigsteFließwege()
    {
        FließwegFilter = SetzeFließwegFilter(GetUngünstigesteFließwege());
    }

    private void SelectAlleRvFließwege()
    {
        RvFließwegFilter = "";
    }

    private void SelectRvFließwege()
    {
        // Works like SelectFließwege, but reads and writes the Rv filter.
        var anzahlFließwege = _auslegungsErgebnis.Fließwege.Count();
        var possibleFließwege = _fließwegeAuswahlService.ShowFließwegeSelectionDialog(_integerCollectionToStringConverter.ConvertStringToIntegerCollection(RvFließwegFilter, 1, anzahlFließwege))?.ToArray();

        if (possibleFließwege == null)
            return;

        if (possibleFließwege.Length == 0)
            return;

        if (possibleFließwege.Length == anzahlFließwege)
        {
            RvFließwegFilter = "";
            return;
        }
        RvFließwegFilter = SetzeFließwegFilter(possibleFließwege);
    }

    private int[] GetUngünstigesteFließwege()
    {
        // The least favourable path is the one belonging to the first entry of TeilstreckenFolgen.
        // If there is no entry, or no running number is found for it, an empty array is returned.
        var erstesTeilstreckenFolge = _auslegungsErgebnis.TeilstreckenFolgen.FirstOrDefault();
        var ungünstigsteFließwegeLaufendeNummer = _auslegungsErgebnis.TryGetLaufendeNummer(erstesTeilstreckenFolge);
        return ungünstigsteFließwegeLaufendeNummer == null ? new int[0] : new int[] { ungünstigsteFließwegeLaufendeNummer.Value };
    }

    private void SelectUngünstigsteRvFließwege()
    {
        RvFließwegFilter = SetzeFließwegFilter(GetUngünstigesteFließwege());
    }

    private string SetzeFließwegFilter(IFließwegErgebnisViewModel fließweg)
    {
        // A null view model gives an empty number list, which is then formatted by the converter
        // like any other list.
        var fließwegNummern = fließweg != null ? new[] { fließweg.LaufendeNummer } : new int[0];
        return SetzeFließwegFilter(fließwegNummern);
    }

    private string SetzeFließwegFilter(System.Collections.Generic.IEnumerable<int> fließwegNummern)
    {
        return _integerCollectionToStringConverter.ConvertIntegerCollectionToString(fließwegNummern);
    }
}
