// Written from its callers (NutzungsartenEditorDialogViewModel, NutzungsartAuswahlItem, NutzungsartenEditorOptionenPanelViewModel
// and 170's NutzungsartenEditorDialog / TrinkwasserBauteilEigenschaftenDependencies).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Talrovel.Common.Services.Contracts.Persistence;
using Talrovel.Common.UiServices.ViewModels;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Common;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Ui.Wpf.Commands;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Nutzungsarten
{
    /// <summary>
    /// Lists the usage types of the options on a working copy: new DIN or linear types and edits go
    /// through their editor dialogs, standard and default types cannot be deleted. SaveModel writes
    /// the working copy and the default usage type back and refreshes the component property grids.
    /// </summary>
    public class NutzungsartenEditorViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// The options' own usage-type collection. LoadModel only reads it and SaveModel only
        /// rewrites it; all editing in between happens on _nutzungsarten.
        /// </summary>
        private readonly ICollection<NutzungsartViewModel> _nutzungsartenRepository;
        private readonly IDocumentDataRepository _serviceRuleRepository;
        private readonly Func<IEnumerable<IRohrnetzBauteil>> _getAlleBauteileFunc;
        private readonly IDialogViewer<NutzungsartNachDinEditorViewModel> _nutzungsartNachDinDialogViewer;
        private readonly IDialogViewer<LineareNutzungsartEditorViewModel> _lineareNutzungsartDialogViewer;
        private readonly BauteilePropertyGridEditedEventHandler _bauteilePropertyGridEditedEventHandler;
        /// <summary>
        /// This is the working copy. It holds the same objects as the repository after LoadModel,
        /// but edits replace objects in it rather than changing them, so the repository is
        /// unchanged until SaveModel.
        /// </summary>
        private readonly ObservableCollection<NutzungsartViewModel> _nutzungsarten = new ObservableCollection<NutzungsartViewModel>();
        private NutzungsartAuswahlItem _selektierteNutzungsart;
        /// <summary>
        /// Both LoadModel and Übernimm set this field directly, bypassing the property's
        /// notifications; each then raises AvailableNutzungsarten itself.
        /// </summary>
        private NutzungsartViewModel _defaultNutzungsartViewModel;

        /// <summary>
        /// Create is the public way in. It passes the same arguments, but in a different order: the
        /// bauteile function comes before the repository.
        /// </summary>
        protected NutzungsartenEditorViewModel(
            ICollection<NutzungsartViewModel> nutzungsartenRepository,
            IDocumentDataRepository serviceRuleRepository,
            DefaultHydraulicOptionen defaultHydraulicOptionen,
            Func<IEnumerable<IRohrnetzBauteil>> getAlleBauteileFunc,
            IDialogViewer<NutzungsartNachDinEditorViewModel> nutzungsartNachDinDialogViewer,
            IDialogViewer<LineareNutzungsartEditorViewModel> lineareNutzungsartDialogViewer,
            BauteilePropertyGridEditedEventHandler bauteilePropertyGridEditedEventHandler)
        {
            _nutzungsartenRepository = nutzungsartenRepository;
            _serviceRuleRepository = serviceRuleRepository;
            _getAlleBauteileFunc = getAlleBauteileFunc;
            _nutzungsartNachDinDialogViewer = nutzungsartNachDinDialogViewer;
            _lineareNutzungsartDialogViewer = lineareNutzungsartDialogViewer;
            _bauteilePropertyGridEditedEventHandler = bauteilePropertyGridEditedEventHandler;

            NeueNutzungsartNachDinCommand = new DelegateCommand(NeueNutzungsartNachDin);
            NeueLineareNutzungsartCommand = new DelegateCommand(NeueLineareNutzungsart);
            // The standard DIN usage types cannot be edited. The condition is checked against the
            // selected item when the command asks whether it can run.
            EditCommand = new DelegateCommand(EditiereSelektierteNutzungsart, () => SelektierteNutzungsart != null && !SelektierteNutzungsart.IstVorgegebeneDinNutzungsart);
            // Deleting is also blocked for the current default, so SaveModel always writes back a
            // default that is still in the list.
            DeleteCommand = new DelegateCommand(LöscheSelektierteNutzungsart, () => SelektierteNutzungsart != null && !SelektierteNutzungsart.IstVorgegebeneDinNutzungsart && !SelektierteNutzungsart.IstDefaultNutzungsart);
            // This only changes the default in the working state. The stored id changes in
            // SaveModel, and only while IsChangeOfDefaultNutzungsartAllowed is still true then.
            SetDefaultCommand = new DelegateCommand(() => DefaultNutzungsartViewModel = SelektierteNutzungsart?.NutzungsartViewModel, () => IsChangeOfDefaultNutzungsartAllowed && SelektierteNutzungsart != null);
        }

        public static NutzungsartenEditorViewModel Create(
            ICollection<NutzungsartViewModel> nutzungsartenRepository,
            Func<IEnumerable<IRohrnetzBauteil>> getAlleBauteileFunc,
            IDocumentDataRepository serviceRuleRepository,
            DefaultHydraulicOptionen defaultHydraulicOptionen,
            IDialogViewer<NutzungsartNachDinEditorViewModel> nutzungsartNachDinDialogViewer,
            IDialogViewer<LineareNutzungsartEditorViewModel> lineareNutzungsartDialogViewer,
            BauteilePropertyGridEditedEventHandler bauteilePropertyGridEditedEventHandler)
        {
            return new NutzungsartenEditorViewModel(nutzungsartenRepository, serviceRuleRepository, defaultHydraulicOptionen,
                getAlleBauteileFunc, nutzungsartNachDinDialogViewer, lineareNutzungsartDialogViewer, bauteilePropertyGridEditedEventHandler);
        }

        public ICommand NeueNutzungsartNachDinCommand { get; }
        public ICommand NeueLineareNutzungsartCommand { get; }
        public ICommand EditCommand { get; }
        public ICommand DeleteCommand { get; }
        public ICommand SetDefaultCommand { get; }

        /// <summary>
        /// When false (as in the property grid's dialog) the default usage type stays as loaded.
        /// </summary>
        public bool IsChangeOfDefaultNutzungsartAllowed { get; set; } = true;

        /// <summary>
        /// Each read builds new items that wrap the working copy, each given this editor. Items
        /// from two reads are therefore different objects, so a selection is found again by its
        /// wrapped view model.
        /// </summary>
        public IEnumerable<NutzungsartAuswahlItem> AvailableNutzungsarten => _nutzungsarten.Select(n => new NutzungsartAuswahlItem(n, this)).ToList();

        public NutzungsartAuswahlItem SelektierteNutzungsart
        {
            get => _selektierteNutzungsart;
            set
            {
                _selektierteNutzungsart = value;
                OnPropertyChanged();
            }
        }

        public NutzungsartViewModel DefaultNutzungsartViewModel
        {
            get => _defaultNutzungsartViewModel;
            set
            {
                _defaultNutzungsartViewModel = value;
                OnPropertyChanged();
                // The list is raised as well because each item is built with this editor and may
                // show the default differently after the change.
                OnPropertyChanged(nameof(AvailableNutzungsarten));
            }
        }

        public void LoadModel()
        {
            // Clearing first lets LoadModel run again without duplicating entries.
            _nutzungsarten.Clear();
            foreach (var nutzungsart in _nutzungsartenRepository)
            {
                _nutzungsarten.Add(nutzungsart);
            }

            // The default is looked up by id among the loaded types. If no type has that id, the
            // default stays null.
            var defaultId = _serviceRuleRepository.LoadObject<VolumenstromBerechnungsOptionenViewModel>().DefaultNutzungsartId;
            _defaultNutzungsartViewModel = _nutzungsarten.FirstOrDefault(n => n.NutzungsartId == defaultId);
            // The default is selected when present, otherwise the first type; an empty list leaves
            // the selection null.
            SelektierteNutzungsart = AvailableNutzungsarten.FirstOrDefault(n => n.IstDefaultNutzungsart) ?? AvailableNutzungsarten.FirstOrDefault();
            OnPropertyChanged(nameof(AvailableNutzungsarten));
        }

        public void SaveModel()
        {
            // The repository's whole content is replaced by the working copy, in its order,
            // including new, replaced and removed types.
            _nutzungsartenRepository.Clear();
            foreach (var nutzungsart in _nutzungsarten)
            {
                _nutzungsartenRepository.Add(nutzungsart);
            }

            // If a change of default is not allowed, or there is no default, the stored default id
            // is left as it was.
            if (IsChangeOfDefaultNutzungsartAllowed && DefaultNutzungsartViewModel != null)
            {
                // A fresh options object is loaded; only its default id is changed before it is
                // saved.
                var volumenstromOptionen = _serviceRuleRepository.LoadObject<VolumenstromBerechnungsOptionenViewModel>();
                volumenstromOptionen.DefaultNutzungsartId = DefaultNutzungsartViewModel.NutzungsartId;
                _serviceRuleRepository.SaveObject(volumenstromOptionen);
            }

            // Any component may carry an edited or removed usage type.
            _bauteilePropertyGridEditedEventHandler?.Invoke(this,
                new BauteilePropertyGridEditedEventArgs("Nutzungsart", _getAlleBauteileFunc?.Invoke() ?? new IRohrnetzBauteil[0], true));
        }

        /// <summary>
        /// Only the working copy is cleared; the repository keeps what SaveModel last wrote.
        /// </summary>
        public void Dispose()
        {
            _nutzungsarten.Clear();
        }

        private void NeueNutzungsartNachDin()
        {
            // The editor gets no existing type plus the working copy. A new type is built only
            // when the dialog returns true; on false nothing changes.
            var editor = new NutzungsartNachDinEditorViewModel(null, _nutzungsarten, true);
            if (_nutzungsartNachDinDialogViewer.ShowDialog(editor))
            {
                // The editor's constants A, B and C map to FaktorA, ExponentB and SubtrahentC.
                Übernimm(null, new NutzungsartNachDinViewModel { FaktorA = editor.KonstanteA, ExponentB = editor.KonstanteB, SubtrahentC = editor.KonstanteC }, editor.Name);
            }
        }

        private void NeueLineareNutzungsart()
        {
            var editor = new LineareNutzungsartEditorViewModel(null, _nutzungsarten, true);
            if (_lineareNutzungsartDialogViewer.ShowDialog(editor))
            {
                Übernimm(null, NeueLineareNutzungsart(editor), editor.Name);
            }
        }

        private static LineareNutzungsartViewModel NeueLineareNutzungsart(LineareNutzungsartEditorViewModel editor)
        {
            // An unset minimum flow is stored as the type's default value rather than left empty.
            return new LineareNutzungsartViewModel { GleichzeitigkeitsFaktor = editor.GleichzeitigkeitsFaktor, MinimumVolumenstrom = editor.MinimumVolumenstrom ?? default };
        }

        private void EditiereSelektierteNutzungsart()
        {
            var alt = SelektierteNutzungsart?.NutzungsartViewModel;
            // Only DIN and linear types have editors; any other type is ignored here.
            if (alt is NutzungsartNachDinViewModel nachDin)
            {
                var editor = new NutzungsartNachDinEditorViewModel(nachDin, _nutzungsarten, false);
                if (_nutzungsartNachDinDialogViewer.ShowDialog(editor))
                {
                    Übernimm(alt, new NutzungsartNachDinViewModel { FaktorA = editor.KonstanteA, ExponentB = editor.KonstanteB, SubtrahentC = editor.KonstanteC }, editor.Name);
                }
            }
            else if (alt is LineareNutzungsartViewModel linear)
            {
                var editor = new LineareNutzungsartEditorViewModel(linear, _nutzungsarten, false);
                if (_lineareNutzungsartDialogViewer.ShowDialog(editor))
                {
                    Übernimm(alt, NeueLineareNutzungsart(editor), editor.Name);
                }
            }
        }

        /// <summary>
        /// Puts the edited usage type in place of the old one (or adds it); the editors take the
        /// usage type's id as its name. The old object is not changed, so a cancelled outer dialog
        /// leaves the options untouched.
        /// </summary>
        private void Übernimm(NutzungsartViewModel alt, NutzungsartViewModel neu, string name)
        {
            // The name typed in the editor becomes both id and name. Renaming a type therefore
            // also changes the id that SaveModel may store as the default.
            neu.NutzungsartId = name;
            neu.Name = name;
            // The description is carried over from the replaced type; for a new type it is null.
            neu.Description = alt?.Description;
            // An index of -1 (new type, or old one no longer in the list) makes the type get
            // appended instead of replaced.
            var index = alt == null ? -1 : _nutzungsarten.IndexOf(alt);
            if (index < 0)
            {
                _nutzungsarten.Add(neu);
            }
            else
            {
                _nutzungsarten[index] = neu;
                // If the replaced object was the default, the default moves to its replacement, so
                // IsPageValid and SaveModel still see a default.
                if (ReferenceEquals(DefaultNutzungsartViewModel, alt))
                {
                    _defaultNutzungsartViewModel = neu;
                }
            }

            OnPropertyChanged(nameof(AvailableNutzungsarten));
            // First cannot fail here, because neu was just added or put in place in the working
            // copy.
            SelektierteNutzungsart = AvailableNutzungsarten.First(n => ReferenceEquals(n.NutzungsartViewModel, neu));
        }

        private void LöscheSelektierteNutzungsart()
        {
            // The command guard guarantees a selection that is neither a standard DIN type nor the
            // default. The first remaining type is selected afterwards, or null if none is left.
            _nutzungsarten.Remove(SelektierteNutzungsart.NutzungsartViewModel);
            OnPropertyChanged(nameof(AvailableNutzungsarten));
            SelektierteNutzungsart = AvailableNutzungsarten.FirstOrDefault();
        }
    }
}
