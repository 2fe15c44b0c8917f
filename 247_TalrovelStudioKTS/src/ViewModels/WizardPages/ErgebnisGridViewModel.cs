/*
 * Shows the calculated device combinations as a grid and keeps the user's selection and filter
 * choice in the shared document data. The setter of BerechnungsErgebnisse stores the raw results
 * and derives the plausible subset, which are the entries without an Exception. The getter then
 * filters, sorts and numbers these on every read. Filter name and combination name are held in
 * KtsDocumentData, so they survive leaving the page. On activation the page either runs
 * UpdateCommand, when the calculation options changed, or restores the saved combination, falling
 * back to the cheapest one shown.
 */
using Talrovel.Common.Validation;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Studio.KTS.Commands.Hidden;
using Talrovel.Studio.KTS.Resources;
using Talrovel.Studio.KTS.ViewModels.Dialogs;
using Telerik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Talrovel.Studio.KTS.Printing.Factories;

namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
    public class ErgebnisGridViewModel : KtsWizardPageViewModel
    {
        /// <summary>
        /// Built lazily from the ErgebnisFilter enum on first access and then reused.
        /// </summary>
        private IEnumerable<EnumMemberViewModel> _availableErgebnisFilters;

        private IEnumerable<BerechnungsErgebnis> _berechnungsErgebnisse = Enumerable.Empty<BerechnungsErgebnis>();

        private bool _isGridRowSelected;

        private IEnumerable<BerechnungsErgebnis> _plausibleBerechnungsErgebnisse = Enumerable.Empty<BerechnungsErgebnis>();

        private BerechnungsErgebnis _selectedBerechnungsErgebnis;

        /// <summary>
        /// Page index 5 is passed to the base. The command gets a back-reference to this view model
        /// before it is exposed as UpdateCommand.
        /// </summary>
        public ErgebnisGridViewModel(CalculateResultsCommand calculateResultsCommand) 
            :base("Bitte eine Gerätekombination wählen: (6 von 7)",5)
        {
            calculateResultsCommand.ErgebnisGridViewModel = this;
            UpdateCommand = calculateResultsCommand;
        }

        public IEnumerable<EnumMemberViewModel> AvailableErgebnisFilters => _availableErgebnisFilters ?? (_availableErgebnisFilters = EnumDataSource.FromType<ErgebnisFilter>());

        public IEnumerable<BerechnungsErgebnis> BerechnungsErgebnisse
        {
            get
            {
                // Enum.Parse throws if the stored name is not an ErgebnisFilter member, so the
                // stored name must come from AvailableErgebnisFilters.
                var selectedErgebnisFilter = (ErgebnisFilter)Enum.Parse(typeof(ErgebnisFilter), NameOfSelectedErgebnissFilterType);

                IEnumerable<BerechnungsErgebnis> result;
                switch (selectedErgebnisFilter)
                {
                    case ErgebnisFilter.AllValid:
                        result = _plausibleBerechnungsErgebnisse.OrderBy(ergebnis => ergebnis.Preis);
                        break;
                    case ErgebnisFilter.All:
                        result = _berechnungsErgebnisse.OrderBy(ergebnis => ergebnis.Preis);
                        break;
                    // Any filter other than AllValid or All shows only the five cheapest plausible
                    // results. For example, eight plausible entries give the five lowest prices,
                    // numbered 1 to 5.
                    default:
                        result = _plausibleBerechnungsErgebnisse.OrderBy(ergebnis => ergebnis.Preis).Take(5);
                        break;
                }

                // LfdNr is written onto the shared result objects on each read, so the numbers
                // follow the order of the filter that was read last.
                var lfdNr = 1;
                var results = result as BerechnungsErgebnis[] ?? result.ToArray();
                foreach (var gerätekombinationAnzeige in results)
                {
                    gerätekombinationAnzeige.LfdNr = lfdNr++;
                }

                return results;
            }
            set
            {
                if (!Equals(_berechnungsErgebnisse, value))
                {
                    // The input is copied into a list, which keeps later changes to the caller's
                    // sequence out of this view. ToList throws on a null value.
                    _berechnungsErgebnisse = value.ToList();
                    PlausibleBerechnungsErgebnisse = _berechnungsErgebnisse.AsParallel().Where(baugruppeErgebnisKombi => baugruppeErgebnisKombi.Exception == null).ToList();
                    OnPropertyChanged(nameof(BerechnungsErgebnisse));
                }
            }
        }

        public bool IsGridRowSelected
        {
            get { return _isGridRowSelected; }
            set
            {
                if (_isGridRowSelected != value)
                {
                    _isGridRowSelected = value;
                    OnPropertyChanged(nameof(IsGridRowSelected));
                }
            }
        }
        
        public string NameOfSelectedErgebnissFilterType
        {
            // When nothing is stored yet, the first available filter is written through the
            // setter. That both persists the choice and raises change notifications.
            get { return KtsDocumentData.NameOfSelectedErgebnissFilterType ?? (NameOfSelectedErgebnissFilterType = AvailableErgebnisFilters.First().Name); }
            set
            {
                if (KtsDocumentData.NameOfSelectedErgebnissFilterType != value)
                {
                    KtsDocumentData.NameOfSelectedErgebnissFilterType = value;
                    OnPropertyChanged(nameof(NameOfSelectedErgebnissFilterType));
                    // Changing the filter changes what BerechnungsErgebnisse returns, so the grid
                    // is told to re-read it.
                    OnPropertyChanged(nameof(BerechnungsErgebnisse));
                }
            }
        }

        public string NameOfSelectedKtsBaugruppeErgebnisKombination
        {
            get { return KtsDocumentData.NameOfSelectedKtsBaugruppeErgebnisKombination; }
            set
            {
                if (KtsDocumentData.NameOfSelectedKtsBaugruppeErgebnisKombination != value)
                {
                    KtsDocumentData.NameOfSelectedKtsBaugruppeErgebnisKombination = value;
                    OnPropertyChanged(nameof(NameOfSelectedKtsBaugruppeErgebnisKombination));
                }
            }
        }

        public IEnumerable<BerechnungsErgebnis> PlausibleBerechnungsErgebnisse
        {
            get { return _plausibleBerechnungsErgebnisse; }
            set
            {
                if (!Equals(_plausibleBerechnungsErgebnisse, value))
                {
                    _plausibleBerechnungsErgebnisse = value;
                    OnPropertyChanged(nameof(PlausibleBerechnungsErgebnisse));
                }
            }
        }

        public BerechnungsErgebnis SelectedBerechnungsErgebnis
        {
            get
            {
                return _selectedBerechnungsErgebnis;
            }
            set
            {
                // Only a non-null value reaches the document data. Clearing the selection leaves
                // the last document selection in place.
                if (value != null)
                {
                    KtsDocumentData.SelectedBerechnungsErgebnis = value;
                }

                if (_selectedBerechnungsErgebnis != value)
                {
                    _selectedBerechnungsErgebnis = value;
                    IsGridRowSelected = _selectedBerechnungsErgebnis != null;
                    if (_selectedBerechnungsErgebnis != null)
                    {
                        // The ToString text is the key that SelectSavedCombinationIfAvailable
                        // later matches against to restore this selection.
                        NameOfSelectedKtsBaugruppeErgebnisKombination = _selectedBerechnungsErgebnis.ToString();
                    }

                    OnPropertyChanged(nameof(SelectedBerechnungsErgebnis));
                }
            }
        }

        public ICommand UpdateCommand { get; set; }

        /// <summary>
        /// Runs on page activation. It either recalculates through UpdateCommand or restores the
        /// previous selection, but never both in one call.
        /// </summary>
        public void ErstelleNeuGerätelisteWennBerechnungsoptionenGeändert()
        {
            if (BerechnungsoptionenModified)
            {
                UpdateCommand.Execute(null);
            }
            else
            {
                SelectSavedCombinationIfAvailable();
            }
        }

        public void SelectSavedCombinationIfAvailable()
        {
            if (BerechnungsErgebnisse != null)
            {
                // Each access of BerechnungsErgebnisse re-filters and renumbers, so the search
                // covers only what the current filter shows.
                foreach (var baugruppeErgebnisKombi in BerechnungsErgebnisse)
                {
                    if (baugruppeErgebnisKombi.ToString() == KtsDocumentData.NameOfSelectedKtsBaugruppeErgebnisKombination)
                    {
                        SelectedBerechnungsErgebnis = baugruppeErgebnisKombi;
                        break;
                    }
                }
            }

            // The fallback runs only when nothing is selected at all. A selection that was set
            // earlier and has no saved match is kept.
            if (SelectedBerechnungsErgebnis == null)
            {
                SelectFirstCombinationIfAvailable();
            }
        }

        public void SelectSavedErgebnisFilterType()
        {
            foreach (var ergebnisFilter in AvailableErgebnisFilters)
            {
                if (ergebnisFilter.Name == NameOfSelectedErgebnissFilterType)
                {
                    NameOfSelectedErgebnissFilterType = ergebnisFilter.Name;
                }
            }
        }

        protected override bool IsPageValid()
        {
            // A selected combination that carries an Exception, which the All filter can show,
            // still blocks the page.
            return SelectedBerechnungsErgebnis != null && SelectedBerechnungsErgebnis.Exception == null;
        }

        protected override void OnActivatePage()
        {
            // The base call records this page as the active page before the list is refreshed.
            base.OnActivatePage();

            ErstelleNeuGerätelisteWennBerechnungsoptionenGeändert();
        }

        private void SelectFirstCombinationIfAvailable()
        {
            // With the default order this picks the cheapest result in the current filter. Nothing
            // is selected when the list is empty.
            if (BerechnungsErgebnisse.Any())
            {
                SelectedBerechnungsErgebnis = BerechnungsErgebnisse.First();
            }
        }
    }
}
