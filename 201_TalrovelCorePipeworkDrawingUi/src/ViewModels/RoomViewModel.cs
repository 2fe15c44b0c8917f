/*
 * Presents one RbzRoomInfo as an editable row. Most properties read and write the wrapped Room
 * directly and raise change notifications, and OnPropertyChanged also forwards each one to a
 * callback from the owner unless told not to. Building, floor and room are chosen in a cascade
 * from the optional RbzGebäudeModell: each selection setter writes the chosen Id and name into
 * Room, then UpdateGebäudePropertiesWithRefresh rebuilds all three lists and selections from
 * Room's numbers. The location code can be typed as text, parsed and mapped back onto that
 * cascade, and the configuration selection maps to a config name stored in Room per Gewerk id.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.Pipework.Drawing.Ui.Contracts;
using Talrovel.Core.Rbz.Configuration.Services;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Pipework.Drawing.Ui.ViewModels;

public class RoomViewModel : ValidatableViewModel {
    /// <summary>
    /// Configuration name that the SelectedConfiguration setter accepts even without an RbzConfig;
    /// it is stored in Room as a null config name.
    /// </summary>
    private readonly string _vonVorgabe = "(von Vorgabe)";

    /// <summary>
    /// The constructor fills this field directly, so startup writes nothing to Room and raises no
    /// notification.
    /// </summary>
    private RbzConfigurationData _selectedConfiguration;

    public RbzRoomInfo Room { get; }

    /// <summary>
    /// Error text set from outside; the indexer reports it for the RaumNummer and
    /// OrtsKennzeichnungsSystem columns ahead of the validator.
    /// </summary>
    public string OksError { get; set; }

    /// <summary>
    /// Negative numbers show as an empty string, so -1 displays nothing and 4 displays "4".
    /// </summary>
    public string RaumverbundNummerDisplayName
    {
        get {
            if (RaumverbundNummer < 0) {
                return string.Empty;
            }

            return RaumverbundNummer.ToString();
        }
    }

    public int RaumverbundNummer => Room.RaumverbundNummer;


    public int GebäudeNummer {
        get => Room.GebäudeNummer;
        set {
            if (Room.GebäudeNummer != value) {
                Room.GebäudeNummer = value;
                OnPropertyChanged();
                // Also raises GebäudeName, so anything bound to the name re-reads it after a
                // number change.
                OnPropertyChanged(nameof(GebäudeName));
            }
        }
    }

    public int GeschossNummer {
        get => Room.GeschossNummer;
        set {
            if (Room.GeschossNummer != value) {
                Room.GeschossNummer = value;
                OnPropertyChanged();
            }
        }
    }

    public string GebäudeName {
        get => Room.GebäudeName;
        set {
            if (Room.GebäudeName != value) {
                Room.GebäudeName = value;
                OnPropertyChanged();
            }
        }
    }

    public string GeschossName {
        get => Room.GeschossName;
        set {
            if (Room.GeschossName != value) {
                Room.GeschossName = value;
                OnPropertyChanged();
            }
        }
    }

    public string RaumName {
        get => Room.RaumName;
        set {
            if (Room.RaumName != value) {
                Room.RaumName = value;
                OnPropertyChanged();
            }
        }
    }

    public string RaumNummer {
        // The getter returns the formatted number from RaumNummerAsString, not the raw Room value.
        get => RaumNummerAsString;
        set {
            // Uses the room-number comparison instead of string equality, so writing "007-a" over
            // "7-a" counts as unchanged: Room is not updated and no notification is raised.
            if (SindRaumnummernGleich(Room.RaumNummer, value)) return;

            Room.RaumNummer = value;
            OnPropertyChanged();
        }
    }

    public RbzConfigurationData SelectedConfiguration {
        get => _selectedConfiguration;
        set {
            // The field always takes the value, but Room only changes when the entry carries an
            // RbzConfig or is the "(von Vorgabe)" entry. A null value or any other entry leaves
            // Room's config name as it was.
            _selectedConfiguration = value;
            if (_selectedConfiguration != null) {
                if (_selectedConfiguration.RbzConfig != null
                    || _selectedConfiguration.ConfigurationName == _vonVorgabe) {

                    var configName = _selectedConfiguration.ConfigurationName == _vonVorgabe ? null : _selectedConfiguration.ConfigurationName;
                    if (configName != Room.GetConfigName(_gewerkId)) {
                        Room.SetConfigName(_gewerkId, configName);
                    }
                }
            }

            OnPropertyChanged();
            // The derived name is raised with multiUpdate false, so the owner's callback sees only
            // the SelectedConfiguration change.
            OnPropertyChanged(nameof(SelectedConfigurationAsString), false);
        }
    }

    public string SelectedConfigurationAsString => SelectedConfiguration?.ConfigurationName;

    public string RoomConfigName => Room.GetConfigName(_gewerkId);

    /// <summary>
    /// Writes the name first, then re-derives SelectedConfiguration from it, which raises the
    /// notifications and the callback.
    /// </summary>
    public void SetRoomConfigName(string configName) {
        Room.SetConfigName(_gewerkId, configName);
        SelectedConfiguration = GetConfigurationToSelect();
    }

    /// <summary>
    /// An empty or null config name selects the first available configuration, and First throws
    /// when that sequence is empty. Otherwise this returns the match by name, or null when no
    /// configuration has that name.
    /// </summary>
    private RbzConfigurationData GetConfigurationToSelect() {
        return string.IsNullOrEmpty(Room.GetConfigName(_gewerkId))
            ? _availableConfigurations.First()
            : _availableConfigurations.FirstOrDefault(c => c.ConfigurationName == Room.GetConfigName(_gewerkId));
    }

    public bool AutomaticUpdate {
        get => Room.AutomaticUpdate;

        set {
            if (Room.AutomaticUpdate != value) {
                Room.AutomaticUpdate = value;
                OnPropertyChanged();
            }
        }
    }

    public IEnumerable<RbzGebäude> AvailableGebäude {
        get => _availableGebäude;
        set {
            if (Equals(value, _availableGebäude)) {
                return;
            }
            _availableGebäude = value;
            OnPropertyChanged();
        }
    }

    public RbzGebäude? SelectedGebäude {
        get => _selectedGebäude;
        set {
            if (Equals(value, _selectedGebäude)) {
                return;
            }
            _selectedGebäude = value;
            OnPropertyChanged();
            // These setters write the Id and name into Room. With no building, the number becomes
            // 0 and the name empty.
            GebäudeNummer = SelectedGebäude?.Id ?? 0;
            GebäudeName = SelectedGebäude?.Name ?? string.Empty;
            OnPropertyChanged(nameof(GebäudeNummerAsString), false);
            // Rebuilds the lists and selections from Room's numbers, so the floor and room are
            // looked up again by their old numbers in the new building and become null where
            // absent.
            UpdateGebäudePropertiesWithRefresh();
        }
    }

    // ReSharper disable once InconsistentNaming
    public RbzGebäude? SelectedGebäudeName {
        // Alias of SelectedGebäude that only forwards; the refresh raises its notification
        // together with the others.
        get => SelectedGebäude;
        set => SelectedGebäude = value;
    }

    public string? GebäudeNummerAsString => RbzGebäude.GetFormattedId(GebäudeNummer);

    public IEnumerable<RbzGeschoss> AvailableGeschosse {
        get => _availableGeschosse;
        set {
            if (Equals(value, _availableGeschosse)) {
                return;
            }
            _availableGeschosse = value;
            OnPropertyChanged();
        }
    }

    public RbzGeschoss? SelectedGeschoss {
        get => _selectedGeschoss;
        set {
            if (Equals(value, _selectedGeschoss)) {
                return;
            }
            // A floor not in the current list is stored as null, which then writes floor number 0
            // and an empty name into Room.
            if (value != null && !AvailableGeschosse.Contains(value)) {
                _selectedGeschoss = null;
            }
            else {
                _selectedGeschoss = value;
            }
            OnPropertyChanged();
            GeschossNummer = SelectedGeschoss?.Id ?? 0;
            GeschossName = SelectedGeschoss?.Name ?? string.Empty;
            OnPropertyChanged(nameof(GeschossNummerAsString), false);
            UpdateGebäudePropertiesWithRefresh();
        }
    }

    // ReSharper disable once InconsistentNaming
    public RbzGeschoss SelectedGeschossName {
        get => SelectedGeschoss;
        set => SelectedGeschoss = value;
    }

    public string GeschossNummerAsString => RbzGeschoss.GetFormattedId(GeschossNummer);


    public IEnumerable<RbzRaum> AvailableRäume {
        get => _availableRäume;
        set {
            if (Equals(value, _availableRäume)) {
                return;
            }
            _availableRäume = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// All three properties read the same backing field, so this amounts to checking that the row
    /// has a room selected.
    /// </summary>
    private bool IsValidRoomViewModel(RoomViewModel roomViewModel) {
        return
            roomViewModel.SelectedRaum != null &&
            roomViewModel.SelectedRaumName != null &&
            roomViewModel.SelectedRaumArchitekt != null;
    }

    /// <summary>
    /// Builds the code this row would get for the given room under the selected building and floor,
    /// as building.floor.room from the FormattedId values. Returns null unless both are selected.
    /// </summary>
    private string GetOksStringFromRbzRaum(RbzRaum rbzRaum) {
        return SelectedGebäude != null && SelectedGeschoss != null
            ? SelectedGebäude.FormattedId + "." + SelectedGeschoss.FormattedId + "." + rbzRaum.FormattedId
            : null;
    }


    /// <summary>
    /// Rooms of the current floor not yet taken by another row of the table. Without a selected
    /// building and floor, the full list comes back unfiltered.
    /// </summary>
    public IEnumerable<RbzRaum> UnassignedAvailableRäume {
        get {
            if (SelectedGebäude == null || SelectedGeschoss == null) {
                return _availableRäume;
            }

            var assignedOksNumbers = _rbzRoomsTableViewModel.AvailableRooms
                .Where(r => r.IsValidRoomViewModel(r))
                .Select(r => r.OrtsKennzeichnungsSystem)
                .ToList();

            if (SelectedRaum != null) {
                var currentOks = GetOksStringFromRbzRaum(SelectedRaum);
                // The row's own code is removed, so its current room stays in the list even though
                // the table counts it as assigned. List.Remove drops only the first match, so a
                // code held by two rows still filters that room out.
                assignedOksNumbers.Remove(currentOks);
            }

            // The filter is deferred. The assigned codes are fixed here, but the building and
            // floor inside each candidate code are read each time the result is enumerated.
            return _availableRäume.Where(r => !assignedOksNumbers.Contains(GetOksStringFromRbzRaum(r)));
        }
    }

    public RbzRaum? SelectedRaum {
        get => _selectedRaum;
        set {
            if (Equals(value, _selectedRaum)) {
                return;
            }
            _selectedRaum = value;
            OnPropertyChanged();
            // Clearing the room writes a null number into Room. RaumNummer's comparison skips the
            // write when the new Id matches the old one numerically.
            RaumNummer = SelectedRaum?.Id;
            RaumName = SelectedRaum?.Name ?? string.Empty;
            UpdateGebäudePropertiesWithRefresh();
        }
    }

    // ReSharper disable once InconsistentNaming
    public RbzRaum SelectedRaumArchitekt {
        // Alias of SelectedRaum that only forwards; the refresh raises its notification with the
        // other selection aliases.
        get => SelectedRaum;
        set => SelectedRaum = value;
    }
    // ReSharper disable once InconsistentNaming
    public RbzRaum SelectedRaumName {
        get => SelectedRaum;
        set => SelectedRaum = value;
    }

    public string RaumNummerAsString => RbzRaum.GetFormattedId(Room.RaumNummer);

    public string OrtsKennzeichnungsSystem
    {
        // Example: building 3, floor 1 and room 12 give their formatted ids joined with dots, in
        // that order.
        get => GebäudeNummerAsString + "." + GeschossNummerAsString + "." + RaumNummerAsString;
        set
        {
            if (Equals(value, OrtsKennzeichnungsSystem))
            {
                return;
            }
            // Each level is applied only when the level above ends up selected. Each setter
            // refreshes the lists, so the floor is looked up in the new building's floors and the
            // room in the new floor's rooms. A text with only a room part keeps the current
            // building and floor, and an unknown building number clears the building selection.
            if (ExtractOrtsKennzeichnungsSystem(value, out var gebäude, out var geschoss, out var raum))
            {
                if (gebäude != null)
                {
                    SelectedGebäude = AvailableGebäude.FirstOrDefault(gb => gb.Id == gebäude);
                }
                if (SelectedGebäude != null)
                {
                    if (geschoss != null)
                    {
                        SelectedGeschoss = AvailableGeschosse.FirstOrDefault(g => g.Id == geschoss);
                    }
                    if (SelectedGeschoss != null)
                    {
                        SelectedRaum = AvailableRäume.FirstOrDefault(r => SindRaumnummernGleich(r.Id, raum));
                    }
                }
            }
            // Raised without the callback even when parsing fails or nothing changed, so the view
            // re-reads the code rebuilt from Room.
            OnPropertyChanged(nameof(OrtsKennzeichnungsSystem), false);
        }
    }

    internal bool ExtractOrtsKennzeichnungsSystem(string oks, out int? gebäude, out int? geschoss, out string raum)
    {
        gebäude = null;
        geschoss = null;
        raum = string.Empty;

        if (oks == null)
        {
            return false;
        }

        var elements = oks.Split(new char[] { '.', '_' }, System.StringSplitOptions.RemoveEmptyEntries);
        if (elements.Length < 1)
        {
            return false;
        }

        var idx = 0;
        if (elements.Length >= 3)
        {
            if (!int.TryParse(elements[idx], out var gebäudeResult))
            {
                return false;
            }
            gebäude = gebäudeResult;
            idx++;
        }

        if (elements.Length >= 2)
        {
            if (!int.TryParse(elements[idx], out var geschossResult))
            {
                return false;
            }
            geschoss = geschossResult;
            idx++;
        }
        // The room part stays text and is trimmed; callers match it with SindRaumnummernGleich.
        raum = elements[idx].Trim();
        return true;
    }

    #region Constructor
    public RoomViewModel(
        RbzRoomInfo room,
        IEnumerable<RbzConfigurationData> availableConfigurations,
        GewerkId gewerkId,
        Action<RoomViewModel, string> onRoomPropertyChanged,
        RbzGebäudeModell rbzGebäudeModell, RbzRoomsTableViewModel rbzRoomsTableViewModel,
        out bool updateNameProperties)
    {
        // Room, the configurations and the Gewerk id must be assigned before
        // GetConfigurationToSelect reads them, and the model must be assigned before
        // UpdateGebäudeProperties runs.
        Room = room;
        _availableConfigurations = availableConfigurations;
        _gewerkId = gewerkId;

        // Sets the field, not the property, so construction writes no config name into Room and
        // raises nothing.
        _selectedConfiguration = GetConfigurationToSelect();
        _onRoomPropertyChanged = onRoomPropertyChanged;
        _rbzGebäudeModell = rbzGebäudeModell;
        _rbzRoomsTableViewModel = rbzRoomsTableViewModel;

        // The out value tells the caller whether Room's stored names were corrected from the
        // model.
        updateNameProperties = UpdateGebäudeProperties();
    }

    private readonly GewerkId _gewerkId;
    private readonly Action<RoomViewModel, string> _onRoomPropertyChanged;

    private readonly RbzGebäudeModell? _rbzGebäudeModell;
    private readonly RbzRoomsTableViewModel _rbzRoomsTableViewModel;

    private readonly IEnumerable<RbzConfigurationData> _availableConfigurations;
    private IEnumerable<RbzGebäude> _availableGebäude;
    private IEnumerable<RbzGeschoss> _availableGeschosse;
    private RbzGebäude? _selectedGebäude;

    private RbzGeschoss? _selectedGeschoss;

    private IEnumerable<RbzRaum> _availableRäume;
    private RbzRaum? _selectedRaum;

    /// <summary>
    /// Set while a refresh runs. A nested call to UpdateGebäudePropertiesWithRefresh, such as from
    /// a setter reached while the notifications are raised, returns at once. The finally block
    /// clears the flag even if a step throws.
    /// </summary>
    private bool _isRecursiveCall;

    private void UpdateGebäudePropertiesWithRefresh() {
        if (_isRecursiveCall) {
            return;
        }

        try {
            _isRecursiveCall = true;
            UpdateGebäudeProperties();

            // All raised with multiUpdate false: the lists and selections changed as a side
            // effect, and the setter that started the refresh has already raised its own property
            // with the callback.
            OnPropertyChanged(nameof(AvailableGeschosse), false);
            OnPropertyChanged(nameof(AvailableRäume), false);
            OnPropertyChanged(nameof(SelectedGebäude), false);
            OnPropertyChanged(nameof(SelectedGebäudeName), false);
            OnPropertyChanged(nameof(SelectedGeschoss), false);
            OnPropertyChanged(nameof(SelectedGeschossName), false);
            OnPropertyChanged(nameof(SelectedRaum), false);
            OnPropertyChanged(nameof(SelectedRaumArchitekt), false);
            OnPropertyChanged(nameof(SelectedRaumName), false);
        } finally {
            _isRecursiveCall = false;
        }
    }

    // Returns true, wenn die Namen der Gebäude, Geschoss oder Raum aktualisiert wurden
    private bool UpdateGebäudeProperties() {
        // Starts from empty lists and no selections. With no model, or when a level finds no
        // match, the levels below stay empty and unselected.
        _availableGebäude = [];
        _availableGeschosse = [];
        _availableRäume = [];
        _selectedGebäude = null;
        _selectedGeschoss = null;
        _selectedRaum = null;
        var updateNameProperties = false;

        if (_rbzGebäudeModell != null) {
            _availableGebäude = _rbzGebäudeModell.Gebäude;
            _selectedGebäude = AvailableGebäude.FirstOrDefault(gb => gb.Id == Room.GebäudeNummer);
            if (_selectedGebäude != null) {
                // Names are written straight to Room, bypassing the setters, so no notifications
                // are raised here; the returned flag lets the caller react.
                if (Room.GebäudeName != _selectedGebäude.Name) {
                    Room.GebäudeName = _selectedGebäude.Name;
                    updateNameProperties = true;
                }

                _availableGeschosse = _selectedGebäude.Geschosse;
                _selectedGeschoss = AvailableGeschosse.FirstOrDefault(g => g.Id == Room.GeschossNummer);
                if (_selectedGeschoss != null) {
                    if (Room.GeschossName != _selectedGeschoss.Name) {
                        Room.GeschossName = _selectedGeschoss.Name;
                        updateNameProperties = true;
                    }

                    _availableRäume = _selectedGeschoss.Räume;
                    // Rooms are matched with SindRaumnummernGleich, so "007" in Room finds a room
                    // with Id "7".
                    _selectedRaum = AvailableRäume.FirstOrDefault(r => SindRaumnummernGleich(r.Id, Room.RaumNummer));
                    if (_selectedRaum != null && Room.RaumName != _selectedRaum.Name) {
                        Room.RaumName = _selectedRaum.Name;
                        updateNameProperties = true;
                    }
                }
            }
        }

        return updateNameProperties;
    }

    /// <summary>
    /// Returns true when there is no model. Otherwise the building number must exist in the model,
    /// and the floor and room numbers in _selectedGebäude and _selectedGeschoss, which
    /// UpdateGebäudeProperties left matching Room's numbers. &amp;&amp; binds tighter than ||, and
    /// the chain stops at the first missing level.
    /// </summary>
    internal bool ExistsOks() {
        return _rbzGebäudeModell == null || _rbzGebäudeModell.Gebäude.FirstOrDefault(gb => gb.Id == Room.GebäudeNummer) != null
                                         && _selectedGebäude!.Geschosse.FirstOrDefault(g => g.Id == Room.GeschossNummer) != null
                                         && _selectedGeschoss!.Räume.FirstOrDefault(r =>
                                             SindRaumnummernGleich(r.Id, Room.RaumNummer)) != null;
    }

    /// <summary>
    /// Two numbers are equal when they are the same string, or when they have the same count of '-'
    /// parts, equal first parts as integers and equal later parts as ordinal, case-sensitive
    /// strings. "007-a" and "7-a" match (7 = 7, then "a" = "a"), "7-a" and "7-b" do not, and "7"
    /// and "7-a" differ in part count. Two nulls are equal; exactly one null is not.
    /// </summary>
    private bool SindRaumnummernGleich(string nummer1, string nummer2)
    {
        if (nummer1 == nummer2) {
            return true;
        }

        if (nummer1 is null || nummer2 is null)
        {
            return false;
        }

        var parts1 = nummer1.Split('-');
        var parts2 = nummer2.Split('-');

        if (parts1.Length != parts2.Length)
        {
            return false;
        }

        if (parts1.Length < 1)
        {
            return nummer1.Equals(nummer2);
        }

        int.TryParse(parts1[0], out var number1);
        int.TryParse(parts2[0], out var number2);

        if (number1 != number2)
        {
            return false;
        }

        for (var i = 1; i < parts1.Length; i++)
        {
            if (!parts1[i].Equals(parts2[i])) return false;
        }

        return true;
    }
    #endregion

    public override string ToString() {
        return $"Raum '{GeschossName}/{RaumName}/{RaumNummer}', Konfiguration='{SelectedConfiguration?.ConfigurationName}' Update='{AutomaticUpdate}'.";
    }

    /// <summary>
    /// Always raises the binding notification. The owner's callback runs only when multiUpdate is
    /// true, which is the default for the calling setter.
    /// </summary>
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null, bool multiUpdate = true) {
        base.OnPropertyChanged(propertyName);
        if (multiUpdate) {
            _onRoomPropertyChanged?.Invoke(this, propertyName);
        }
    }

    /// <summary>
    /// Validation per column: a non-empty OksError is reported for RaumNummer and
    /// OrtsKennzeichnungsSystem, and every other case goes to PropertyValidator.
    /// </summary>
    public override string this[string columnName] {
        get {
            if (columnName is "RaumNummer" or "OrtsKennzeichnungsSystem") {
                if (!string.IsNullOrEmpty(OksError))
                {
                    return OksError;
                }
            }
            return PropertyValidator.Validate(columnName);
        }
    }

    /// <summary>
    /// An empty property name tells WPF bindings that all properties changed; the owner's callback
    /// is not invoked.
    /// </summary>
    public void Refresh() {
        OnPropertyChanged(string.Empty, false);
    }
}
