/*
 * View models for an editable room table and a room selection. RbzRoomsTableViewModel wraps
 * incoming room infos in RoomViewModels and gives each one the same configuration list, which
 * starts with a default entry. When one room is edited, it copies the change to related rooms,
 * raises RoomsEdited with every affected room and re-validates the location codes of all rooms.
 * The constructor builds the configuration list before any room view model exists, because
 * CreateRoomViewModel passes that list on. RbzSelection holds room infos and raises a notification
 * only when the selected set really changes.
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels {
    public class RbzRoomsTableViewModel : System.ComponentModel.INotifyPropertyChanged {
        private readonly Talrovel.Core.Rbz.Configuration.Services.RbzConfigurationRepository _rbzConfigurationRepository;
        private readonly Talrovel.Core.EntityModel.Pipework.GewerkModel.GewerkId _gewerkId;
        private readonly Talrovel.Core.Pipework.Drawing.Ui.Contracts.RbzGebäudeModell _rbzGebäudeModell;
        private System.Collections.Generic.IEnumerable<Talrovel.Core.Rbz.Configuration.Services.RbzConfigurationData> _availableConfigurations;
        /// <summary>
        /// Set while an edit is being copied to other rooms. If a copied value makes a room call
        /// back into OnRoomPropertyChanged, that nested call returns at once, so one edit is spread
        /// only once and RoomsEdited fires only once.
        /// </summary>
        private bool _isRecursiveCall;
        public event RoomsEditedHandler RoomsEdited;
        private System.Collections.Generic.IEnumerable<RoomViewModel> _availableRooms = System.Array.Empty<RoomViewModel>();
        private System.Collections.Generic.IEnumerable<RoomViewModel> _selectedRooms = System.Array.Empty<RoomViewModel>();
        public RbzRoomsTableViewModel(Talrovel.Core.Rbz.Configuration.Services.RbzConfigurationRepository rbzConfigurationRepository, Talrovel.Core.EntityModel.Pipework.GewerkModel.GewerkId gewerkId, Talrovel.Core.Pipework.Drawing.Ui.Contracts.RbzGebäudeModell rbzGebäudeModell) {
            _rbzConfigurationRepository = rbzConfigurationRepository;
            _gewerkId = gewerkId;
            _rbzGebäudeModell = rbzGebäudeModell;
            // Computed once here. Every room created later gets this same list, so it must exist
            // before UpdateAvailableRooms is called.
            _availableConfigurations = ComputeAvailableConfigurations();
        }
        public System.Collections.Generic.IEnumerable<Talrovel.Core.Rbz.Configuration.Services.RbzConfigurationData> AvailableConfigurations {
            get { return _availableConfigurations; }
            set {
                _availableConfigurations = value;
                OnPropertyChanged();
            }
        }
        private System.Collections.Generic.IEnumerable<Talrovel.Core.Rbz.Configuration.Services.RbzConfigurationData> ComputeAvailableConfigurations() {
            // The default entry has a null configuration and the label "(von Vorgabe)". It always
            // comes first, ahead of the repository's configurations for this Gewerk.
            var defaultConfiguration = new Talrovel.Core.Rbz.Configuration.Services.RbzConfigurationData((Talrovel.Core.Rbz.Configuration.RbzConfig)null, "(von Vorgabe)", _gewerkId);
            var configurations = System.Linq.Enumerable.ToArray(_rbzConfigurationRepository.GetAvailableConfigurations(_gewerkId));
            var result = new System.Collections.Generic.List<Talrovel.Core.Rbz.Configuration.Services.RbzConfigurationData> { defaultConfiguration };
            result.AddRange(configurations);
            return result;
        }
        /// <summary>
        /// Replaces the whole room list with one view model per input room. It returns, in input
        /// order, only the rooms whose view model constructor reported that their name properties
        /// need updating. Empty input gives an empty list and an empty result.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Talrovel.Core.Rbz.RaumErfassung.RbzComponents.RbzRoomInfo> UpdateAvailableRooms(System.Collections.Generic.IEnumerable<Talrovel.Core.Rbz.RaumErfassung.RbzComponents.RbzRoomInfo> availableRooms) {
            var roomsToUpdate = new System.Collections.Generic.List<Talrovel.Core.Rbz.RaumErfassung.RbzComponents.RbzRoomInfo>();
            var roomViewModels = new System.Collections.Generic.List<RoomViewModel>();
            foreach (var room in availableRooms) {
                bool updateNameProperties;
                roomViewModels.Add(CreateRoomViewModel(room, out updateNameProperties));
                if (updateNameProperties) {
                    roomsToUpdate.Add(room);
                }
            }
            AvailableRooms = roomViewModels.ToArray();
            return roomsToUpdate;
        }
        private RoomViewModel CreateRoomViewModel(Talrovel.Core.Rbz.RaumErfassung.RbzComponents.RbzRoomInfo room, out bool updateNameProperties) {
            return new RoomViewModel(room, _availableConfigurations, _gewerkId, OnRoomPropertyChanged, _rbzGebäudeModell, this, out updateNameProperties);
        }
        public System.Collections.Generic.IEnumerable<RoomViewModel> AvailableRooms {
            get { return _availableRooms; }
            set {
                _availableRooms = value;
                OnPropertyChanged();
                // Validation runs on every replacement of the list, so the errors always match the
                // current set of rooms.
                ValidateOks(true);
            }
        }
        public System.Collections.Generic.IEnumerable<RoomViewModel> SelectedRooms {
            get { return _selectedRooms; }
            set {
                _selectedRooms = value;
                OnPropertyChanged();
                // IsOksReadOnly is derived from the selection, so bindings to it get their own
                // notification.
                OnPropertyChanged(nameof(IsOksReadOnly));
            }
        }
        public bool IsOksReadOnly {
            // For example, two selected rooms make the codes read-only, while zero or one selected
            // room leaves them editable.
            get { return System.Linq.Enumerable.Count(SelectedRooms) > 1; }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private void OnRoomPropertyChanged(RoomViewModel room, string propertyName) {
            if (_isRecursiveCall) {
                return;
            }
            try {
                _isRecursiveCall = true;
                RoomViewModel[] otherRooms;
                // For configuration and automatic-update changes, the targets are every available
                // room that shares a Raumverbund number with any selected room, selected or not.
                // For example, if the selected rooms are in Verbund 3, every room in Verbund 3
                // gets the new configuration. Other properties go only to the other selected
                // rooms.
                if (IsVerbundProperty(propertyName)) {
                    var raumVerbünde = System.Linq.Enumerable.ToHashSet(System.Linq.Enumerable.Distinct(System.Linq.Enumerable.Select(SelectedRooms, r => r.RaumverbundNummer)));
                    // Except drops the edited room itself and also removes duplicates from the
                    // targets.
                    otherRooms = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(System.Linq.Enumerable.Where(AvailableRooms, r => raumVerbünde.Contains(r.RaumverbundNummer)), new[] { room }));
                } else {
                    otherRooms = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Except(SelectedRooms, new[] { room }));
                }
                foreach (var otherRoom in otherRooms) {
                    CopyRoomProperty(room, otherRoom, propertyName);
                }
                // The edited room comes first, then the targets in order. ToArray fixes the target
                // list before the handlers run.
                var editedRooms = System.Linq.Enumerable.Concat(new[] { room.Room }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(otherRooms, vm => vm.Room)));
                RoomsEdited?.Invoke(editedRooms);
            } finally {
                _isRecursiveCall = false;
            }
        }
        private bool IsVerbundProperty(string propertyName) {
            switch (propertyName) {
                case "SelectedConfiguration":
                case "AutomaticUpdate":
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Name fields and the automatic-update flag are copied as values, and the configuration is
        /// copied by name. Building, floor and room are looked up by Id in the target's own lists,
        /// so the target gets its own matching instance, or null if there is no match or the source
        /// has none. Any other property name is ignored.
        /// </summary>
        private void CopyRoomProperty(RoomViewModel src, RoomViewModel dst, string propertyName) {
            switch (propertyName) {
                case "GebäudeName":
                    dst.GebäudeName = src.GebäudeName;
                    break;
                case "GeschossName":
                    dst.GeschossName = src.GeschossName;
                    break;
                case "RaumName":
                    dst.RaumName = src.RaumName;
                    break;
                case "RaumNummer":
                    dst.RaumNummer = src.RaumNummer;
                    break;
                case "SelectedConfiguration":
                    dst.SetRoomConfigName(src.RoomConfigName);
                    break;
                case "AutomaticUpdate":
                    dst.AutomaticUpdate = src.AutomaticUpdate;
                    break;
                case "SelectedGebäude":
                    dst.SelectedGebäude = System.Linq.Enumerable.FirstOrDefault(dst.AvailableGebäude, gb => gb.Id == src.SelectedGebäude?.Id);
                    break;
                case "SelectedGeschoss":
                    dst.SelectedGeschoss = System.Linq.Enumerable.FirstOrDefault(dst.AvailableGeschosse, g => g.Id == src.SelectedGeschoss?.Id);
                    break;
                case "SelectedRaum":
                    dst.SelectedRaum = System.Linq.Enumerable.FirstOrDefault(dst.AvailableRäume, r => r.Id == src.SelectedRaum?.Id);
                    break;
            }
        }
        /// <summary>
        /// Works in three passes. First each room is reset and checked for a missing number or a
        /// code that doesn't exist. Then duplicate codes are marked, but only on rooms without an
        /// earlier error. Last, each room's validator runs and the room refreshes. viewKenntOks
        /// chooses between the wording for location codes and for room numbers.
        /// </summary>
        public void ValidateOks(bool viewKenntOks = true) {
            foreach (var room in AvailableRooms) {
                room.OksError = "";
                if (string.IsNullOrEmpty(room.RaumNummer)) {
                    room.OksError = "Raumnummer fehlt";
                } else if (!room.ExistsOks()) {
                    room.OksError = viewKenntOks ? "Ortskennzeichnung existiert nicht" : "Raumnummer existiert nicht";
                }
            }
            // Rooms that already have an error still count toward a group. For example, if rooms A
            // and B share a code and A lacks a number, A keeps "Raumnummer fehlt" but B is still
            // marked as a duplicate.
            foreach (var group in System.Linq.Enumerable.GroupBy(AvailableRooms, oks => oks.OrtsKennzeichnungsSystem, roomViewModel => roomViewModel)) {
                if (System.Linq.Enumerable.Count(group) > 1) {
                    foreach (var room in group) {
                        if (string.IsNullOrEmpty(room.OksError)) {
                            room.OksError = viewKenntOks ? "Mehrfach vergebene Ortskennzeichnung" : "Mehrfach vergebene Raumnummer";
                        }
                    }
                }
            }
            // This pass runs only after every error, including the duplicate errors that span
            // rooms, has been set, so the validators see the final messages.
            foreach (var room in AvailableRooms) {
                room.PropertyValidator.ValidateAllProperties();
                room.Refresh();
            }
        }
    }
    /// <summary>
    /// Holds the available room infos and the current selection for binding.
    /// </summary>
    public class RbzSelection : System.ComponentModel.INotifyPropertyChanged {
        public System.Collections.Generic.IEnumerable<Talrovel.Core.Rbz.RaumErfassung.RbzComponents.RbzRoomInfo> AvailableRooms {
            get { return _availableRooms; }
            set {
                _availableRooms = value;
                OnPropertyChanged();
            }
        }
        public System.Collections.Generic.IEnumerable<Talrovel.Core.Rbz.RaumErfassung.RbzComponents.RbzRoomInfo> SelectedRooms {
            get { return _selectedRooms; }
            set {
                // The new and old selections are compared as sets, so order and repeated entries
                // don't count. For example, going from [A,B] to [B,A] raises nothing, while going
                // from [A,B] to [A,A] gives a set of one room and raises a change. The field then
                // holds this HashSet, not the caller's collection.
                var newSelection = new System.Collections.Generic.HashSet<Talrovel.Core.Rbz.RaumErfassung.RbzComponents.RbzRoomInfo>(value);
                var oldSelection = System.Linq.Enumerable.ToArray(_selectedRooms);
                if (oldSelection.Length != newSelection.Count || System.Linq.Enumerable.Any(oldSelection, r => !newSelection.Contains(r))) {
                    _selectedRooms = newSelection;
                    OnPropertyChanged();
                }
            }
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        private System.Collections.Generic.IEnumerable<Talrovel.Core.Rbz.RaumErfassung.RbzComponents.RbzRoomInfo> _selectedRooms = System.Array.Empty<Talrovel.Core.Rbz.RaumErfassung.RbzComponents.RbzRoomInfo>();
        private System.Collections.Generic.IEnumerable<Talrovel.Core.Rbz.RaumErfassung.RbzComponents.RbzRoomInfo> _availableRooms = System.Array.Empty<Talrovel.Core.Rbz.RaumErfassung.RbzComponents.RbzRoomInfo>();
    }
}
