/*
 * Drives a wizard page that lists calculation results and lets the user pick one. The chosen
 * result name and filter name are stored on the arrangement view model, which is reached through
 * the static KtsDocumentData, so they outlive this page instance. When the page is activated after
 * the calculation options changed, the result lists are emptied and a rebuild of the equipment
 * list is started. In every case the first plausible result is then selected if there is one.
 * SelectSavedCombinationIfAvailable and SelectSavedErgebnisFilterType restore earlier choices by
 * matching those stored names.
 */
namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
    #region Using directives

    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;
    using Talrovel.Studio.KTS.ViewModels;
    using Talrovel.KTS.Controllers;
    using Talrovel.KTS.ObjectModel;
    using Talrovel.KTS.Services.Berechnung;
    using Talrovel.Studio.DetailView;
    using Telerik.Windows.Data;
    using Talrovel.Util.TaskExtensions.WPF;
    using System.Windows;
    using Talrovel.Util.Extensions;
    using Talrovel.Studio.KTS.DokumentHandling;
    using Talrovel.Util.Core.Builder;
    using Talrovel.Util.Core.Extensions;

    #endregion

    public class ErgebnisGridViewModel : KtsWizardPageViewModel
    {
        public IEnumerable<BerechnungsErgebnis> BerechnungsErgebnisse { get; set; }

        /// <summary>
        /// A new list is built on every read. Each entry pairs an ErgebnisFilter member name with
        /// its localized label, and SelectSavedErgebnisFilterType looks entries up by that name.
        /// </summary>
        public IEnumerable<EnumMemberViewModel> AvailableErgebnisFilters => new List<EnumMemberViewModel>()
        {
            new EnumMemberViewModel(nameof(ErgebnisFilter.Alle), Talrovel.Studio.KTS.ViewModels.Resources.Strings.WizardPages.ErgebnisFilter.Alle),
            new EnumMemberViewModel(nameof(ErgebnisFilter.Bautyp), Talrovel.Studio.KTS.ViewModels.Resources.Strings.WizardPages.ErgebnisFilter.Bautyp) ,
            new EnumMemberViewModel(nameof(ErgebnisFilter.Kostenoptimal), Talrovel.Studio.KTS.ViewModels.Resources.Strings.WizardPages.ErgebnisFilter.Kostenoptimal),
            new EnumMemberViewModel(nameof(ErgebnisFilter.Leistungsoptimal), Talrovel.Studio.KTS.ViewModels.Resources.Strings.WizardPages.ErgebnisFilter.Leistungsoptimal),
            new EnumMemberViewModel(nameof(ErgebnisFilter.Plausibel), Talrovel.Studio.KTS.ViewModels.Resources.Strings.WizardPages.ErgebnisFilter.Plausibel),
        };

        public bool IsGridRowSelected { get; set; }

        public string NameOfSelectedKtsBaugruppeErgebnisKombination
        {
            get
            {
                // Returns null when no arrangement view model is set. The setter has no such
                // check.
                return KtsDocumentData.KtsApplication.AnlageSchnittstellenGeraeteAnordnungViewModel?.NameOfSelectedKtsBaugruppeErgebnisKombination;
            }
            set
            {
                KtsDocumentData.KtsApplication.AnlageSchnittstellenGeraeteAnordnungViewModel.NameOfSelectedKtsBaugruppeErgebnisKombination = value;
            }
        }

        public string NameOfSelectedErgebnissFilterType
        {
            get
            {
                return KtsDocumentData.KtsApplication.AnlageSchnittstellenGeraeteAnordnungViewModel?.NameOfSelectedFilterType;
            }
            set
            {
                KtsDocumentData.KtsApplication.AnlageSchnittstellenGeraeteAnordnungViewModel.NameOfSelectedFilterType = value;
            }
        }

        public IEnumerable<BerechnungsErgebnis> PlausibleBerechnungsErgebnisse { get; set; }

        public BerechnungsErgebnis SelectedBerechnungsErgebnis { get; set; }

        /// <summary>Gets or sets the update command.</summary>
        /// <value>The update command.</value>
        public ICommand UpdateCommand { get; set; }

        public void ErstelleNeuGerätelisteWennBerechnungsoptionenGeändert()
        {
            // BerechnungsoptionenModified is static, so a change flagged on any page triggers this
            // rebuild.
            if (BerechnungsoptionenModified)
            {
                // The sort type for the rebuilt equipment list comes from the equipment-list
                // option currently selected on the arrangement view model.
                var equipmentBauweiseSortiertesTyp = KtsDocumentData.KtsApplication.AnlageSchnittstellenGeraeteAnordnungViewModel.SelectedGerätelistenOption.GerätelistenSortierungsTyp;
                KtsDocumentData.KtsApplication.UpdateEquipmentListAsync(equipmentBauweiseSortiertesTyp, null);
                // The flag is cleared once the update has been started, so later activations do
                // not start another rebuild until options change again.
                BerechnungsoptionenModified = false;
            }
        }

        public void SelectSavedCombinationIfAvailable()
        {
            KtsAnlage savedCombination = null;
            // Takes the plant of each plausible result and keeps those named like the stored
            // combination. A null plausible list gives an empty list, and when several match, the
            // first one wins.
            var ergebnisseSavedColumn = this.PlausibleBerechnungsErgebnisse?.Select(e => e.KTSAnlage).Where(e => e.Name == this.NameOfSelectedKtsBaugruppeErgebnisKombination).ToList()
                                        ?? new List<KtsAnlage>() { };
            if (ergebnisseSavedColumn.Count > 0)
                savedCombination = ergebnisseSavedColumn[0];

            if (savedCombination != null)
                this.SelectedBerechnungsErgebnis = this.BerechnungsErgebnisse.Where(c => c.KTSAnlage == savedCombination).FirstOrDefault();
        }

        public void SelectSavedErgebnisFilterType()
        {
            // If no filter name matches the stored one, FirstOrDefault yields
            // default(ErgebnisFilter).
            ErgebnisFilter ergebnisFilter = AvailableErgebnisFilters.Where(m => m.Name == NameOfSelectedErgebnissFilterType).Select(s => s.EnumMember).Cast<ErgebnisFilter>().FirstOrDefault();

            KtsDocumentData.KtsApplication.SummenlinienViewModel.SelectedFilterType = ergebnisFilter;
        }

        protected override bool IsPageValid()
        {
            return true;
        }

        protected override void OnActivatePage()
        {
            if (BerechnungsoptionenModified)
            {
                // Empty arrays are used instead of null, so bound views show empty lists and
                // SelectFirstCombinationIfAvailable finds nothing to select.
                this.BerechnungsErgebnisse = new BerechnungsErgebnis[0];
                this.PlausibleBerechnungsErgebnisse = new BerechnungsErgebnis[0];
                this.SelectedBerechnungsErgebnis = null;

                this.ErstelleNeuGerätelisteWennBerechnungsoptionenGeändert();                                                     
            }
            
            // When options were modified, the lists were just emptied, so this leaves
            // SelectedBerechnungsErgebnis null.
            this.SelectFirstCombinationIfAvailable();
        }

        private void SelectFirstCombinationIfAvailable()
        {
            if (this.PlausibleBerechnungsErgebnisse == null)
                return;

            // Count() enumerates the sequence, and ElementAt(0) then takes the first plausible
            // result.
            int countPlausibleBerechnungsErgebnisse = this.PlausibleBerechnungsErgebnisse.Count();

            if (countPlausibleBerechnungsErgebnisse > 0)
            {
                this.SelectedBerechnungsErgebnis = this.PlausibleBerechnungsErgebnisse.ElementAt(0);
            }
        }
    }
}
