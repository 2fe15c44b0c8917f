/*
 * Manages the first wizard page, where the user builds the list of demand profiles for the
 * calculation. Each add, edit or delete command opens an editor dialog or changes BedarfsProfile
 * directly. Each then follows the same order: rebuild the summed profile from the calculation
 * options, reapply the demand-dependent default options, mark the options as modified, and force
 * bound views to reread the summed profile. IsPageValid and IsAddZirkulationsprofileEnabled both
 * read the shared summed profile view model, so they follow each rebuild. The constructor adds the
 * result sub pages, and SetKtsCommands depends on one of them being an ErgebnisDetailsViewModel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Input;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.KTS.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Model.BedarfsProfile;
using Talrovel.KTS.Repositories;
using Talrovel.KTS.Services.Bedarfsermittlung;
using Talrovel.KTS.Services.Bedarfsermittlung.Din4708;
using Talrovel.KTS.Services.Bedarfsermittlung.Normiert;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.KTS.UI.KtsDocument;
using Talrovel.KTS.UI.ViewModels.Bedarfsprofile;
using Talrovel.KTS.UI.Views.Dialogs;
using Talrovel.KTS.UI.ViewModels.Dialogs;
using Talrovel.Ui.Wpf.Commands;

namespace Talrovel.KTS.UI.ViewModels.WizardPages
{
    public class BedarfsErmittlungViewModel : KtsWizardPageViewModel
    {
        private readonly IReadOnlyBedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil>
            _bedarfsProfilRepository;

        private readonly IReadOnlyBedarfsProfilRepository<SonderGebäudeTyp, SonderProfil> _sonderProfilRepository;
        private readonly BedarfsProfilErmittlungsService _bedarfsProfilErmittlungsService;
        private readonly KtsBerechnungsService _ktsBerechnungsService;
        private readonly Func<KtsDocumentStateController> _ktsDocumentStateControllerFactory;
        /// <summary>
        /// When true, the DIN peak volume flow in the ThermoBox options is kept as it was whenever
        /// demand-dependent defaults are recalculated.
        /// </summary>
        private readonly bool _istFesterSpitzenVolumenstrom;
        private bool _isListViewFocused;
        private Bedarfsprofil _selectedBedarfsprofil;
        /// <summary>
        /// Holds the circulation profile most recently accepted in AddZirkulation; it is also added
        /// to BedarfsProfile.
        /// </summary>
        private ZirkulationsProfil _zirkulationsprofil;
        public GraphischerBedarfsprofilEditorViewModel GraphischerBedarfsprofilEditorViewModel { get; set; }

        /// <summary>
        /// The three result pages are added as sub pages in this order. The summed profile view
        /// model is created before RefreshSummiertesBedarfsprofil runs, because that method
        /// dereferences it. This way the page opens showing any profiles already held in the
        /// calculation options.
        /// </summary>
        public BedarfsErmittlungViewModel(ZwischenErgebnisWizardPageViewModel zwischenErgebnisWizardPageViewModel,
            ErgebnisDetailsViewModel ergebnisDetailsViewModel,
            ErgebnisGridViewModel ergebnisGridViewModel,
            IReadOnlyBedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> bedarfsProfilRepository,
            IReadOnlyBedarfsProfilRepository<SonderGebäudeTyp, SonderProfil> sonderProfilRepository,
            BedarfsProfilErmittlungsService bedarfsProfilErmittlungsService,
            KtsBerechnungsService ktsBerechnungsService, Func<KtsDocumentStateController> ktsDocumentStateControllerFactory, bool istFesterSpitzenVolumenstrom)
            : base("Bedarfsermittlung (1 von 3)", 0, ktsDocumentStateControllerFactory)
        {
            GraphischerBedarfsprofilEditorViewModel = new GraphischerBedarfsprofilEditorViewModel();

            _bedarfsProfilRepository = bedarfsProfilRepository;
            _sonderProfilRepository = sonderProfilRepository;
            _bedarfsProfilErmittlungsService = bedarfsProfilErmittlungsService;
            _ktsBerechnungsService = ktsBerechnungsService;
            _ktsDocumentStateControllerFactory = ktsDocumentStateControllerFactory;
            _istFesterSpitzenVolumenstrom = istFesterSpitzenVolumenstrom;

            SubPages.Add(zwischenErgebnisWizardPageViewModel);
            SubPages.Add(ergebnisGridViewModel);
            SubPages.Add(ergebnisDetailsViewModel);

            // The lambdas pass the stored repositories, so each add command always starts from the
            // same reference or special profile source.
            AddNormiertesBedarfsprofilCommand = new DelegateCommand(() =>
                AddReferenzBedarfsprofil(_bedarfsProfilRepository));
            AddSonderprofilCommand = new DelegateCommand(() =>
                AddSonderBedarfsprofil(_sonderProfilRepository));
            AddProfilNach4708Command = new DelegateCommand(AddProfilNach4708);
            AddProfilZusätzlicheEntnahmenCommand = new DelegateCommand(AddBedarfsProfilProfilZusätzlicheEntnahmen);
            AddZirkulationCommand = new DelegateCommand(AddZirkulation);
            // Both delete and edit can run only with a selection, and their methods rely on that:
            // they use SelectedBedarfsprofil without a null check.
            DeleteSelectedBedarfsprofilCommand =
                new DelegateCommand(DeleteSelectedBedarfsprofil, () => SelectedBedarfsprofil != null);
            EditSelectedBedarfsprofilCommand =
                new DelegateCommand(EditSelectedBedarfsprofil, CanEditSelectedBedarfsprofil);
            _summiertesBedarfsprofilViewModel = new SummiertesBedarfsprofilViewModel(new SummiertesBedarfsprofil());
            RefreshSummiertesBedarfsprofil();
        }

        /// <summary>
        /// Rebuilds the summed profile from scratch: the consumption profiles come first, then the
        /// optional circulation profile. Recalculating and raising a change for all properties
        /// updates the dependent values, such as IsAddZirkulationsprofileEnabled.
        /// </summary>
        private void RefreshSummiertesBedarfsprofil()
        {
            _summiertesBedarfsprofilViewModel.Bedarfsprofile.Clear();
            _summiertesBedarfsprofilViewModel.Bedarfsprofile.AddRange(BerechnungsOptionenViewModel.VerbrauchsProfile);

            if (BerechnungsOptionenViewModel.ZirkulationsProfil != null)
            {
                _summiertesBedarfsprofilViewModel.Bedarfsprofile.Add(BerechnungsOptionenViewModel.ZirkulationsProfil);
            }

            _summiertesBedarfsprofilViewModel.SummiertesBedarfsprofil.Calculate();
            // An empty property name tells WPF bindings that every property may have changed.
            OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Reapplies the defaults that depend on the current demand. The DIN peak volume flow is
        /// read first, because the service call may overwrite it. For a fixed-peak document, that
        /// value is then written back so the recalculation cannot change it.
        /// </summary>
        private void SetBedarfsAbhängigeDefaults()
        {
            var spitzenvolumenstromNachDIN =
                BerechnungsOptionenViewModel.BerechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN;

            _ktsBerechnungsService.SetBedarfsAbhängigeDefaultOptions(BerechnungsOptionenViewModel.BerechnungsOptionen);

            if (_istFesterSpitzenVolumenstrom)
            {
                BerechnungsOptionenViewModel.BerechnungsOptionen.ThermoBoxOptionen.SpitzenvolumenstromNachDIN =
                    spitzenvolumenstromNachDIN;
            }
        }

        public ICommand AddNormiertesBedarfsprofilCommand { get; set; }
        public ICommand AddSonderprofilCommand { get; set; }
        public ICommand AddProfilNach4708Command { get; set; }
        public ICommand AddProfilZusätzlicheEntnahmenCommand { get; set; }
        public ICommand DeleteSelectedBedarfsprofilCommand { get; set; }
        public ICommand EditSelectedBedarfsprofilCommand { get; set; }
        public ICommand AddZirkulationCommand { get; set; }

        /// <summary>
        /// Finds the details result page among the sub pages. First throws if none exists; the
        /// constructor always adds one.
        /// </summary>
        public void SetKtsCommands(KtsCommands ktsCommands)
        {
            ((ErgebnisDetailsViewModel)SubPages.Where(p => p is ErgebnisDetailsViewModel).Select(p => p).First()).KtsCommands =
                ktsCommands;
        }

        public bool IsListViewFocused
        {
            get { return _isListViewFocused; }
            set
            {
                if (_isListViewFocused != value)
                {
                    _isListViewFocused = value;
                    OnPropertyChanged(nameof(IsListViewFocused));
                }
            }
        }

        public Bedarfsprofil SelectedBedarfsprofil
        {
            get { return _selectedBedarfsprofil; }
            set
            {
                // Like the other setters here, this raises a change only when the reference
                // differs, so assigning the same profile again does not notify.
                if (_selectedBedarfsprofil != value)
                {
                    _selectedBedarfsprofil = value;
                    OnPropertyChanged(nameof(SelectedBedarfsprofil));
                }
            }
        }

        public SummiertesBedarfsprofilViewModel SummiertesBedarfsprofilViewModel
        {
            get { return _summiertesBedarfsprofilViewModel; }
            set
            {
                if (_summiertesBedarfsprofilViewModel != value)
                {
                    _summiertesBedarfsprofilViewModel = value;
                    OnPropertyChanged(nameof(SummiertesBedarfsprofilViewModel));
                }
            }
        }

        /// <summary>
        /// Circulation may be added only while the summed profile has no circulation profile, so at
        /// most one is added through this page.
        /// </summary>
        public bool IsAddZirkulationsprofileEnabled =>
            !SummiertesBedarfsprofilViewModel.Bedarfsprofile.OfType<ZirkulationsProfil>().Any();
        private SummiertesBedarfsprofilViewModel _summiertesBedarfsprofilViewModel;

        /// <summary>
        /// The page counts as complete as soon as the summed profile holds any profile, whether it
        /// is a consumption or a circulation profile.
        /// </summary>
        protected override bool IsPageValid()
        {
            return SummiertesBedarfsprofilViewModel.Bedarfsprofile.Any();
        }

        /// <summary>
        /// The edited profile replaces the selected one at the same index, so the list order is
        /// kept. A null result from the editor means nothing was accepted, and no state changes.
        /// The selected profile must be in BedarfsProfile, or IndexOf returns -1 and RemoveAt
        /// throws.
        /// </summary>
        internal void EditSelectedBedarfsprofil()
        {
            var editedBedarfsprofil = Edit(SelectedBedarfsprofil);
            if (editedBedarfsprofil != null)
            {
                var index = BedarfsProfile.IndexOf(SelectedBedarfsprofil);
                BedarfsProfile.RemoveAt(index);
                BedarfsProfile.Insert(index, editedBedarfsprofil);
                SelectedBedarfsprofil = editedBedarfsprofil;
                RefreshSummiertesBedarfsprofil();
                SetBedarfsAbhängigeDefaults();
                SetBerechnungsoptionenToModified();
                OnPropertyChanged(string.Empty);
                Refresh();
            }
        }

        /// <summary>
        /// A new ProfilEditor is built for each call from the page's repositories, factory and
        /// service. It returns the edited profile, or null when nothing was accepted.
        /// </summary>
        private Bedarfsprofil Edit(Bedarfsprofil bedarfsProfil)
        {
            var profilEditor = new ProfilEditor(_bedarfsProfilRepository, _sonderProfilRepository,
                _ktsDocumentStateControllerFactory, _bedarfsProfilErmittlungsService);
            return profilEditor.Edit(bedarfsProfil);
        }

        /// <summary>
        /// Starts from an empty additional-draw profile. Only a profile returned by the editor is
        /// appended and selected.
        /// </summary>
        private void AddBedarfsProfilProfilZusätzlicheEntnahmen()
        {
            var editedBedarfsprofil =
                Edit(new BedarfsprofilZusätzlicheEntnahmen());

            if (editedBedarfsprofil != null)
            {
                BedarfsProfile.Add(editedBedarfsprofil);
                SelectedBedarfsprofil = editedBedarfsprofil;
                IsListViewFocused = true;
                RefreshSummiertesBedarfsprofil();
                SetBedarfsAbhängigeDefaults();
                SetBerechnungsoptionenToModified();
                Refresh();
            }
        }

        private void AddReferenzBedarfsprofil(
            IReadOnlyBedarfsProfilRepository<ReferenzGebäudeTyp, ReferenzProfil> bedarfsProfilRepository)
        {
            // The first building type and its first profile serve as defaults. The reference value
            // starts midway in the range of the type's stored profiles, for example 10 and 50 give 30.
            var gebäudeType = bedarfsProfilRepository.GebäudeTypen.First();
            // spezBedarf is expected to have a value for the default reference size; Value is read
            // below without a further check.
            var bezugsgrößeWert = _bedarfsProfilErmittlungsService.ErmittleDefaultBezugsGroesse(gebäudeType);
            var referenzprofil = bedarfsProfilRepository.GetBedarfsProfile(gebäudeType).First();
            var spezBedarf = gebäudeType.TryCalcSpezifischerBedarf(bezugsgrößeWert);
            Debug.Assert(spezBedarf != null, nameof(spezBedarf) + " != null");

            var vm = new ReferenzprofilEditorViewModel(bedarfsProfilRepository, _bedarfsProfilErmittlungsService)
            {
                BedarfsprofilViewModel =
                    new NormiertesBedarfsprofilViewModel(
                        BedarfsprofilFactory.CreateSkaliertesBedarfsprofil<ReferenzBedarfsprofil>(
                            referenzprofil,
                            bezugsgrößeWert, spezBedarf.Value, gebäudeType))
            };

            var dlg = new ReferenzBedarfsprofilEditorDialog(vm);
            var result = dlg.ShowDialog();

            // ShowDialog returns a nullable bool, so a closed or cancelled dialog (false or null)
            // leaves the list unchanged.
            if (result != true)
            {
                return;
            }

            var newNormiertesBedarfsprofil = vm.NormiertesBedarfsprofil;
            BedarfsProfile.Add(newNormiertesBedarfsprofil);
            // The first reference profile in a list with no circulation also brings a default
            // circulation profile. Its volume flow is derived from the chosen building type and
            // the profile's reference size.
            if (!BedarfsProfile.OfType<ZirkulationsProfil>().Any())
            {
                var zirkulationsVolumenstrom =
                    (vm.SelectedGebäudeTyp as ReferenzGebäudeTyp).GetDefaultZirkulationsvolumenstrom(
                        newNormiertesBedarfsprofil.BezugsgrößeWert);
                AddDefaultZirkulationsProfil(zirkulationsVolumenstrom);
            }

            SelectedBedarfsprofil = newNormiertesBedarfsprofil;
            RefreshSummiertesBedarfsprofil();
            SetBedarfsAbhängigeDefaults();
            SetBerechnungsoptionenToModified();
            IsListViewFocused = true;
            Refresh();
        }

        /// <summary>
        /// Assigning null and then the same instance again, with a notification each time, makes
        /// bound item controls drop and re-read the summed profile. A plain notification with the
        /// unchanged reference may not make them re-read its items.
        /// </summary>
        private void Refresh()
        {
            // Refresh: 
            //https://stackoverflow.com/questions/17384813/why-is-itemscontrol-itemssource-not-updating
            var backupSummiertesBedarfsprofilViewModel = SummiertesBedarfsprofilViewModel;
            SummiertesBedarfsprofilViewModel = null;

            OnPropertyChanged(nameof(SummiertesBedarfsprofilViewModel));

            SummiertesBedarfsprofilViewModel = backupSummiertesBedarfsprofilViewModel;
            OnPropertyChanged(nameof(SummiertesBedarfsprofilViewModel));
        }

        private void AddSonderBedarfsprofil(
            IReadOnlyBedarfsProfilRepository<SonderGebäudeTyp, SonderProfil> bedarfsProfilRepository)
        {
            // Special profiles are created unscaled from the first building type and its first
            // profile. Unlike reference profiles, they never add a default circulation profile.
            var gebäudeType = bedarfsProfilRepository.GebäudeTypen.First();
            var referenzprofil = bedarfsProfilRepository.GetBedarfsProfile(gebäudeType).First();

            var vm = new SonderprofilEditorViewModel(bedarfsProfilRepository)
            {
                BedarfsprofilViewModel =
                    new NormiertesBedarfsprofilViewModel(
                        BedarfsprofilFactory.CreateBedarfsprofil<SonderBedarfsprofil>(referenzprofil, gebäudeType))
            };

            var dlg = new SonderBedarfsprofilEditorDialog(vm);
            var result = dlg.ShowDialog();

            if (result != true)
            {
                return;
            }

            var newNormiertesBedarfsprofil = vm.NormiertesBedarfsprofil;
            BedarfsProfile.Add(newNormiertesBedarfsprofil);
            SelectedBedarfsprofil = newNormiertesBedarfsprofil;
            RefreshSummiertesBedarfsprofil();
            SetBedarfsAbhängigeDefaults();
            SetBerechnungsoptionenToModified();
            IsListViewFocused = true;
            Refresh();
        }

        /// <summary>
        /// Creates a default circulation profile with the given volume flow and a fixed German name
        /// and description shown to the user.
        /// </summary>
        private void AddDefaultZirkulationsProfil(Volumenstrom zirkulationsVolumenstrom)
        {
            var defaultProfil = ZirkulationsProfil.CreateDefaultProfile();
            defaultProfil.ZirkulationsVolumenstrom = zirkulationsVolumenstrom;
            defaultProfil.Name = "Standard-Zirkulationsprofil";
            defaultProfil.Beschreibung = "Dies ist ein Standardprofil, das erstellt worden ist, da bislang keins existiert hat.";
            BedarfsProfile.Add(defaultProfil);
        }

        /// <summary>
        /// Starts from an empty DIN 4708 adapter profile. The rest follows the same add sequence as
        /// the additional-draw profile.
        /// </summary>
        private void AddProfilNach4708()
        {
            var editedBedarfsprofil =
                Edit(new BedarfsprofilNachDin4708Adapter());

            if (editedBedarfsprofil != null)
            {
                BedarfsProfile.Add(editedBedarfsprofil);
                SelectedBedarfsprofil = editedBedarfsprofil;
                IsListViewFocused = true;
                RefreshSummiertesBedarfsprofil();
                SetBedarfsAbhängigeDefaults();
                SetBerechnungsoptionenToModified();
                Refresh();
            }
        }

        private void AddZirkulation()
        {
            var neuesZirkulationsprofil = ZirkulationsProfil.CreateDefaultProfile();

            var dialog = new ZirkulationsprofilEditorDialog(
                _ktsDocumentStateControllerFactory, neuesZirkulationsprofil);
            // GetValueOrDefault treats a null dialog result as cancel.
            if (dialog.ShowDialog().GetValueOrDefault())
            {
                // The accepted profile is read from the dialog's view model, so the dialog's
                // DataContext must be a ZirkulationsprofilEditorViewModel, or the cast throws. Any
                // name set in the dialog is replaced by a fixed one.
                _zirkulationsprofil = ((ZirkulationsprofilEditorViewModel)dialog.DataContext).ZirkulationsControlViewModel
                    .ZirkulationsProfilViewModel.ZirkulationsProfil;
                _zirkulationsprofil.Name = "Zirkulationsprofil";
                SelectedBedarfsprofil = _zirkulationsprofil;
                BedarfsProfile.Add(_zirkulationsprofil);
                RefreshSummiertesBedarfsprofil();
                SetBedarfsAbhängigeDefaults();
                SetBerechnungsoptionenToModified();
                Refresh();
            }
        }

        private bool CanEditSelectedBedarfsprofil() => SelectedBedarfsprofil != null;

        private void DeleteSelectedBedarfsprofil()
        {
            // The position before the selected profile is taken before removal. For example,
            // deleting the only profile gives 0 - 1 = -1.
            var indexLetzten = BedarfsProfile.IndexOf(SelectedBedarfsprofil) - 1;
            BedarfsProfile.Remove(SelectedBedarfsprofil);
            RefreshSummiertesBedarfsprofil();
            SetBedarfsAbhängigeDefaults();
            SetBerechnungsoptionenToModified();

            // If any profile remains, the first one is selected; otherwise the selection is
            // cleared. In the example above, -1 and a count of 0 give null.
            SelectedBedarfsprofil = indexLetzten >= 0 || BedarfsProfile.Count >= 1
                ? BedarfsProfile.First()
                : null;

            IsListViewFocused = true;
            Refresh();
        }
    }
}
