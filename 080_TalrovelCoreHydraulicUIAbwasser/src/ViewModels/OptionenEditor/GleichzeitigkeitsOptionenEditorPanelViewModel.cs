/*
 * Lets the user edit the list of discharge coefficients and the related options without touching
 * the live data until save. LoadModel clones the kept view models into
 * GleichzeitigkeitenRepository, and all commands then work on that copy. SaveModel writes the copy
 * back, both into the caller's domain collection and onto the kept view models. UpdateControls
 * must run after every load or reset, because it sets DefaultGleichzeitigkeit, and the first read
 * of SelektierteGleichzeitigkeit depends on it. The list shown to the view is rebuilt from the
 * copy on every read, so each change raises a change notification for it.
 */
namespace Talrovel.Core.Hydraulic.UI.Abwasser.ViewModels.OptionenEditor
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;
    using System.Windows.Input;

    using Talrovel.Common;
    using Talrovel.Common.Domaintypes;
    using Talrovel.Common.Services.Contracts.Persistence;
    using Talrovel.Common.UiServices.ViewModels;
    using Talrovel.Common.Utilities;
    using Talrovel.Core.Hydraulic.Abwasser.Bauteile;
    using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
    using Talrovel.Core.Hydraulic.UI.Abwasser.Converters;
    using Talrovel.Core.Hydraulic.UI.Common;
    using Talrovel.Core.Hydraulic.UI.Common.Properties;
    using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
    using Talrovel.Ui.Wpf.Commands;
    using Talrovel.Ui.Wpf.Dialogs.MessageBox;

    public class GleichzeitigkeitsOptionenEditorPanelViewModel
        : HydraulikOptionenEditorPanelViewModel<GleichzeitigkeitsOptionenViewModel>,
          IAbwasserOptionenPanelViewModel
    {
        /// <summary>
        /// Collection owned by the caller; SaveModel clears it and refills it, so the caller sees
        /// the saved state in place.
        /// </summary>
        private readonly ICollection<GleichzeitigkeitOptionen> _originalGleichzeitigkeitenRepository;
        /// <summary>
        /// Converted once in the constructor and refreshed only by SaveModel; every LoadModel
        /// clones from here, and the editor dialogs receive it.
        /// </summary>
        private readonly ICollection<GleichzeitigkeitViewModel> _originalGleichzeitigkeitenViewModelsRepository;

        /// <summary>
        /// Working copy that every command edits; it is replaced on each LoadModel.
        /// </summary>
        internal ObservableCollection<GleichzeitigkeitViewModel> GleichzeitigkeitenRepository { get; set; }


        private readonly IDialogViewer<GleichzeitigkeitsEditorViewModel> _gleichzeitigkeitsEditorViewModel;

        private GleichzeitigkeitAuswahlItem _selektierteGleichzeitigkeit;
        private GleichzeitigkeitAuswahlItem _defaultGleichzeitigkeit;

        /// <summary>
        /// Set only in the getter of SelektierteGleichzeitigkeit and never cleared, so after the
        /// first read the selection changes only through the setter.
        /// </summary>
        private bool _istSelektierteGleichzeitigkeitInitialisiert = false;

        private readonly AbflusskennzahlDeleteHandler _abflusskennzahlDeleteHandler;

        public GleichzeitigkeitsOptionenEditorPanelViewModel(
            IDocumentDataRepository serviceRuleRepository,
            DefaultHydraulicOptionen defaultHydraulicOptionen,
            ICollection<GleichzeitigkeitOptionen> originalGleichzeitigkeitenRepository,
            IDialogViewer<GleichzeitigkeitsEditorViewModel> gleichzeitigkeitsEditorViewModel,
            GetAlleBauteileFunc getAlleBauteileFunc)
            : base(
                "A_Erfassen.61",
                Resources.OptionenViewModel_Erfassung,
                Resources.OptionenViewModel_Nutzungsarten,
                serviceRuleRepository,
                defaultHydraulicOptionen)
        {
            _originalGleichzeitigkeitenRepository = originalGleichzeitigkeitenRepository;
            _originalGleichzeitigkeitenViewModelsRepository = _originalGleichzeitigkeitenRepository
                .Select(AbwasserOptionenToOptionenViewModelConverter.Convert)
                .ToList();

            _gleichzeitigkeitsEditorViewModel = gleichzeitigkeitsEditorViewModel;

            // The function that returns all parts lets the handler check whether any part still
            // uses a coefficient before it is deleted.
            _abflusskennzahlDeleteHandler = new AbflusskennzahlDeleteHandler(getAlleBauteileFunc);

            // commands
            EditiereGleichzeitigkeitCommand = new DelegateCommand(EditGleichzeitigkeit);
            ErstelleNeueGleichzeitigkeitCommand = new DelegateCommand(CreateNeueGleichzeitigkeit);
            LöscheGleichzeitigkeitCommand = new DelegateCommand(DeleteGleichzeitigkeit);
            RenameGleichzeitigkeitCommand = new DelegateCommand(RenameGleichzeitigkeit);
        }

        /// <summary>
        /// Standard entries sort first, and OrderByDescending keeps the repository order among
        /// equal keys. Each read builds new wrapper items, so callers must not keep a reference and
        /// expect it to track later changes.
        /// </summary>
        public ObservableCollection<GleichzeitigkeitAuswahlItem> AvailableGleichzeitigkeiten
            => new ObservableCollection<GleichzeitigkeitAuswahlItem>(
                GleichzeitigkeitenRepository.OrderByDescending(item => item.IstStandardGleichzeitigkeit)
                    .Select(item => new GleichzeitigkeitAuswahlItem(item, this)));

        public GleichzeitigkeitAuswahlItem SelektierteGleichzeitigkeit
        {
            get
            {
                // The first read picks the entry whose id matches the default, so
                // DefaultGleichzeitigkeit must already be set (UpdateControls does this), or the
                // lookup dereferences null.
                if (!_istSelektierteGleichzeitigkeitInitialisiert)
                {
                    // Because the flag is set first, a read of this getter that happens during the
                    // lookup returns the field instead of starting the lookup again.
                    _istSelektierteGleichzeitigkeitInitialisiert = true; // <-Das muss vor FirstOrDefault stehen
                    _selektierteGleichzeitigkeit = AvailableGleichzeitigkeiten
                        .FirstOrDefault(g => g.GleichzeitigkeitOptionen.AbflusskennzahlId
                                             == DefaultGleichzeitigkeit.GleichzeitigkeitOptionen.AbflusskennzahlId);
                }

                return _selektierteGleichzeitigkeit;
            }
            set
            {
                if (value == _selektierteGleichzeitigkeit)
                {
                    return;
                }

                _selektierteGleichzeitigkeit = value;
                OnPropertyChanged();
                // Both flags depend on the selection, so the view must re-query them whenever the
                // selection changes.
                OnPropertyChanged(nameof(CanEditRename));
                OnPropertyChanged(nameof(CanDelete));
            }
        }

        public GleichzeitigkeitAuswahlItem DefaultGleichzeitigkeit
        {
            get { return _defaultGleichzeitigkeit; }
            set
            {
                // A null value is ignored, so the default can never be cleared through this
                // setter.
                if (value == null
                    || _defaultGleichzeitigkeit == value)
                {
                    return;
                }

                _defaultGleichzeitigkeit = value;
                // Choosing a default also selects it, and the id is written to Model, which is
                // what gets persisted.
                SelektierteGleichzeitigkeit = value;
                Model.DefaultGleichzeitigkeitsId = value.GleichzeitigkeitOptionen.AbflusskennzahlId;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsDefaultGleichzeitigkeitSelected));
            }
        }

        public int NutzungsArtenFaktor
        {
            // The value is shown as whole percent. The cast drops any fraction, so a stored 87.5
            // percent reads back as 87.
            get => (int)Model.NutzungsArtenFaktor.InProzent;

            set
            {
                Model.NutzungsArtenFaktor = Verhältnis.FromProzent(value);
                OnPropertyChanged();
            }
        }
        public bool HebeAnlagenGleichzeitigkeitNachNorm
        {
            get => Model.HebeanlagenNachNorm;
            set
            {
                // The guard raises change notifications only for a real change, so re-binding the
                // same value does nothing.
                if (value != Model.HebeanlagenNachNorm)
                {
                    Model.HebeanlagenNachNorm = value;
                    OnPropertyChanged();
                }
            }
        }

        public ICommand ErstelleNeueGleichzeitigkeitCommand { get; set; }
        public ICommand LöscheGleichzeitigkeitCommand { get; set; }
        public ICommand EditiereGleichzeitigkeitCommand { get; set; }
        public ICommand RenameGleichzeitigkeitCommand { get; set; }

        /// <summary>
        /// Standard entries can be neither edited nor renamed.
        /// </summary>
        public bool CanEditRename =>
            SelektierteGleichzeitigkeit != null
            && !SelektierteGleichzeitigkeit.GleichzeitigkeitOptionen.IstStandardGleichzeitigkeit;

        /// <summary>
        /// Deleting also requires that the entry is not IstVorgegebeneGleichzeitigkeit, so some
        /// entries that can be edited still cannot be deleted.
        /// </summary>
        public bool CanDelete =>
            CanEditRename
            && !SelektierteGleichzeitigkeit.IstVorgegebeneGleichzeitigkeit;

        /// <summary>
        /// Compares by id, not by reference, because AvailableGleichzeitigkeiten creates new
        /// wrapper items on every read.
        /// </summary>
        public bool IsDefaultGleichzeitigkeitSelected
            => SelektierteGleichzeitigkeit != null &&
               SelektierteGleichzeitigkeit.GleichzeitigkeitOptionen.AbflusskennzahlId
               == DefaultGleichzeitigkeit.GleichzeitigkeitOptionen.AbflusskennzahlId;

        protected internal ICollection<GleichzeitigkeitViewModel> OriginalGleichzeitigkeitenViewModelsRepository => _originalGleichzeitigkeitenViewModelsRepository;

        public override void LoadModel()
        {

            // Falls die Model-Objekt (und somit CustomKlassen) außerhalb vom Editor genutzt / bearbeitet werden, 
            // müssen die ViewModels analog gepflegt werden, um auf Button-Enable / Disable etc zu behandeln


            // Mappen Element: Originalobjekte --> EditorViewModel
            var normalBegrenzungen = new ObservableCollection<GleichzeitigkeitViewModel>();

            // Cloning keeps edits away from the kept originals, so discarding the panel leaves
            // them unchanged.
            foreach (var originalGleichzeitigkeit in OriginalGleichzeitigkeitenViewModelsRepository)
            {
                normalBegrenzungen.Add(originalGleichzeitigkeit.Clone());
            }

            this.GleichzeitigkeitenRepository = normalBegrenzungen;

            // UpdateControls reads Model and the new working copy, so it runs last.
            base.LoadModel();
            UpdateControls();
        }

        public override void SaveModel()
        {
            // The domain collection is rebuilt from scratch, so deletions and renames in the
            // working copy carry over too.
            _originalGleichzeitigkeitenRepository.Clear();
            foreach (var gleichzeitigkeitViewModelRepository in GleichzeitigkeitenRepository)
            {
                _originalGleichzeitigkeitenRepository.Add(
                    AbwasserOptionenViewModelToOptionenConverter.Convert(gleichzeitigkeitViewModelRepository));
            }

            // The kept view models get the saved state through AutoMapper, so the next LoadModel
            // clones what was just saved.
            Mapper.Map(
                GleichzeitigkeitenRepository,
                OriginalGleichzeitigkeitenViewModelsRepository);

            base.SaveModel();
        }

        public override void ResetModel(bool resetToCodeDefaults)
        {
            base.ResetModel(resetToCodeDefaults);
            // A reset can change Model.DefaultGleichzeitigkeitsId, so the default and the
            // selection are derived again.
            UpdateControls();
        }

        private void RenameGleichzeitigkeit()
        {
            var vm = new GleichzeitigkeitsEditorViewModel(OriginalGleichzeitigkeitenViewModelsRepository, SelektierteGleichzeitigkeit.GleichzeitigkeitOptionen);

            var doRename = _gleichzeitigkeitsEditorViewModel.ShowDialog(vm);
            if (!doRename)
            {
                return;
            }

            // The new id is read from the dialog viewer's ViewModel after the dialog closes, and
            // only the id changes; the coefficient value stays as it was.
            var neueAbflusskennzahlId = _gleichzeitigkeitsEditorViewModel.ViewModel.AbflusskennzahlId;

            SelektierteGleichzeitigkeit.GleichzeitigkeitOptionen.AbflusskennzahlId = neueAbflusskennzahlId;

            OnPropertyChanged(nameof(SelektierteGleichzeitigkeit));
            // The list is rebuilt from the working copy, so the view shows the new name.
            OnPropertyChanged(nameof(AvailableGleichzeitigkeiten));

        }

        private void DeleteGleichzeitigkeit()
        {
            // A coefficient that any part still uses is never removed; the user only sees a
            // message naming its id.
            if (_abflusskennzahlDeleteHandler.IsAbflusskennzahlReferenced(SelektierteGleichzeitigkeit.GleichzeitigkeitOptionen.AbflusskennzahlId))
            {
                var meldung = string.Format(Properties.Resources.Abflusskennzahl_kann_nicht_gelöscht_werden, SelektierteGleichzeitigkeit.GleichzeitigkeitOptionen.AbflusskennzahlId);

                new MessageBox().Show(meldung);
                return;
            }

            // The position is taken before removal so that the selection can move back to the
            // entry that came before it. For example, deleting the entry at index 3 selects the
            // new index 2.
            var aktuelleIndex = AvailableGleichzeitigkeiten.IndexOf(SelektierteGleichzeitigkeit);

            var message = string.Format(Properties.Resources.Abflusskennzahl_löschen_bestätigen, SelektierteGleichzeitigkeit.GleichzeitigkeitOptionen.AbflusskennzahlId);

            var result = new MessageBox().Show(
                message,
                Properties.Resources.MessageBox_Titel_Hinweis,
                TalrovelMessageBoxButton.YesNo,
                TalrovelMessageBoxImage.Question);

            if (result != TalrovelMessageBoxResult.Yes)
            {
                return;
            }

            // The id is kept because LöscheSelektierteGleichzeitigkeit moves the selection away
            // before the handler is told.
            var deletedAbflusskennzahlId = SelektierteGleichzeitigkeit.GleichzeitigkeitOptionen.AbflusskennzahlId;

            LöscheSelektierteGleichzeitigkeit();

            _abflusskennzahlDeleteHandler.OnAbflusskennzahlDeleted(deletedAbflusskennzahlId);

            // This replaces the neighbour chosen inside LöscheSelektierteGleichzeitigkeit with the
            // entry before the deleted one.
            SelektierteGleichzeitigkeit = AvailableGleichzeitigkeiten.ElementAt(--aktuelleIndex);
            OnPropertyChanged(nameof(CanEditRename));
            OnPropertyChanged(nameof(CanDelete));
            OnPropertyChanged(nameof(AvailableGleichzeitigkeiten));
        }

        private void CreateNeueGleichzeitigkeit()
        {

            // The dialog starts from an empty view model and receives the kept originals.
            var viewModel = new GleichzeitigkeitsEditorViewModel(OriginalGleichzeitigkeitenViewModelsRepository, new GleichzeitigkeitViewModel());

            var doCreateGleichzeitigkeit = _gleichzeitigkeitsEditorViewModel.ShowDialog(viewModel);

            if (!doCreateGleichzeitigkeit)
            {
                return;
            }

            // Ids are compared with ordinal string equality against the working copy, so "WC" and
            // "wc" count as different names.
            if (this.GleichzeitigkeitenRepository.Where(gleichzeitigkeit => gleichzeitigkeit.AbflusskennzahlId == viewModel.AbflusskennzahlId).Any())
            {
                var message = String.Format(Properties.Resources.Abflusskennzahl_Name_existiert, viewModel.AbflusskennzahlId);
                new MessageBox().Show(message);
                return;
            }

            // Only the id and the value are copied from the dialog into a new view model, which is
            // then wrapped for the selection.
            var neueGleichzeitigkeit =
                new GleichzeitigkeitAuswahlItem(
                    new GleichzeitigkeitViewModel
                    {
                        AbflusskennzahlId = viewModel.AbflusskennzahlId,
                        Abflusskennzahl = viewModel.Abflusskennzahl
                    }, this);

            GleichzeitigkeitenRepository.Add(neueGleichzeitigkeit.GleichzeitigkeitOptionen);
            SelektierteGleichzeitigkeit = neueGleichzeitigkeit;
            OnPropertyChanged(nameof(AvailableGleichzeitigkeiten));

        }

        private void LöscheSelektierteGleichzeitigkeit()
        {
            var zuLoeschendeGleichzeitigkeit = SelektierteGleichzeitigkeit;

            // The selection must move before removal, since the list is built from the working
            // copy. The next entry is preferred, and the previous one is used at the end of the
            // list: with 5 entries, index 2 moves to 3 and index 4 moves to 3.
            var aktuelleIndex = AvailableGleichzeitigkeiten.IndexOf(zuLoeschendeGleichzeitigkeit);

            var nextIndex = aktuelleIndex < (AvailableGleichzeitigkeiten.Count - 1)
                ? aktuelleIndex + 1
                : aktuelleIndex - 1;
            SelektierteGleichzeitigkeit = AvailableGleichzeitigkeiten[nextIndex];

            GleichzeitigkeitenRepository.Remove(zuLoeschendeGleichzeitigkeit.GleichzeitigkeitOptionen);

            // If the deleted entry was the default, the default item falls back in place to the
            // entry whose id equals the description of Häufig (K = 1), as a fresh model does.
            // Single throws unless exactly one such entry exists.
            if (DefaultGleichzeitigkeit.GleichzeitigkeitOptionen.AbflusskennzahlId ==
                zuLoeschendeGleichzeitigkeit.GleichzeitigkeitOptionen.AbflusskennzahlId)
            {
                DefaultGleichzeitigkeit.GleichzeitigkeitOptionen =
                    GleichzeitigkeitenRepository.Single(na =>
                        na.AbflusskennzahlId == StandardGleichzeitigkeit.Häufig.GetDescription());
            }

            // Marks the panel as changed so the removal is saved.
            this.IsModified = true;
        }

        private void EditGleichzeitigkeit()
        {
            // The name is read-only here, so editing changes the value but keeps the id.
            var viewModel = new GleichzeitigkeitsEditorViewModel(
                OriginalGleichzeitigkeitenViewModelsRepository,
                SelektierteGleichzeitigkeit.GleichzeitigkeitOptionen)
            {
                IsDisplayNameReadOnly = true
            };

            var result = _gleichzeitigkeitsEditorViewModel.ShowDialog(viewModel);

            if (result)
            {
                this.SelektierteGleichzeitigkeit.GleichzeitigkeitOptionen.AbflusskennzahlId = viewModel.AbflusskennzahlId;
                this.SelektierteGleichzeitigkeit.GleichzeitigkeitOptionen.Abflusskennzahl = viewModel.Abflusskennzahl;
            }
        }

        private void UpdateControls()
        {
            GleichzeitigkeitViewModel viewModel = null;
            // If no id is stored, the lookup is skipped and the fallback below applies.
            if (Model.DefaultGleichzeitigkeitsId != null)
            {
                // SingleOrDefault returns null when nothing matches and throws if two entries
                // share the id.
                viewModel = GleichzeitigkeitenRepository.SingleOrDefault(d => d.AbflusskennzahlId == Model.DefaultGleichzeitigkeitsId);
            }

            if (viewModel == null) // Wenn die in der Optionen.xml abgelegte Gleichzeitigkeit nicht gefunden wird (keine eindeutige ID vorhanden), dann setze die selektierte Kennzahl auf die Kennzahl mit Value = 1
            {
                // A fresh model replaces every panel option, not only the default id.
                Model = new  GleichzeitigkeitsOptionenViewModel();
            }
            
            // Single requires exactly one entry with the model's default id, and the setter then
            // selects it and writes the id back to Model.
            DefaultGleichzeitigkeit = new GleichzeitigkeitAuswahlItem(GleichzeitigkeitenRepository.Single(g => g.AbflusskennzahlId == Model.DefaultGleichzeitigkeitsId), this);
        }
    }
}
