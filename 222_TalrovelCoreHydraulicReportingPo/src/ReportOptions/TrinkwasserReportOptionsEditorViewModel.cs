/*
 * Edits potable water report options through two text filters, one for pressure stages and one for
 * flow path numbers, which are read from and written straight into the current options model.
 * Commands clear these filters or fill the flow path filter. Whenever a non-null model is
 * assigned, the flow path filter is recomputed from the design result as a set of worst-case
 * paths. A manual choice goes through a selection dialog, and the injected converter turns number
 * lists into filter text and back.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.Utilities.Services;
using Talrovel.Common.WPF;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Properties;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.FließwegAuswahl;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.TeilstreckenTabelle;
using Talrovel.Core.Hydraulic.UI.Common.Views.Dialogs.FließwegAuswahl;
using Talrovel.Core.PipeNetwork.Model.Rooms;
using Talrovel.Printing.UI.ViewModels;
using Talrovel.Ui.Wpf.Commands;
using System.ComponentModel.DataAnnotations;
using Talrovel.Core.Hydraulic.Reporting.PotableWater.Extensions;

namespace Talrovel.Core.Hydraulic.Reporting.PotableWater.ReportOptions
{
    public class TrinkwasserReportOptionsEditorViewModel : ReportOptionenEditorViewModel<TrinkwasserReportOptionen>
    {
        /// <summary>
        /// Design result that supplies the flow paths, pressure stages and circulation systems used
        /// by the selection methods.
        /// </summary>
        private readonly ITrinkwasserAuslegungsErgebnis _auslegungsErgebnis;
        private readonly FließwegeAuswahlService _fließwegeAuswahlService;
        private readonly IntegerCollectionToStringConverter _integerCollectionToStringConverter;

        public TrinkwasserReportOptionsEditorViewModel(
            IPresetsRepository<TrinkwasserReportOptionen> trinkwasserReportOptionsRepository,
            PresetPickerViewModel<TrinkwasserReportOptionen> presetPickerViewModel,
            ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis,
            IUserDataRepository userDataRepository,
            IntegerCollectionToStringConverter integerCollectionToStringConverter,
            IFließwegCadSelectionControllerFactory factory,
            TeilstreckenTabellenDependencies teilstreckenTabellenDependencies,
            IRaumRepository raumRepository)
            : base(trinkwasserReportOptionsRepository, presetPickerViewModel, userDataRepository)
        {
            _auslegungsErgebnis = trinkwasserAuslegungsErgebnis;
            // The service gets a factory rather than a dialog, so dialog instances are built by
            // the service with the design result, the CAD selection factory, the table
            // dependencies and the room repository.
            _fließwegeAuswahlService = new FließwegeAuswahlService(
                () => new FließwegeAuswahlDialog(_auslegungsErgebnis,
                                                 factory,
                                                 teilstreckenTabellenDependencies,
                                                 raumRepository));
            _integerCollectionToStringConverter = integerCollectionToStringConverter;
            SelectFließwegeCommand = new DelegateCommand(SelectFließwege);
            SelectUngünstigsteFließwegeCommand = new DelegateCommand(SelectUngünstigsteFließwege);
            SelectAlleFließwegeCommand = new DelegateCommand(SelectAlleFließwege);
            SelectAlleDruckstufenCommand = new DelegateCommand(SelectAlleDruckstufen);
        }

        /// <summary>
        /// Allows only digits, commas and hyphens. DataAnnotations treats an empty string as valid,
        /// so the empty value set by the select-all command passes.
        /// </summary>
        [RegularExpression(@"^[0-9\d,\d-]+$", ErrorMessageResourceType = typeof(Resources),
            ErrorMessageResourceName = nameof(Resources.TrinkwasserReportOptionsEditorViewModel_DruckstufenFilter_Druckstufe_darf_nur_Ziffern_Komma_und_Bindestrich_enthalten))]
        public string DruckstufenFilter
        {
            // Reads and writes the model directly, so the filter is kept in the options preset;
            // with a null Model the access throws.
            get { return TrinkwasserReportOptionen.DruckstufenFilter; }
            set
            {
                // Skips both the write and the change notification when the text is unchanged.
                if (value == TrinkwasserReportOptionen.DruckstufenFilter) return;
                TrinkwasserReportOptionen.DruckstufenFilter = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Same character rule as the pressure stage filter; the commands here use an empty filter
        /// to mean every flow path.
        /// </summary>
        [RegularExpression(@"^[0-9\d,\d-]+$", ErrorMessageResourceType = typeof(Resources),
            ErrorMessageResourceName = nameof(Resources.TrinkwasserReportOptionsEditorViewModel_FließwegFilter_Fließweg_darf_nur_Ziffern_Komma_und_Bindestrich_enthalten))]
        public string FließwegFilter
        {
            get { return TrinkwasserReportOptionen.FließwegFilter; }
            set
            {
                if (value == TrinkwasserReportOptionen.FließwegFilter) return;
                TrinkwasserReportOptionen.FließwegFilter = value;
                OnPropertyChanged();
            }
        }

        public override object Model
        {
            get => base.Model;
            set
            {
                // The base assignment runs first so that TrinkwasserReportOptionen already casts
                // the new model; any flow path filter stored in the assigned options is then
                // overwritten.
                base.Model = value;
                if (Model != null)
                    SelectUngünstigsteFließwege();
            }
        }

        public ICommand SelectAlleDruckstufenCommand { get; }
        public ICommand SelectAlleFließwegeCommand { get; }
        public ICommand SelectFließwegeCommand { get; }
        public ICommand SelectUngünstigsteFließwegeCommand { get; }

        /// <summary>
        /// Casts the base Model and throws InvalidCastException if Model holds another type.
        /// </summary>
        public TrinkwasserReportOptionen TrinkwasserReportOptionen => (TrinkwasserReportOptionen)Model;

        private void SelectAlleDruckstufen()
        {
            // Empty text passes validation and stands for all pressure stages.
            DruckstufenFilter = "";
        }

        private void SelectAlleFließwege()
        {
            // Empty text is the same value that SelectFließwege stores when every path is chosen.
            FließwegFilter = "";
        }

        private void SelectFließwege()
        {
            // The total count of flow paths serves as the upper bound when parsing the current
            // filter into preselected numbers, and it detects a full selection.
            var anzahl = _auslegungsErgebnis.Fließwege.Count();
            var fließwegNummern = _fließwegeAuswahlService.ShowFließwegeSelectionDialog(
                _integerCollectionToStringConverter.ConvertStringToIntegerCollection(FließwegFilter, 1, anzahl))?.ToArray();
            // A null result or an empty selection leaves the filter as it was.
            if (fließwegNummern == null) return;
            if (fließwegNummern.Length == 0) return;
            // Example: with 5 paths, choosing all 5 stores an empty filter instead of a list of 1
            // to 5.
            if (fließwegNummern.Length == anzahl)
            {
                FließwegFilter = "";
            }
            else
            {
                SetzeFließwegFilter(fließwegNummern);
            }
        }

        private void SelectUngünstigsteFließwege()
        {
            // For each pressure stage, takes the first PWC/PWH draw-off path, in the stage's own
            // order, that is not a flush path; a stage without one adds nothing. The cast gives
            // all three arrays a common element type for the unions.
            var ungünstigsteFließwege = _auslegungsErgebnis.Druckstufen
                                                           .Select(druckstufe => new
                                                           {
                                                               druckstufe,
                                                               ungünstigsterFließweg = druckstufe.Fließwege
                                                                                                 .OfType<IPwcPwhEntnahmeFließweg>()
                                                                                                 .FirstOrDefault(fw =>!fw.IstSpülfließweg())
                                                           })
                                                           .Where(a => a.ungünstigsterFließweg is not null)
                                                           .Select(a => a.ungünstigsterFließweg)
                                                           .Cast<IAusgelegterFließweg>()
                                                           .ToArray();
            // For each circulation system of each stage, takes its first circulation return path.
            var ungünstigsteZirkulationsRückläufe = _auslegungsErgebnis.Druckstufen
                                                                       .SelectMany(druckstufe => druckstufe.ZirkulationsAnlagen, (druckstufe, zirkulationsanlage) => new { druckstufe, zirkulationsanlage })
                                                                       .Select(a => new { a.druckstufe, a.zirkulationsanlage, rücklaufFließweg = a.zirkulationsanlage.Fließwege.OfType<ITrinkwasserZirkulationsRücklaufFließweg>().FirstOrDefault() })
                                                                       .Where(a => a.rücklaufFließweg != null)
                                                                       .Select(a => a.rücklaufFließweg)
                                                                       .ToArray();
            // For each stage, takes the first draw-off path that is a flush path.
            var ungünstigsteEntnahmeWerte = _auslegungsErgebnis.Druckstufen
                                                               .Select(druckstufe => new
                                                               {
                                                                   druckstufe,
                                                                   ungünstigsterFließweg = druckstufe.Fließwege
                                                                                                     .OfType<IEntnahmeFließweg>()
                                                                                                     .FirstOrDefault(fw =>fw.IstSpülfließweg())
                                                               })
                                                               .Where(a => a.ungünstigsterFließweg is not null)
                                                               .Select(a => a.ungünstigsterFließweg)
                                                               .Cast<IAusgelegterFließweg>()
                                                               .ToArray();
            // Union drops equal path objects before their running numbers are taken. Example:
            // draw-off paths 4 and 9, return path 12 and no flush path yield 4, 9 and 12 for the
            // converter.
            var fließwegNummern = ungünstigsteFließwege
                                  .Union(ungünstigsteZirkulationsRückläufe)
                                  .Union(ungünstigsteEntnahmeWerte)
                                  .Select(fw => fw.LaufendeNummer);
            SetzeFließwegFilter(fließwegNummern);
        }

        private void SetzeFließwegFilter(System.Collections.Generic.IEnumerable<int> fließwegNummern)
        {
            // The converter decides the text format; SelectFließwege parses the same text back
            // with ConvertStringToIntegerCollection.
            FließwegFilter = _integerCollectionToStringConverter.ConvertIntegerCollectionToString(fließwegNummern);
        }
    }
}
