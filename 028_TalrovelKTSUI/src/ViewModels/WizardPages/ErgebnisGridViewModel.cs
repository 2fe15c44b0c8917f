/*
 * Lists the calculated device combinations from the shared document state controller and keeps the
 * user's choice there, where the details page reads it. The list depends on a filter chosen by its
 * enum member name: all results, all plausible results, or the first five plausible ones, with
 * TopFive used when no name is set. Activating the page starts a calculation on the controller,
 * and its CalculationFinished event makes the list, the plausible results and the selection be
 * re-read. Each time the list is read, the returned results are numbered 1, 2, 3 and so on in list
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.KTS.Contracts;
using Talrovel.KTS.Contracts.Result;
using Talrovel.Studio.KTS.ViewModels.WizardPages;
using Telerik.Windows.Data;
using Talrovel.KTS.UI.KtsDocument;

namespace Talrovel.KTS.UI.ViewModels.WizardPages
{
    /// <summary>
    /// Wizard page whose only state besides the filter name and a row flag lives in the document
    /// state controller, so its results and selection are shared with the other pages of the same
    /// document.
    /// </summary>
    public class ErgebnisGridViewModel : KtsWizardPageViewModel
    {
        private IEnumerable<EnumMemberViewModel> _availableErgebnisFilters;
        private bool _isGridRowSelected;
        private string _nameOfSelectedErgebnissFilterType;

        /// <summary>
        /// Subscribes right after the base constructor has created the document state controller,
        /// so every finished calculation refreshes the grid bindings.
        /// </summary>
        public ErgebnisGridViewModel(Func<KtsDocumentStateController> ktsDocumentStateControllerFactory)
            : base("Bitte eine Gerätekombination wählen:", 2, ktsDocumentStateControllerFactory)
        {
            KtsDocumentStateController.CalculationFinished += KtsDocumentStateController_CalculationFinished;
        }

        /// <summary>
        /// No data is copied here: the three notifications only make the bindings re-read the
        /// controller's current lists and selection.
        /// </summary>
        private void KtsDocumentStateController_CalculationFinished(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(BerechnungsErgebnisse));
            OnPropertyChanged(nameof(PlausibleBerechnungsErgebnisse));
            OnPropertyChanged(nameof(SelectedBerechnungsErgebnis));
        }


        /// <summary>
        /// The enum-backed list of filter choices is created on first access and reused afterwards.
        /// </summary>
        public IEnumerable<EnumMemberViewModel> AvailableErgebnisFilters
        {
            get
            {
                return _availableErgebnisFilters ??
                       (_availableErgebnisFilters = EnumDataSource.FromType<ErgebnisFilter>());
            }
        }

        public IEnumerable<BerechnungsErgebnis> BerechnungsErgebnisse
        {
            get
            {
                // With no filter name yet, TopFive is stored through the property setter, so its
                // change notifications are raised from inside this getter.
                if (string.IsNullOrEmpty(NameOfSelectedErgebnissFilterType))
                {
                    NameOfSelectedErgebnissFilterType = ErgebnisFilter.TopFive.ToString();
                }
                // Enum.Parse throws if the stored name is not an ErgebnisFilter member.
                var ergebnisFilter = (ErgebnisFilter)Enum.Parse(typeof(ErgebnisFilter), NameOfSelectedErgebnissFilterType);
                // Any filter other than AllValid and All, TopFive included, gives at most the
                // first five plausible results.
                var ergebnisse = ergebnisFilter switch
                {
                    ErgebnisFilter.AllValid => KtsDocumentStateController.PlausibleBerechnungsErgebnisse,
                    ErgebnisFilter.All => KtsDocumentStateController.BerechnungsErgebnisse,
                    _ => KtsDocumentStateController.PlausibleBerechnungsErgebnisse?.Take(5)
                };
                var i = 1;
                // Materializing once makes the numbering and the returned sequence refer to the
                // same items, and a missing source yields an empty array.
                var results = ergebnisse?.ToArray() ?? new BerechnungsErgebnis[0];
                foreach (var ergebnis in results)
                {
                    // The numbers are written into the shared result objects, so the last read
                    // wins: after All numbers eight results 1–8, reading TopFive renumbers the
                    // first five plausible ones 1–5.
                    ergebnis.LfdNr = i++;
                }

                return results;
            }
        }

        public bool IsGridRowSelected
        {
            get
            {
                return _isGridRowSelected;
            }
            set
            {
                if (_isGridRowSelected != value)
                {
                    _isGridRowSelected = value;
                    OnPropertyChanged("IsGridRowSelected");
                }
            }
        }

        /// <summary>
        /// Changing the filter also announces the list and the selection, so the grid reloads its
        /// rows and re-binds its selected row.
        /// </summary>
        public string NameOfSelectedErgebnissFilterType
        {
            get
            {
                return _nameOfSelectedErgebnissFilterType;
            }
            set
            {
                if (_nameOfSelectedErgebnissFilterType != value)
                {
                    _nameOfSelectedErgebnissFilterType = value;
                    OnPropertyChanged("NameOfSelectedErgebnissFilterType");
                    OnPropertyChanged("BerechnungsErgebnisse");
                    OnPropertyChanged("SelectedBerechnungsErgebnis");
                }
            }
        }

        /// <summary>
        /// Passed through from the controller without filtering or numbering.
        /// </summary>
        public IEnumerable<BerechnungsErgebnis> PlausibleBerechnungsErgebnisse => KtsDocumentStateController.PlausibleBerechnungsErgebnisse;

        /// <summary>
        /// The selection is kept only in the controller; this property stores nothing of its own.
        /// </summary>
        public BerechnungsErgebnis SelectedBerechnungsErgebnis
        {
            get
            {
                return KtsDocumentStateController.SelectedBerechnungsErgebnis;
            }
            set
            {
                // A null from the binding is ignored, so the stored selection survives when the
                // grid has no selected row.
                if (value == null)
                {
                    return;
                }
                if (KtsDocumentStateController.SelectedBerechnungsErgebnis != value)
                {
                    KtsDocumentStateController.SelectedBerechnungsErgebnis = value;
                    // Because null values return early, this always sets the flag to true once a
                    // result is chosen.
                    IsGridRowSelected = KtsDocumentStateController.SelectedBerechnungsErgebnis != null;
                    OnPropertyChanged(nameof(SelectedBerechnungsErgebnis));
                }
            }
        }

        #region Overrides
        /// <summary>
        /// Moving on requires a selected result that reports itself as valid.
        /// </summary>
        protected override bool IsPageValid()
        {
            if (SelectedBerechnungsErgebnis == null)
            {
                return false;
            }
            else
            {
                return SelectedBerechnungsErgebnis.IsValid;
            }
        }

        protected override void OnActivatePage()
        {
            base.OnActivatePage();
            // A new calculation starts on every activation of this page; its results appear
            // through the CalculationFinished handler.
            KtsDocumentStateController.StartCalculation();
        }

        /// <summary>
        /// Always reports this page as hidden to the base wizard page.
        /// </summary>
        public override bool IsHidden => true;

        #endregion Overrides
    }
}
