/*
 * Keeps a grid's room list in step with the room model of the chosen floors, and spreads an edit
 * made on one room to every selected room. The constructor builds one RaumViewModel per room and
 * wires each to OnRaumViewModelPropertyChanged, so every row edit comes back here, is applied to
 * the rest of SelectedRäume, and then RoomsEdited reports the rooms it touched. Adding,
 * duplicating and deleting change the floor model first, then insert into or remove from
 * RaumCollection at the sorted position, and end by choosing a new selection. The grid handlers
 * AddingNewDataItem, RowEditEnded, Deleting and Deleted do the same work when the grid starts it;
 * Deleting stores an index that Deleted reads, so they must run in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Talrovel.Raumbuch.Modell.Anforderungen;
using Talrovel.Raumbuch.Modell.GebäudeStruktur;
using Talrovel.Raumbuch.UI.Extensions;
using Talrovel.Raumbuch.UI.Views.RaumbuchTab;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Talrovel.Raumbuch.UI.ViewModels.RaumbuchTab
{
    public class RäumeCtrlViewModel : INotifyPropertyChanged
    {
        private readonly RaumanforderungsRepository _anforderungsRepository;
        /// <summary>
        /// Set while one room's edit is being spread. The setters called on the other rooms fire
        /// OnRaumViewModelPropertyChanged again, and this flag makes those nested calls return at
        /// once, so an edit is not spread twice or in a loop.
        /// </summary>
        private bool _isRecursiveCall;
        private string _contextMenuHeader;
        private IEnumerable<RaumViewModel> _selectedRäume = Array.Empty<RaumViewModel>();
        /// <summary>
        /// Set while SelectedRäume is being assigned, so a nested assignment made by a
        /// property-changed listener is ignored instead of recursing.
        /// </summary>
        private bool _isRecursiveSelect;
        /// <summary>
        /// The last room created by AddNewRaum; AddingNewDataItem hands it to the grid and
        /// RowEditEnded reads it when an edit is cancelled.
        /// </summary>
        private RaumViewModel _neuerRaumViewModel;

        public event RoomsEditedHandler RoomsEdited;

        public DelegateCommand AddRaumCommand { get; }

        public DelegateCommand DuplicateRaumCommand { get; }

        public DelegateCommand DeleteSelectedRäumeCommand { get; }

        public System.Collections.ObjectModel.ObservableCollection<RaumViewModel> RaumCollection { get; }

        private IEnumerable<GeschossViewModel> GeschossCollection { get; }

        public string ContextMenuHeader
        {
            get => _contextMenuHeader;
            set
            {
                if (value == _contextMenuHeader) return;
                _contextMenuHeader = value;
                OnPropertyChanged();
            }
        }

        public IEnumerable<RaumViewModel> SelectedRäume
        {
            get => _selectedRäume;
            set
            {
                // Equals compares the sequence objects, so assigning a new array that holds the
                // same rooms still counts as a change.
                if (_isRecursiveSelect || Equals(value, _selectedRäume)) return;
                try
                {
                    _isRecursiveSelect = true;
                    _selectedRäume = value;
                    OnPropertyChanged();
                    // All three commands decide their can-execute state from the selection, so
                    // they are queried again on every change.
                    RefreshCommands();
                }
                finally
                {
                    _isRecursiveSelect = false;
                }
            }
        }

        public RäumeCtrlViewModel(IEnumerable<GeschossViewModel> selectedGeschosse,
                RaumanforderungsRepository anforderungsRepository)
        {
            _anforderungsRepository = anforderungsRepository;
            // Floors are ordered by building id, then by floor id. OnAddRaum's First() therefore
            // picks the first floor of the first building when nothing is selected.
            GeschossCollection = selectedGeschosse
                .OrderBy(g => g.Gebäude.Id)
                .ThenBy(g => g.Geschoss.Id)
                .ToArray();

            // The rooms of all floors are put in GetSortierteRäume order. The insert and delete
            // logic uses that same order to find a room's neighbours.
            var räume = GeschossCollection
                .SelectMany(g => g.Geschoss.Räume.Select(r => CreateRaumViewModel(r, g)))
                .GetSortierteRäume()
                .ToArray();

            RaumCollection = new(räume);
            // The command passes true, so the new room goes into RaumCollection. AddingNewDataItem
            // passes false because the grid adds the object itself.
            AddRaumCommand = new(_ => OnAddRaum(true), CanAddRaum);
            DuplicateRaumCommand = new(OnDuplicateRaum, CanDuplicateRaum);
            DeleteSelectedRäumeCommand = new(OnDeleteRäume, CanDeleteRäume);
        }

        private RaumViewModel CreateRaumViewModel(Raum raum, GeschossViewModel geschossViewModel)
        {
            if (_anforderungsRepository == null)
                throw new ArgumentNullException(nameof(_anforderungsRepository));
            return new RaumViewModel(raum, geschossViewModel, OnRaumViewModelPropertyChanged, _anforderungsRepository);
        }

        private void OnAddRaum(bool addToCollection)
        {
            // The proposed number comes from the selected room that sorts first; its floor also
            // receives the new room.
            IEnumerable<RaumViewModel> selectedRäume = SelectedRäume.GetSortierteRäume();
            RaumViewModel selectedRaum = selectedRäume.FirstOrDefault();
            RaumNummer raumNummer;
            GeschossViewModel geschossViewModel;

            if (selectedRaum != null)
            {
                geschossViewModel = selectedRaum.GeschossViewModel;
                var räume = RaumCollection.GetSortierteRäume().ToList();
                int index = räume.IndexOf(selectedRaum);

                // The proposal is the selected room's number, or one below it when that lower
                // number would still sort after the previous room on the same floor. Example:
                // selected 5 with previous room 3 gives proposal 4. With previous room 4,
                // CompareTo is 0, so the proposal stays 5 and ErzeugeNeueRaumNummer works from
                // there.
                var raumNummerVorschlag = selectedRaum.Raum.Id;
                // Numbers of 1 or less get no lower proposal, so the proposal never drops to 0.
                if (selectedRaum.Raum.Id.Nummer > 1)
                {
                    var raumNummerVorschlag2 = new RaumNummer(selectedRaum.Raum.Id.Nummer - 1);

                    if (index == 0 ||
                        räume[index - 1].Geschoss != selectedRaum.Geschoss ||
                        räume[index - 1].Raum.Id.CompareTo(raumNummerVorschlag2) < 0)
                    {
                        raumNummerVorschlag = raumNummerVorschlag2;
                    }
                }
                
                raumNummer = geschossViewModel.Geschoss.ErzeugeNeueRaumNummer(raumNummerVorschlag);
            }
            else
            {
                // With no selection the room goes on the first listed floor. First() throws when
                // no floor is listed.
                geschossViewModel = GeschossCollection.First();
                raumNummer = geschossViewModel.Geschoss.ErzeugeNeueRaumNummer(null);
            }

            var raum = geschossViewModel.Geschoss.ErstelleRaum(raumNummer, $"Raum {raumNummer}");

            ErzeugeDefaultAnforderungen(raum, selectedRaum?.Raum);
            AddNewRaum(geschossViewModel, raum, addToCollection);
        }

        private bool CanAddRaum(object obj)
        {
            // Adding is offered only when exactly one floor is listed.
            return GeschossCollection.Count() == 1;
        }

        private void ErzeugeDefaultAnforderungen(Raum neuerRaum, Raum referenzRaum)
        {

        }

        private void AddNewRaum(GeschossViewModel geschossViewModel, Raum neuerRaum, bool addToCollection)
        {
            if (_anforderungsRepository == null)
                throw new ArgumentNullException(nameof(_anforderungsRepository));
            var neuerRaumViewModel = new RaumViewModel(neuerRaum, geschossViewModel,
                OnRaumViewModelPropertyChanged, _anforderungsRepository);

            _neuerRaumViewModel = neuerRaumViewModel;

            // The new room is merged into a sorted copy of the list. If it sorts last, it is
            // appended. Otherwise it is inserted at the current index of its sorted successor.
            // Example: [101, 102, 104] plus 103 gives successor 104 at index 2, so 103 is inserted
            // at index 2.
            if (addToCollection)
            {
                var räume = RaumCollection.Concat(new[] { neuerRaumViewModel }).GetSortierteRäume().ToList();

                if (neuerRaumViewModel == räume.Last())
                {
                    RaumCollection.Add(neuerRaumViewModel);
                }
                else
                {
                    int indexOfNewItem = räume.IndexOf(neuerRaumViewModel);
                    RaumViewModel nachfolger = räume[indexOfNewItem + 1];
                    int indexOfNachfolger = RaumCollection.IndexOf(nachfolger);
                    RaumCollection.Insert(indexOfNachfolger, neuerRaumViewModel);
                }
            }

            // Selecting the new room also refreshes the commands, before the listeners hear of the
            // change.
            SelectedRäume = new[] { neuerRaumViewModel };
            RoomsEdited?.Invoke(this, new[] { neuerRaum } );
        }

        private void OnDuplicateRaum(object obj)
        {
            var selectedRoom = SelectedRäume.FirstOrDefault();
            // The command is enabled only when exactly one room is selected, so this throw is
            // reached only when it is run directly.
            if (selectedRoom == null) throw new ArgumentNullException("referenzRaum");

            Geschoss geschoss = selectedRoom.Geschoss;
            // The copy stays on the source room's floor and takes a number that
            // ErzeugeNeueRaumNummer derives from the source room's id.
            RaumNummer neueRaumNummer = geschoss.ErzeugeNeueRaumNummer(selectedRoom.Raum.Id);
            Raum neuerRaum = geschoss.ErstelleRaumKopie(selectedRoom.Raum, neueRaumNummer);
            AddNewRaum(selectedRoom.GeschossViewModel, neuerRaum, true);
        }

        private bool CanDuplicateRaum(object obj)
        {
            return SelectedRäume.Count() == 1;
        }

        private void OnDeleteRäume(object obj)
        {
            // The set drops duplicate selections and gives fast Contains checks in the neighbour
            // queries below.
            var roomsToDelete = SelectedRäume.ToHashSet();
            if (!roomsToDelete.Any()) return;
            // A single room is deleted without asking; more than one needs a Yes, and No is the
            // default button.
            if (roomsToDelete.Count > 1)
            {
                if (MessageBox.Show($"{roomsToDelete.Count} selektierte Räume löschen?", "Räume löschen",
                        MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No) !=
                    MessageBoxResult.Yes) return;
            }

            // The neighbour lists are built before anything is removed. The first list holds the
            // surviving rooms of the first deleted room's floor, plus that room. The second holds
            // the surviving rooms that sort after it, across all floors.
            RaumViewModel[] sortierteRäume = RaumCollection.GetSortierteRäume().ToArray();
            RaumViewModel firstRoomToDelete = sortierteRäume.First(r => roomsToDelete.Contains(r));
            RaumViewModel[] roomsToDeleteAfterFirst = roomsToDelete.Except(new[] { firstRoomToDelete }).ToArray();
            RaumViewModel[] raeumeVorErsterLoeschung = sortierteRäume.Except(roomsToDeleteAfterFirst).Where(r => r.Geschoss == firstRoomToDelete.Geschoss).ToArray();
            RaumViewModel[] raeumeNachLetzterLoeschung = sortierteRäume.Except(roomsToDeleteAfterFirst).SkipWhile(r => r != firstRoomToDelete).Skip(1).ToArray();

            foreach (RaumViewModel raumViewModel in roomsToDelete)
            {
                Geschoss geschoss = raumViewModel.Geschoss;
                geschoss.EntferneRaum(raumViewModel.Raum.Id);
                RaumCollection.Remove(raumViewModel);
            }

            RaumViewModel selectedRaum = null;
            // If the first deleted room was the last on its floor, its predecessor on that floor
            // is selected. Example: floor [1, 2, 3] minus 3 selects 2. Minus 2, the later rule
            // selects 3. Minus all three, nothing remains and the selection is cleared.
            if (raeumeVorErsterLoeschung.Length > 1 && raeumeVorErsterLoeschung.Last() == firstRoomToDelete)
            {
                selectedRaum = raeumeVorErsterLoeschung[raeumeVorErsterLoeschung.Length - 2];
            }
            else if(raeumeNachLetzterLoeschung.Any())
            {
                selectedRaum = raeumeNachLetzterLoeschung.First();
            }
            else if (RaumCollection.Any())
            {
                selectedRaum = RaumCollection.Last();
            }
            SelectedRäume = selectedRaum != null ? new[] { selectedRaum } : Array.Empty<RaumViewModel>();

            if (roomsToDelete.Any())
            {
                RoomsEdited?.Invoke(this, roomsToDelete.Select(vm => vm.Raum).ToArray());
            }
        }

        private bool CanDeleteRäume(object obj)
        {
            return SelectedRäume.Any();
        }

        private void RefreshCommands()
        {
            DeleteSelectedRäumeCommand?.InvalidateCanExecute();
            AddRaumCommand?.InvalidateCanExecute();
            DuplicateRaumCommand?.InvalidateCanExecute();
        }

        private void OnRaumViewModelPropertyChanged(RaumViewModel room, string propertyName)
        {
            // Nested calls caused by the setters below return here, so each user edit is handled
            // once.
            if (_isRecursiveCall) return;
            try
            {
                _isRecursiveCall = true;

                Raum[] changedRäume;

                switch (propertyName)
                {
                    // A changed number is applied to every selected room, not just the edited one.
                    case nameof(room.RaumId):
                        changedRäume = RaumIdsAnpassen(room).ToArray();
                        break;
                    case nameof(room.SelectedNutzungsTyp):
                        // The Empty placeholder becomes null, so the requirement is removed. The
                        // setter turns null back into Empty for display.
                        changedRäume = AnforderungAnpassen(
                            room.SelectedNutzungsTyp == Nutzung.Empty ? null : room.SelectedNutzungsTyp,
                            (vm, neueAnforderung) => vm.SelectedNutzungsTyp = neueAnforderung ?? Nutzung.Empty
                        ).ToArray();
                        break;
                    case nameof(room.SelectedKlimaAnforderung):
                        changedRäume = AnforderungAnpassen(
                            room.SelectedKlimaAnforderung == KlimaAnforderung.Empty ? null : room.SelectedKlimaAnforderung,
                            (vm, neueAnforderung) => vm.SelectedKlimaAnforderung = neueAnforderung ?? KlimaAnforderung.Empty
                        ).ToArray();
                        break;
                    case nameof(room.SelectedTrinkwasserAnforderung):
                        changedRäume = AnforderungAnpassen(
                            room.SelectedTrinkwasserAnforderung == TrinkwasserAnforderung.Empty ? null : room.SelectedTrinkwasserAnforderung,
                            (vm, neueAnforderung) => vm.SelectedTrinkwasserAnforderung = neueAnforderung ?? TrinkwasserAnforderung.Empty
                        ).ToArray();
                        break;
                    case nameof(room.SelectedRaumAusstattung):
                        changedRäume = AnforderungAnpassen(
                            room.SelectedRaumAusstattung == RaumAusstattung.Empty ? null : room.SelectedRaumAusstattung,
                            (vm, neueAnforderung) => vm.SelectedRaumAusstattung = neueAnforderung ?? RaumAusstattung.Empty
                        ).ToArray();
                        break;
                    // These text mirrors change together with their typed properties, which the
                    // cases above already handle.
                    case nameof(room.SelectedNutzungsTypAsString):
                    case nameof(room.SelectedKlimaAnforderungAsString):
                    case nameof(room.SelectedTrinkwasserAnforderungAsString):
                    case nameof(room.SelectedRaumAusstattungAsString):
                        return; // nothing to do
                    default:
                        // Any other property is copied from the edited room to the other selected
                        // rooms. The edited room is always reported as changed. CopyRoomProperty
                        // throws for any name except RaumName, Fläche and Belegung once another
                        // room is selected.
                        RaumViewModel[] roomsBeingEdited = SelectedRäume.Except(new[] { room }).ToArray();
                        foreach (RaumViewModel s in roomsBeingEdited)
                        {
                            CopyRoomProperty(room, s, propertyName);
                        }

                        changedRäume = new[] { room.Raum }.Concat(roomsBeingEdited.Select(vm => vm.Raum)).ToArray();
                        break;
                }

                // No event is raised when nothing changed, for example when the same requirement
                // was chosen again on every selected room.
                if (changedRäume.Any())
                    RoomsEdited?.Invoke(this, changedRäume);
            }
            finally
            {
                _isRecursiveCall = false;
            }
        }

        private IEnumerable<Raum> RaumIdsAnpassen(RaumViewModel referenzRaum)
        {
            var changedRäume = new List<Raum>();
            // An invalid text gives null. The user is told, the text is reset to the model id, and
            // an empty list is returned, so no event fires.
            RaumNummer raumNummer = RaumNummer.TryCreateFromString(referenzRaum.RaumId);
            if (raumNummer == null)
            {
                MessageBox.Show($"Ungültige Raumnummer: '{referenzRaum.RaumId}'\nFormat = 000-abc", "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                referenzRaum.RaumId = referenzRaum.Raum.Id.ToString();
                return changedRäume;
            }

            RaumViewModel[] selectedRäume = SelectedRäume.ToArray();

            // Each room is checked against its own floor. Two selected rooms on one floor
            // therefore can't both take the number: the first succeeds, and the second finds it
            // taken and has its text reset.
            foreach (RaumViewModel raumViewModel in selectedRäume)
            {
                Raum neuerRaum = RaumIdAnpassen(raumViewModel, raumNummer);
                if (neuerRaum != null)
                {
                    changedRäume.Add(neuerRaum);
                }
                else
                {
                    raumViewModel.RaumId = raumViewModel.Raum.Id.ToString();
                }
            }

            return changedRäume;
        }

        /// <summary>
        /// A room id can't be changed in place. The room is copied under the new number, the old
        /// room is removed from the floor, and the view model is pointed at the copy. Returns null,
        /// changing nothing, when the number is already taken on that floor.
        /// </summary>
        private Raum RaumIdAnpassen(RaumViewModel raumViewModel, RaumNummer neueNummer)
        {
            Raum alterRaum = raumViewModel.Raum;
            if (raumViewModel.Geschoss.ExistiertRaum(neueNummer))
            {
                MessageBox.Show($"Raumnummer '{neueNummer}' ist in Geschoss '{raumViewModel.Geschoss}' bereits vergeben.", 
                    "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            var neuerRaum = raumViewModel.Geschoss.ErstelleRaumKopie(alterRaum, neueNummer);
            raumViewModel.Geschoss.EntferneRaum(alterRaum.Id);
            raumViewModel.Raum = neuerRaum;
            return neuerRaum;
        }

        /// <summary>
        /// Only rooms whose requirement actually changed are collected, so listeners never hear of
        /// untouched rooms.
        /// </summary>
        private IEnumerable<Raum> AnforderungAnpassen<TAnforderung>(TAnforderung neueAnforderung, Action<RaumViewModel, TAnforderung> updateViewModel)
            where TAnforderung : Raumanforderung
        {
            var changedRäume = new List<Raum>();
            RaumViewModel[] selectedRäume = SelectedRäume.ToArray();

            foreach (RaumViewModel raumViewModel in selectedRäume)
            {
                if (AnforderungVonRaumAnpassen(raumViewModel, neueAnforderung, updateViewModel))
                {
                    changedRäume.Add(raumViewModel.Raum);
                }
            }

            return changedRäume;
        }

        private bool AnforderungVonRaumAnpassen<TAnforderung>(RaumViewModel raumViewModel, TAnforderung neueAnforderung, Action<RaumViewModel, TAnforderung> updateViewModel)
            where TAnforderung : Raumanforderung
        {
            if (_anforderungsRepository == null)
                throw new ArgumentNullException(nameof(_anforderungsRepository));
            var update = new RaumanforderungsService();
            Raum raum = raumViewModel.Raum;
            // The room's current requirements are read from the repository; the first of type
            // TAnforderung counts as the room's requirement of that kind.
            Raumanforderung[] raumanforderungen = update.ErmittleRaumanforderungenFürRaum(raum, _anforderungsRepository);
            var alteAnforderung = raumanforderungen.OfType<TAnforderung>().FirstOrDefault();

            if (alteAnforderung != null)
            {
                // Choosing the requirement a room already has changes nothing and returns false.
                if (neueAnforderung != null && alteAnforderung.Id == neueAnforderung.Id)
                    // Anforderung ist bereits gesetzt
                    return false;
                
                // The old requirement is removed before the new one is added, so a room keeps at
                // most one of each kind through this path.
                update.EntferneAnforderungVonRaum(raum, alteAnforderung.Id);
            }

            if (neueAnforderung != null)
            {
                update.FügeDemRaumAnforderungHinzu(raum, neueAnforderung.Id, _anforderungsRepository);
            }
            
            // The view model is updated after the model. Its change notification comes back while
            // _isRecursiveCall is set and is ignored.
            updateViewModel(raumViewModel, neueAnforderung);
            return true;
        }

        /// <summary>
        /// Each setter on dst raises a change that returns while _isRecursiveCall is set, so the
        /// copy does not spread again.
        /// </summary>
        private void CopyRoomProperty(RaumViewModel src, RaumViewModel dst, string propertyName)
        {
            switch (propertyName)
            {
                case nameof(src.RaumName):
                    dst.RaumName = src.RaumName;
                    break;
                case nameof(src.Fläche):
                    dst.Fläche = src.Fläche;
                    break;
                case nameof(src.Belegung):
                    dst.Belegung = src.Belegung;
                    break;
                default:
                    throw new ArgumentException($"CopyRoomProperty: ungültiger Parameter '{propertyName}'", propertyName);
            }

        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        /// <summary>
        /// The room is created in the model, selected and announced, but not put in RaumCollection,
        /// because the grid inserts the object it gets from NewObject.
        /// </summary>
        public void AddingNewDataItem(GridViewAddingNewEventArgs e)
        {
            OnAddRaum(false);
            e.NewObject = _neuerRaumViewModel;
        }

        public void RowEditEnded(GridViewRowEditEndedEventArgs args)
        {
            if (args.EditAction == GridViewEditAction.Cancel)
            {
                if (_neuerRaumViewModel != null && args.EditOperationType == GridViewEditOperationType.Insert)
                {
                    _neuerRaumViewModel.Geschoss.EntferneRaum(_neuerRaumViewModel.Raum.Id);
                    _neuerRaumViewModel = null;
                }

                return;
            }

            // After a plain edit, listeners of SelectedRäume are told to read it again and the
            // commands are refreshed. Inserts raise nothing here because AddNewRaum already raised
            // RoomsEdited.
            if (args.EditOperationType == GridViewEditOperationType.Edit)
            {
                OnPropertyChanged(nameof(SelectedRäume));
                RefreshCommands();
                RaumbuchEdited?.Invoke(this, new RaumbuchEditedArgs());
            }
        }

        /// <summary>
        /// Runs before the grid removes rows. It keeps the first item's index for Deleted and
        /// always asks for confirmation, even for one room; No cancels the grid's delete.
        /// </summary>
        public void Deleting(GridViewDeletingEventArgs args)
        {
            RaumViewModel[] itemsToDelete = args.Items.Cast<RaumViewModel>().ToArray();
            RaumViewModel firstItemToDelete = itemsToDelete.FirstOrDefault();
            if (firstItemToDelete == null)
                return;

            _indexOfItemToDelete = RaumCollection.IndexOf(firstItemToDelete);

            if (MessageBox.Show($"{itemsToDelete.Length} selektierte(s) Räume löschen?", "Räume löschen",
                    MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                args.Cancel = true;
            }
        }

        public void Deleted(GridViewDeletedEventArgs args)
        {
            RaumViewModel[] itemsToDelete = args.Items.Cast<RaumViewModel>().ToArray();
            RaumViewModel firstItemToDelete = itemsToDelete.FirstOrDefault();
            if (firstItemToDelete == null)
                return;

            foreach (RaumViewModel raumViewModel in itemsToDelete)
            {
                Geschoss geschoss = raumViewModel.Geschoss;
                geschoss.EntferneRaum(raumViewModel.Raum.Id);
                RaumCollection.Remove(raumViewModel);
            }

            int indexToSelect = _indexOfItemToDelete;
            // The stored index is clamped to the new end of the list. Example: deleting index 4 of
            // 5 rooms leaves 4 rooms, so index 3 is selected. An empty list gives -1, which clears
            // the selection.
            if (indexToSelect >= RaumCollection.Count)
                indexToSelect = RaumCollection.Count - 1;
            if (indexToSelect >= 0)
            {
                SelectedRäume = new[] { RaumCollection[indexToSelect] };
            }
            else
            {
                SelectedRäume = Array.Empty<RaumViewModel>();
            }

            RaumbuchEdited?.Invoke(this, new RaumbuchEditedArgs());
        }

        /// <summary>
        /// Holds -1 until Deleting stores the index of the first row being deleted.
        /// </summary>
        private int _indexOfItemToDelete = -1;
        public event RaumbuchEditedHandler RaumbuchEdited;
    }
}
