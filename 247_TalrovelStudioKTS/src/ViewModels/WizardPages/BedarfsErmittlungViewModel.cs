/*
 * Runs the wizard's first page, where the user builds the list of demand profiles and sees their
 * sum. The constructor registers six sub-pages and wires the commands. It then copies
 * BerechnungsOptionen.VerbrauchsProfile into a new SummiertesBedarfsprofil and calculates it once.
 * Each add command creates one of three profile kinds and hands it to the editor. Only a true
 * result appends it to both lists, selects it and recalculates. Delete and edit change the lists
 * in place and recalculate. The two lists must hold the same profiles.
 */
using System;
using System.Linq;
using Talrovel.Common.UiServices;
using Talrovel.Common.WPF.Services;
using Talrovel.KTS.Database;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.Studio.KTS.ViewModels;
using Talrovel.Studio.KTS.ViewModels.WizardPages;
using Talrovel.Studio.KTS.Views.Dialogs;
using ICommand = System.Windows.Input.ICommand;
using Talrovel.Common.Patterns.MVVM;
using Talrovel.Common.WPF.Wizards.ViewModels;
using Microsoft.Practices.Unity;

namespace Talrovel.Studio.KTS.ViewModels.WizardPages
{
 public partial class BedarfsErmittlungViewModel : KtsWizardPageViewModel, IDisposable
    {
        /// <summary>
        /// Invoked once per add of a normed profile to obtain the selection dialog.
        /// </summary>
        private readonly Func<AuswahlBedarfsProfilDialog> _auswahlBedarfsprofilDialogFactory;
        private readonly IEditor _editor;
        private bool _isListViewFocused;
        private Bedarfsprofil _selectedBedarfsprofil;
        private SummiertesBedarfsprofil _summiertesBedarfsprofil;

        public BedarfsErmittlungViewModel(TrinkwasserErwärmungViewModel trinkwasserErwärmungViewModel,
                                          ZirkulationViewModel zirkulationViewModel,
                                          WärmeversorgungViewModel wärmeversorgungViewModel,
                                          TechnikZentraleViewModel technikZentraleViewModel,
                                          ErgebnisGridViewModel ergebnisGridViewModel,
                                          ErgebnisDetailsViewModel ergebnisDetailsViewModel,
                                          IUiServices uiServices, IEditor editor,
                                          Func<AuswahlBedarfsProfilDialog> auswahlBedarfsprofilDialogFactory)
            : base("Bedarfsermittlung (1 von 7)", 0)
        {
            _editor = editor;
            _auswahlBedarfsprofilDialogFactory = auswahlBedarfsprofilDialogFactory;

            // ErgebnisDetailsViewModel finds the grid page with
            // SubPages.OfType<ErgebnisGridViewModel>().Single(), so exactly one
            // ErgebnisGridViewModel must be registered here.
            SubPages.Add(trinkwasserErwärmungViewModel);
            SubPages.Add(zirkulationViewModel);
            SubPages.Add(wärmeversorgungViewModel);
            SubPages.Add(technikZentraleViewModel);
            SubPages.Add(ergebnisGridViewModel);
            SubPages.Add(ergebnisDetailsViewModel);

            AddNormiertesBedarfsprofilCommand = new DelegateCommand(AddNormiertesBedarfsprofil);
            AddProfilNach4708Command = new DelegateCommand(AddProfilNach4708);
            AddProfilZusätzlicheEntnahmenCommand = new DelegateCommand(AddBedarfsProfilProfilZusätzlicheEntnahmen);

            // Delete and edit are only executable while a profile is selected.
            DeleteSelectedBedarfsprofilCommand = new DelegateCommand(DeleteSelectedBedarfsprofil, () => SelectedBedarfsprofil != null);
            EditSelectedBedarfsprofilCommand = new DelegateCommand(EditSelectedBedarfsprofil, CanEditSelectedBedarfsprofil);

            // Seeded from the stored list. The add and delete methods below update both lists
            // together to keep them matching.
            _summiertesBedarfsprofil = new SummiertesBedarfsprofil(uiServices);
            foreach (var bedarfsprofil in BerechnungsOptionen.VerbrauchsProfile)
            {
                SummiertesBedarfsprofil.Bedarfsprofile.Add(bedarfsprofil);
            }
            // Calculated once here so the totals already cover previously stored profiles when the
            // page first shows.
            SummiertesBedarfsprofil.Calculate();
        }

        public ICommand AddNormiertesBedarfsprofilCommand { get; set; }

        public ICommand AddProfilNach4708Command { get; set; }

        public ICommand AddProfilZusätzlicheEntnahmenCommand { get; set; }

        public ICommand DeleteSelectedBedarfsprofilCommand { get; set; }

        public ICommand EditSelectedBedarfsprofilCommand { get; set; }

        public bool IsListViewFocused
        {
            get { return _isListViewFocused; }
            set
            {
                // Notification fires only on a change. Once the flag is true, the repeated true
                // from add and delete is not announced again.
                if (_isListViewFocused != value)
                {
                    _isListViewFocused = value;
                    OnPropertyChanged("IsListViewFocused");
                }
            }
        }

        public Bedarfsprofil SelectedBedarfsprofil
        {
            get { return _selectedBedarfsprofil; }
            set
            {
                if (_selectedBedarfsprofil != value)
                {
                    _selectedBedarfsprofil = value;
                    OnPropertyChanged("SelectedBedarfsprofil");
                }
            }
        }

        public SummiertesBedarfsprofil SummiertesBedarfsprofil
        {
            get { return _summiertesBedarfsprofil; }
            set
            {
                if (_summiertesBedarfsprofil != value)
                {
                    _summiertesBedarfsprofil = value;
                    OnPropertyChanged("SummiertesBedarfsprofil");
                }
            }
        }

        public void Dispose()
        {}

        protected override bool IsPageValid()
        {
            // An empty profile list makes the page invalid.
            return SummiertesBedarfsprofil.Bedarfsprofile.Any();
        }

        /// <summary>
        /// The editor changes the profile in place and its result is not checked, so the sum is
        /// recalculated even after a cancel.
        /// </summary>
        internal void EditSelectedBedarfsprofil()
        {
            _editor.Edit(SelectedBedarfsprofil);
            SummiertesBedarfsprofil.Calculate();
        }

        private void AddBedarfsProfilProfilZusätzlicheEntnahmen()
        {
            var bedarfsprofil = new BedarfsprofilZusätzlicheEntnahmen();
            bool? edited = _editor.Edit(bedarfsprofil);

            // A null or false result discards the new profile, and neither list changes.
            if (edited == true)
            {
                // The profile is stored, selected and added to the sum before Calculate runs last,
                // so the totals include it.
                BerechnungsOptionen.VerbrauchsProfile.Add(bedarfsprofil);

                SelectedBedarfsprofil = bedarfsprofil;
                IsListViewFocused = true;

                SummiertesBedarfsprofil.Bedarfsprofile.Add(bedarfsprofil);
                SummiertesBedarfsprofil.Calculate();
            }
        }

        private void AddNormiertesBedarfsprofil()
        {
            var dialog = _auswahlBedarfsprofilDialogFactory();
            bool? dpResult = dialog.ShowDialog();
            if (dpResult == true)
            {
                var viewModel = dialog.ViewModel;
                // The item current in the dialog's profile view is cast with "as", which yields
                // null if it is not a TblBedarfsprofil.
                var tblProfil = viewModel.AvailableBedarfsprofile.CurrentItem as TblBedarfsprofil;
                var bedarfsprofil = NormiertesBedarfsprofil.CreateNormiertesBedarfsprofilFromDatabase(tblProfil);
                // The flag is set before the editor opens the profile.
                bedarfsprofil.IsNewFromDatabase = true;

                // Same accept rule as the other adds: only true keeps the profile.
                bool? edited = _editor.Edit(bedarfsprofil);
                if (edited == true)
                {
                    BerechnungsOptionen.VerbrauchsProfile.Add(bedarfsprofil);

                    SelectedBedarfsprofil = bedarfsprofil;
                    IsListViewFocused = true;

                    SummiertesBedarfsprofil.Bedarfsprofile.Add(bedarfsprofil);
                    SummiertesBedarfsprofil.Calculate();
                }
            }
        }

        private void AddProfilNach4708()
        {
            // The DIN 4708 profile goes through an adapter so it can sit in the same lists as the
            // other profile kinds.
            var bedarfsprofil = new BedarfsprofilNachDin4708Adapter();
            bool? edited = _editor.Edit(bedarfsprofil);

            if (edited == true)
            {
                BerechnungsOptionen.VerbrauchsProfile.Add(bedarfsprofil);

                SelectedBedarfsprofil = bedarfsprofil;
                IsListViewFocused = true;

                SummiertesBedarfsprofil.Bedarfsprofile.Add(bedarfsprofil);
                SummiertesBedarfsprofil.Calculate();
            }
        }

        private bool CanEditSelectedBedarfsprofil()
        {
            return SelectedBedarfsprofil != null;
        }

        private void DeleteSelectedBedarfsprofil()
        {
            // The profile is removed from both lists while it is still selected, before the
            // selection is cleared.
            SummiertesBedarfsprofil.Bedarfsprofile.Remove(SelectedBedarfsprofil);
            BerechnungsOptionen.VerbrauchsProfile.Remove(SelectedBedarfsprofil);

            // Clearing the selection makes the delete and edit commands non-executable.
            SelectedBedarfsprofil = null;
            IsListViewFocused = true;

            // Recalculated after removal so the totals drop the deleted profile.
            SummiertesBedarfsprofil.Calculate();
        }
    }
}
